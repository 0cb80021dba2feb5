/*
 * Reads invoicing data back from the database: the per-machine settings row, stored documents,
 * their PDF paths and a note's voucher. Document lookups share the private documento method, which
 * appends a caller's filter to one SELECT and keeps only the row with the highest idDocumento. For
 * that row it runs a second query through ClienteModelo to attach the tax data by its own id.
 * Every lookup answers null or an empty list when nothing matches, and NULL text columns read as
 * empty strings because DBNull.ToString gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Common.Contpaqi;
using Common.Facturacion40;
using Common.Utils;
using Common.ValueObjects;

namespace Domain.Models
{
    /// <summary>
    /// The invoicing settings of a machine and the documents stored for delivery notes and tickets.
    /// </summary>
    public class CFDIComprobanteModelo : ModeloBase
    {
        /// <summary>
        /// Settings are keyed by system, machine name and branch together. With no ORDER BY,
        /// several matching rows yield whichever the database returns first, and no match yields
        /// null.
        /// </summary>
        public ConfiguracionContpaqi obtenerConfiguracionContpaqi(string sistema, string maquina, long idSucursal)
        {
            return consultar("SELECT * FROM configuracion_contpaqi WHERE sistema = @sistema AND maquina = @maquina AND idSucursal = @idSucursal",
                             ("@sistema", sistema), ("@maquina", maquina), ("@idSucursal", idSucursal))
                .AsEnumerable().Select(r => new ConfiguracionContpaqi
                {
                    sistema = r["sistema"].ToString(),
                    maquina = r["maquina"].ToString(),
                    idSucursal = Convert.ToInt64(r["idSucursal"]),
                    tipo = r["tipo"].ToString(),
                    serie = r["serie"].ToString(),
                    codigoConcepto = r["codigoConcepto"].ToString(),
                    idEmpresaContpaq = Convert.ToInt32(r["idEmpresaContpaq"]),
                    SdkRutaEmpresa = r["SdkRutaEmpresa"].ToString(),
                    SdkRutaComprobantes = r["SdkRutaComprobantes"].ToString(),
                    url = r["url"].ToString()
                }).FirstOrDefault();
        }

        /// <summary>
        /// The stored document of the element under the key's serie, branch and concept, with its
        /// tax data; null when the element was never invoiced.
        /// </summary>
        public Documento obtenerDocumentoContpaqi(Documento clave)
        {
            // All five parts must match, and elemento is compared by its enum name, e.g.
            // TipoElemento.TICKET as the text TICKET. If several rows match, the one with the
            // highest idDocumento wins.
            return documento(@"elemento = @elemento AND idElemento = @idElemento AND serie = @serie AND idSucursal = @idSucursal AND codigoConcepto = @codigoConcepto",
                             ("@elemento", clave.elemento.ToString()), ("@idElemento", clave.idElemento), ("@serie", clave.serie),
                             ("@idSucursal", clave.idSucursal), ("@codigoConcepto", clave.codigoConcepto));
        }

        /// <summary>
        /// The stored document of a branch by its serie and folio, e.g. "A12"; null when there is none.
        /// </summary>
        public Documento obtenerDocumentoSerieFolio(string serieFolio, long idSucursal)
        {
            // The match is on the joined text, so "A12" finds serie "A" folio 12 but would equally
            // find serie "A1" folio 2. The newest such row of the branch is returned.
            return documento("CONCAT(serie, folio) = @serieFolio AND idSucursal = @idSucursal", ("@serieFolio", serieFolio), ("@idSucursal", idSucursal));
        }

        /// <summary>
        /// Only the fixed filters of this class are pasted into the SQL text, while values travel
        /// as parameters. The tax data comes from obtenerDatosFiscales with porIdDatosFiscales
        /// true, so the idCliente 0 and empty RFC passed there are ignored. Enum.Parse throws when
        /// the stored elemento is not a TipoElemento name, and the Convert calls throw on a NULL
        /// number column.
        /// </summary>
        private Documento documento(string filtro, params (string, object)[] parametros)
        {
            return consultar("SELECT * FROM documentos_contpaqi WHERE " + filtro + " ORDER BY idDocumento DESC LIMIT 1", parametros)
                .AsEnumerable().Select(r => new Documento
                {
                    idDocumento = Convert.ToInt64(r["idDocumento"]),
                    elemento = (TipoElemento)Enum.Parse(typeof(TipoElemento), r["elemento"].ToString()),
                    idElemento = Convert.ToInt64(r["idElemento"]),
                    consecutivoElemento = Convert.ToInt32(r["consecutivoElemento"]),
                    idSucursal = Convert.ToInt64(r["idSucursal"]),
                    serie = r["serie"].ToString(),
                    folio = Convert.ToInt32(r["folio"]),
                    codigoConcepto = r["codigoConcepto"].ToString(),
                    datosFiscales = new ClienteModelo().obtenerDatosFiscales(0, Convert.ToInt64(r["idDatosFiscales"]), true, "", false),
                    timbrado = Convert.ToBoolean(r["timbrado"]),
                    documentosGenerados = Convert.ToBoolean(r["documentosGenerados"]),
                    uuid = r["uuid"].ToString(),
                    regimenFiscal = r["regimenFiscal"].ToString(),
                    usoCfdi = r["usoCfdi"].ToString(),
                    razonSocialGenerica = r["razonSocialGenerica"].ToString(),
                    correoGenerico = r["correoGenerico"].ToString(),
                    formaPago = r["formaPago"].ToString(),
                    metodoPago = r["metodoPago"].ToString(),
                    moneda = Convert.ToInt32(r["moneda"]),
                    tipoCambio = Convert.ToDouble(r["tipoCambio"]),
                    parcialidades = Convert.ToInt32(r["parcialidades"]),
                    rutaDocumentos = r["rutaDocumentos"].ToString(),
                    usuarioCreacion = r["usuarioCreacion"].ToString(),
                    usuarioModificacion = r["usuarioModificacion"].ToString(),
                    usuarioTimbrado = r["usuarioTimbrado"].ToString()
                }).FirstOrDefault();
        }

        /// <summary>
        /// "serieFolio#folder" for each document of the element whose PDF is in its folder.
        /// </summary>
        public List<string> comprobanteElemento(long idElemento, TipoElemento tipoElemento)
        {
            // The PDF path is rutaDocumentos followed directly by serie and folio, so the stored
            // folder must end in a separator: "D:\cfdi\" and "A12" check "D:\cfdi\A12.pdf" and
            // give "A12#D:\cfdi\". Rows flagged documentosGenerados whose file is absent from disk
            // are dropped, so the list reflects files actually present.
            return consultar("SELECT CONCAT(serie, folio) serieFolio, rutaDocumentos FROM documentos_contpaqi WHERE elemento = @elemento AND idElemento = @idElemento AND documentosGenerados = 1",
                             ("@elemento", tipoElemento.ToString()), ("@idElemento", idElemento))
                .AsEnumerable().Where(r => File.Exists(r["rutaDocumentos"].ToString() + r["serieFolio"] + ".pdf"))
                .Select(r => r["serieFolio"] + "#" + r["rutaDocumentos"]).ToList();
        }

        /// <summary>
        /// The voucher of a delivery note in the given status; null when there is none.
        /// </summary>
        public Comprobante40 obtenerComprobante(long idRemision, EstatusCfdi estatus)
        {
            // Only delivery notes are searched, estatus is matched by its enum name, and the
            // newest row wins. The stored numeric moneda is matched as text against the Contpaqi
            // currency catalogue, giving a null Moneda when no entry matches. Only serie, folio,
            // payment, currency and receptor fields are filled.
            return consultar("SELECT * FROM documentos_contpaqi WHERE elemento = 'REMISION' AND idElemento = @idRemision AND estatus = @estatus ORDER BY idDocumento DESC LIMIT 1",
                             ("@idRemision", idRemision), ("@estatus", estatus.ToString()))
                .AsEnumerable().Select(r => new Comprobante40
                {
                    Serie = r["serie"].ToString(),
                    Folio = r["folio"].ToString(),
                    FormaPago = r["formaPago"].ToString(),
                    MetodoPago = r["metodoPago"].ToString(),
                    Moneda = Listas.catalogoMonedasContpaqi().Where(m => m.moneda == r["moneda"].ToString()).Select(m => m.descripcion).FirstOrDefault(),
                    Receptor = new ComprobanteReceptor { UsoCFDI = r["usoCfdi"].ToString(), RegimenFiscalReceptor = r["regimenFiscal"].ToString() }
                }).FirstOrDefault();
        }
    }
}
