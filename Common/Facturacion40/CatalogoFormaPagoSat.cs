/*
 * Pairs a payment method code with its description, both as strings.
 */
namespace Common.Facturacion40
{
    public class CatalogoFormaPagoSat
    {
        public string formaPago { get; set; }
        public string descripcion { get; set; }
    }
}
