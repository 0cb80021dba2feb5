/*
 * Pairs a CFDI use code with its description, both as strings.
 */
namespace Common.Facturacion40
{
    public class CatalogoUsoCfdi
    {
        public string usoCfdi { get; set; }
        public string descripcion { get; set; }
    }
}
