// Stands in for the invoicing web service (a server not available here): an HTTP server on
// 127.0.0.1:<port> that answers the three routes of the invoice form by handing on to
// Domain.Models (FacturaModelo) and Common.Utils.Utils.enviarCorreo. The answers are the JSON of
// a Respuesta. Usage: mono ServicioFacturacion.exe <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Common.Contpaqi;
using Common.Response;
using Common.Utils;
using Domain.Models;
using Newtonsoft.Json;

namespace ServicioFacturacion
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener servidor = new HttpListener();
            servidor.Prefixes.Add("http://127.0.0.1:" + args[0] + "/factura/");
            servidor.Start();
            Console.WriteLine("Servicio de facturación en http://127.0.0.1:" + args[0] + "/factura/");
            while (true)
            {
                HttpListenerContext contexto = servidor.GetContext();
                string[] ruta = contexto.Request.Url.AbsolutePath.Trim('/').Split('/');
                Console.WriteLine(DateTime.Now + " " + contexto.Request.HttpMethod + " " + contexto.Request.Url.AbsolutePath);
                Respuesta respuesta;
                try
                {
                    respuesta = atender(ruta, new StreamReader(contexto.Request.InputStream).ReadToEnd());
                }
                catch (Exception ex)
                {
                    respuesta = new Respuesta { Exito = 0, Mensage = ex.Message };
                }
                byte[] cuerpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(respuesta));
                contexto.Response.StatusCode = respuesta == null ? 404 : 200;
                contexto.Response.ContentType = "application/json";
                contexto.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                contexto.Response.Close();
            }
        }

        // factura/{generar|generarformatos}/{sistema}/{idSucursal} and factura/enviar/{sistema}/{serieFolio}/{idCliente}/{idSucursal}
        private static Respuesta atender(string[] ruta, string cuerpo)
        {
            if (ruta.Length == 4 && (ruta[1] == "generar" || ruta[1] == "generarformatos"))
            {
                FacturaModelo modelo = new FacturaModelo(ruta[2], long.Parse(ruta[3]));
                Documento documento = JsonConvert.DeserializeObject<Documento>(cuerpo);
                Respuesta respuesta = ruta[1] == "generar" ? modelo.GenerarDocumento(documento) : modelo.GenerarFormatos(documento);
                Documento generado = respuesta.Data as Documento;
                // The form copies the formats to the voucher folder only on the LOCAL path.
                if (generado != null && generado.documentosGenerados)
                {
                    ConfiguracionContpaqi configuracion = new CFDIComprobanteModelo().obtenerConfiguracionContpaqi(ruta[2], Environment.MachineName, long.Parse(ruta[3]));
                    foreach (string formato in new[] { ".pdf", ".xml" })
                        File.Copy(Path.Combine(configuracion.SdkRutaEmpresa, "XML_SDK", generado.serie + generado.folio + formato), generado.rutaDocumentos + generado.serie + generado.folio + formato, true);
                }
                return respuesta;
            }
            if (ruta.Length == 6 && ruta[1] == "enviar")
            {
                Documento documento = new CFDIComprobanteModelo().obtenerDocumentoSerieFolio(ruta[3], long.Parse(ruta[5]));
                if (documento == null)
                    return new Respuesta { Exito = 0, Mensage = "No existe el CFDI " + ruta[3] + "." };
                string correos = Listas.rfcGenericos().Contains(documento.datosFiscales.rfc) ? documento.correoGenerico
                    : string.Join(";", new[] { documento.datosFiscales.correo, documento.datosFiscales.correo2, documento.datosFiscales.correo3 }.Where(c => c.Length > 0));
                var archivos = new List<string> { documento.rutaDocumentos + ruta[3] + ".xml", documento.rutaDocumentos + ruta[3] + ".pdf" };
                bool enviado = correos.Length > 0 && Utils.enviarCorreo("Comprobantes del CFDI " + ruta[3], "Se le comparten los comprobantes del CFDI " + ruta[3],
                                                                        correos, archivos, new ConfiguracionModelo().configuracionCorreo("001"), true, false, true);
                return new Respuesta { Exito = enviado ? 1 : 0, Mensage = enviado ? "Enviado a " + correos : "No se pudo enviar a [" + correos + "]." };
            }
            return null;
        }
    }
}
