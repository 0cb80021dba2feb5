/*
 * A document for the accounting program built from a note or a ticket, identified by elemento,
 * idElemento and consecutivoElemento at a branch. It carries serie, folio, concept code, fiscal
 * data, CFDI codes, payment, currency, exchange rate and the company id. The timbrado and
 * documentosGenerados flags and the uuid record its outcome, and the usuario fields record who
 * created, changed or stamped it.
 */
using System.Collections.Generic;
using Common.Entities;
using Common.ValueObjects;

namespace Common.Contpaqi
{
    public class Documento
    {
        public long idDocumento { get; set; }
        public TipoElemento elemento { get; set; }
        public long idElemento { get; set; }
        public int consecutivoElemento { get; set; }
        public long idSucursal { get; set; }
        public string serie { get; set; }
        public int folio { get; set; }
        public string codigoConcepto { get; set; }
        public DatosFiscales datosFiscales { get; set; }
        public bool timbrado { get; set; }
        public bool documentosGenerados { get; set; }
        public string uuid { get; set; }
        public string regimenFiscal { get; set; }
        public string usoCfdi { get; set; }
        public string razonSocialGenerica { get; set; }
        public string correoGenerico { get; set; }
        public string formaPago { get; set; }
        public string metodoPago { get; set; }
        public int moneda { get; set; }
        public double tipoCambio { get; set; }
        public int parcialidades { get; set; }
        public int idEmpresaContpaq { get; set; }
        public string rutaDocumentos { get; set; }
        public string usuarioCreacion { get; set; }
        public string usuarioModificacion { get; set; }
        public string usuarioTimbrado { get; set; }
        /// <summary>
        /// Null until assigned, unlike the line lists of Remision and Ticket; each line carries
        /// only a code, a quantity and a sale price.
        /// </summary>
        public List<ProductoVenta> productos { get; set; }
    }
}
