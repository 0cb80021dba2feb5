/*
 * Pairs a payment method code with its description, both as strings.
 */
namespace Common.Facturacion40
{
    public class CatalogoMetodoPago
    {
        public string metodoPago { get; set; }
        public string descripcion { get; set; }
    }
}
