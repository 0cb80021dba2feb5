/*
 * An invoice header: serie, folio, payment and currency, all as strings, plus the receptor. Folio
 * is a string here, while Documento.folio is an int.
 */
namespace Common.Facturacion40
{
    public class Comprobante40
    {
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string FormaPago { get; set; }
        public string MetodoPago { get; set; }
        public string Moneda { get; set; }
        public ComprobanteReceptor Receptor { get; set; }
    }
}
