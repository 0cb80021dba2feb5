/*
 * Pairs a currency code with its description; Listas fills it with "1" and "2".
 */
namespace Common.Facturacion40
{
    public class CatalogoMoneda
    {
        public string moneda { get; set; }
        public string descripcion { get; set; }
    }
}
