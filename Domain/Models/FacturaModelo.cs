/*
 * Invoices a delivery note or ticket through the accounting SDK. GenerarDocumento takes serie,
 * concept and company from the settings row of this system, machine and branch, registers the
 * document for a folio, stamps it for a UUID, inserts a documentos_contpaqi row and then calls
 * GenerarFormatos. GenerarFormatos reads that row back by serie and folio and rebuilds the SDK
 * document from the stored lines to produce the PDF and XML, so it can also run on its own later.
 * Errors come back as a Respuesta with Exito 0 rather than as exceptions.
 */
using System;
using System.Data;
using System.Linq;
using Common.Contpaqi;
using Common.Response;
using SdkContable;

namespace Domain.Models
{
    /// <summary>
    /// Invoices a delivery note or a ticket through the accounting SDK, with the invoicing
    /// settings of this machine and branch, and stores the document. Each answer's Data is the
    /// document (null when it never got a folio).
    /// </summary>
    public class FacturaModelo : ModeloBase
    {
        /// <summary>
        /// Both are set once in the constructor and, with this machine's name, select the settings
        /// row on every call. idSucursal is also what gets stored, not the document's own branch.
        /// </summary>
        private readonly string sistema;
        private readonly long idSucursal;

        public FacturaModelo(string sistema, long idSucursal)
        {
            this.sistema = sistema;
            this.idSucursal = idSucursal;
        }

        /// <summary>
        /// Records the document under the next folio of the serie, stamps it, stores it and makes
        /// its PDF and XML. A stamped document whose formats failed answers Exito 1 with
        /// documentosGenerados false, so that they can be made later.
        /// </summary>
        public Respuesta GenerarDocumento(Documento documento)
        {
            try
            {
                // If no settings row exists this is null, and reading its serie throws, which the
                // catch returns as Exito 0.
                ConfiguracionContpaqi configuracion = new CFDIComprobanteModelo().obtenerConfiguracionContpaqi(sistema, Environment.MachineName, idSucursal);
                documento.serie = configuracion.serie;
                documento.codigoConcepto = configuracion.codigoConcepto;
                documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                // Only a null path takes the configured folder; an empty string is kept as it is.
                documento.rutaDocumentos = documento.rutaDocumentos ?? configuracion.SdkRutaComprobantes;
                Sdk sdk = new Sdk(configuracion.SdkRutaEmpresa);
                DocumentoSdk documentoSdk = datosSdk(documento);
                // Each product line becomes one SDK movement of internal code, quantity sold and
                // sale price.
                documentoSdk.movimientos = documento.productos.Select(p => new MovimientoSdk { codigoProducto = p.codigoInterno, unidades = p.cantidadVenta, precio = p.precioVenta }).ToList();
                // Registering comes first because it assigns the folio. If stamping then throws,
                // folio already holds that value, so the catch hands the document back even though
                // no row was stored.
                documento.folio = sdk.registrar(documentoSdk);
                documento.uuid = sdk.timbrar(documentoSdk);
                documento.timbrado = true;
                // The row is stored as stamped with formats not yet generated; GenerarFormatos
                // sets that flag once the files exist.
                documento.idDocumento = ejecutar(@"INSERT INTO documentos_contpaqi (elemento, idElemento, consecutivoElemento, idSucursal, serie, folio, codigoConcepto, idDatosFiscales,
                    timbrado, documentosGenerados, uuid, regimenFiscal, usoCfdi, razonSocialGenerica, correoGenerico, formaPago, metodoPago, moneda, tipoCambio, parcialidades,
                    rutaDocumentos, usuarioCreacion, usuarioModificacion, usuarioTimbrado, fechaCreacion) VALUES (@elemento, @idElemento, @consecutivoElemento, @idSucursal, @serie,
                    @folio, @codigoConcepto, @idDatosFiscales, 1, 0, @uuid, @regimenFiscal, @usoCfdi, @razonSocialGenerica, @correoGenerico, @formaPago, @metodoPago, @moneda,
                    @tipoCambio, @parcialidades, @rutaDocumentos, @usuarioCreacion, @usuarioModificacion, @usuarioTimbrado, NOW())",
                    ("@elemento", documento.elemento.ToString()), ("@idElemento", documento.idElemento), ("@consecutivoElemento", documento.consecutivoElemento),
                    ("@idSucursal", idSucursal), ("@serie", documento.serie), ("@folio", documento.folio), ("@codigoConcepto", documento.codigoConcepto),
                    ("@idDatosFiscales", documento.datosFiscales.idDatosFiscales), ("@uuid", documento.uuid), ("@regimenFiscal", documento.regimenFiscal),
                    ("@usoCfdi", documento.usoCfdi), ("@razonSocialGenerica", documento.razonSocialGenerica), ("@correoGenerico", documento.correoGenerico),
                    ("@formaPago", documento.formaPago), ("@metodoPago", documento.metodoPago), ("@moneda", documento.moneda), ("@tipoCambio", documento.tipoCambio),
                    ("@parcialidades", documento.parcialidades), ("@rutaDocumentos", documento.rutaDocumentos), ("@usuarioCreacion", documento.usuarioCreacion),
                    ("@usuarioModificacion", documento.usuarioModificacion), ("@usuarioTimbrado", documento.usuarioTimbrado));
                // This must run after the insert because it looks the document up in the database.
                // A formats failure keeps Exito 1 and only adds its message, and Data falls back
                // to this document when the formats call answers none.
                Respuesta formatos = GenerarFormatos(documento);
                return new Respuesta { Exito = 1, Mensage = "Se timbró el CFDI " + documento.serie + documento.folio + ". " + formatos.Mensage, Data = formatos.Data ?? documento };
            }
            catch (Exception ex)
            {
                return new Respuesta { Exito = 0, Mensage = ex.Message, Data = documento.folio > 0 ? documento : null };
            }
        }

        /// <summary>
        /// Makes the PDF and XML of the stamped document of this branch with the given serie and
        /// folio, from its stored data and the lines of its element.
        /// </summary>
        public Respuesta GenerarFormatos(Documento documento)
        {
            try
            {
                ConfiguracionContpaqi configuracion = new CFDIComprobanteModelo().obtenerConfiguracionContpaqi(sistema, Environment.MachineName, idSucursal);
                // The serie and folio joined as text find the newest stored row of this branch.
                // Unstamped or unknown documents are refused before the SDK is called.
                Documento guardado = new CFDIComprobanteModelo().obtenerDocumentoSerieFolio(documento.serie + documento.folio, idSucursal);
                if (guardado == null || !guardado.timbrado)
                    return new Respuesta { Exito = 0, Mensage = "No existe un CFDI timbrado " + documento.serie + documento.folio + "." };
                DocumentoSdk documentoSdk = datosSdk(guardado);
                documentoSdk.folio = guardado.folio;
                documentoSdk.uuid = guardado.uuid;
                // Ticket lines come from productos_ticket, and every other element reads
                // productos_remision.
                string lineas = guardado.elemento == Common.ValueObjects.TipoElemento.TICKET ? "productos_ticket WHERE idTicket" : "productos_remision WHERE idRemision";
                // Columns are read by position: code, quantity, price.
                documentoSdk.movimientos = consultar("SELECT codigoInterno, cantidad, precio FROM " + lineas + " = @idElemento", ("@idElemento", guardado.idElemento))
                    .AsEnumerable().Select(r => new MovimientoSdk { codigoProducto = r[0].ToString(), unidades = Convert.ToDouble(r[1]), precio = Convert.ToDouble(r[2]) }).ToList();
                new Sdk(configuracion.SdkRutaEmpresa).generarFormatos(documentoSdk);
                // A stored empty path is replaced by the configured folder, so the update below
                // records a folder for the files.
                guardado.rutaDocumentos = guardado.rutaDocumentos.Length > 0 ? guardado.rutaDocumentos : configuracion.SdkRutaComprobantes;
                // Reached only after the SDK produced the formats, so documentosGenerados marks
                // files that were made.
                ejecutar("UPDATE documentos_contpaqi SET documentosGenerados = 1, rutaDocumentos = @rutaDocumentos WHERE idDocumento = @idDocumento",
                         ("@rutaDocumentos", guardado.rutaDocumentos), ("@idDocumento", guardado.idDocumento));
                guardado.documentosGenerados = true;
                return new Respuesta { Exito = 1, Mensage = "Se generaron los formatos PDF y XML del CFDI " + guardado.serie + guardado.folio + ".", Data = guardado };
            }
            catch (Exception ex)
            {
                // Data stays null, which GenerarDocumento treats as no stored copy and replaces
                // with its own document.
                return new Respuesta { Exito = 0, Mensage = "No se generaron los formatos: " + ex.Message };
            }
        }

        // A generic RFC takes the name typed for this document.
        private static DocumentoSdk datosSdk(Documento documento)
        {
            // Folio and UUID are not set here; GenerarFormatos adds them from the stored row. An
            // empty razonSocialGenerica falls back to the name in the tax data.
            return new DocumentoSdk
            {
                concepto = documento.codigoConcepto,
                serie = documento.serie,
                rfc = documento.datosFiscales.rfc,
                razonSocial = string.IsNullOrEmpty(documento.razonSocialGenerica) ? documento.datosFiscales.nombreRazonSocial : documento.razonSocialGenerica,
                codigoPostal = documento.datosFiscales.codigoPostal,
                regimenFiscal = documento.regimenFiscal,
                usoCfdi = documento.usoCfdi,
                formaPago = documento.formaPago,
                metodoPago = documento.metodoPago,
                moneda = documento.moneda
            };
        }
    }
}
