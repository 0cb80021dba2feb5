/*
 * The invoice receptor's RFC, name, CFDI use and fiscal regime, all as strings.
 */
namespace Common.Facturacion40
{
    public class ComprobanteReceptor
    {
        public string Rfc { get; set; }
        public string Nombre { get; set; }
        public string UsoCFDI { get; set; }
        public string RegimenFiscalReceptor { get; set; }
    }
}
