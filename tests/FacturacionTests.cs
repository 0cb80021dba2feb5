/*
 * Tests the invoicing form: a delivery note stamped in SDK mode, a ticket stamped and mailed in
 * web service mode, and the checks on the generic RFC. abrir schedules the test actions and then
 * calls the blocking inicializar. Inside those actions, responder chains answers to the message
 * boxes that each button opens modally and records their texts. cambiarTipo switches the mode in
 * the database, and the web service test switches it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contpaqi;
using Common.Entities;
using Common.Objetos;
using Common.Properties;
using Common.ValueObjects;
using Domain.Models;
using MySqlConnector;
using Presentation.Formularios;
using Xunit;

namespace tests
{
    [Collection("pantalla")]
    public class FacturacionTests
    {
        /// <summary>
        /// Shared by every test, and used only to read back configuration, documents and receipts.
        /// </summary>
        private static readonly CFDIComprobanteModelo modelo = new CFDIComprobanteModelo();

        // Answers the next MessageBoxes in order and records their texts.
        private static void responder(List<string> textos, params DialogResult[] respuestas)
        {
            // Stops the chain once every answer has been given.
            if (respuestas.Length == 0) return;
            // Matches only a message box that is still open and unanswered. A box that was just
            // answered and is closing is not matched again on the next tick.
            Pantalla.cuandoAparezca(f => f.GetType().Name == "MessageBoxForm" && !f.Disposing && f.DialogResult == DialogResult.None, f =>
            {
                textos.Add(Pantalla.control<string>(f, "msgbox_text"));
                f.DialogResult = respuestas[0];
                // The next answer is scheduled from inside this callback, so the second box is
                // caught only after the first. With Yes then OK, the confirmation gets Yes and the
                // result message gets OK, which puts the result text at index 1.
                responder(textos, respuestas.Skip(1).ToArray());
            });
        }

        // Opens the invoice of a delivery note or a ticket and runs accion on it while it is shown.
        private static void abrir(object elemento, Action<Form> accion)
        {
            frmFacturacionContpaqi formulario = new frmFacturacionContpaqi();
            // The form is closed after the actions run, so that inicializar returns.
            Pantalla.cuandoAparezca(f => f == formulario, f => { accion(f); f.Close(); });
            // Any element that is not a Remision is cast to Ticket, so any other type throws
            // InvalidCastException.
            if (elemento is Remision) formulario.inicializar((Remision)elemento, null);
            else formulario.inicializar((Ticket)elemento, null);
        }

        private static string folio(Form f)
        {
            // Joins serie and folio, such as A plus the folio number. The tests use this value as
            // the base of the .pdf and .xml file names.
            return Pantalla.control<TextBox>(f, "txtSerie").Text + Pantalla.control<TextBox>(f, "txtFolio").Text;
        }

        [Fact]
        public void factura_una_remision_con_el_sdk_guarda_el_documento_y_deja_sus_formatos()
        {
            new UsuarioModelo().cargarSesion("admin");
            Remision remision = new RemisionModelo().buscar(new RemisionDTO { consecutivo = 1001 });
            var textos = new List<string>();
            string serieFolio = null;
            abrir(remision, f =>
            {
                responder(textos, DialogResult.Yes, DialogResult.OK);
                Pantalla.invocar(f, "btnFacturar_Click", null, EventArgs.Empty);
                // Read after the click, because the folio is filled in by stamping.
                serieFolio = folio(f);
            });

            Assert.Contains("Se timbró el CFDI " + serieFolio, textos[1]);
            // Reads the configuration for VENTAS, this machine and branch 1, to find the folder
            // where the .pdf and .xml are written.
            ConfiguracionContpaqi configuracion = modelo.obtenerConfiguracionContpaqi("VENTAS", Environment.MachineName, 1);
            Assert.True(File.Exists(configuracion.SdkRutaComprobantes + serieFolio + ".pdf") && File.Exists(configuracion.SdkRutaComprobantes + serieFolio + ".xml"));
            Documento documento = modelo.obtenerDocumentoContpaqi(new Documento { elemento = TipoElemento.REMISION, idElemento = remision.idRemision, serie = "A", idSucursal = 1, codigoConcepto = "4" });
            Assert.True(documento.timbrado && documento.documentosGenerados);
            Assert.Equal("PELJ800101AB1", documento.datosFiscales.rfc);
            // Each receipt is returned as serieFolio#folder, and this note must have exactly one.
            Assert.Equal(new[] { serieFolio + "#" + configuracion.SdkRutaComprobantes }, modelo.comprobanteElemento(remision.idRemision, TipoElemento.REMISION));
        }

        [Fact]
        public void con_el_servicio_web_un_ticket_se_factura_y_se_envia_por_correo()
        {
            new UsuarioModelo().cargarSesion("admin");
            // The ticket identifier is today's date as yyMMdd, so the seeded ticket 1 of branch 1
            // must carry today's date.
            Ticket ticket = new TicketModelo().buscarTicket(new Ticket { identificador = int.Parse(DateTime.Today.ToString("yyMMdd")), consecutivo = 1, idSucursal = 1 });
            var textos = new List<string>();
            string serieFolio = null;
            cambiarTipo("WS");
            try
            {
                abrir(ticket, f =>
                {
                    Pantalla.invocar(f, "cargarDatosFiscales", 0L, 2L, true);
                    // Gives four answers: a confirmation and a result for stamping, then a
                    // confirmation and a result for sending. The send result is therefore at index
                    // 3.
                    responder(textos, DialogResult.Yes, DialogResult.OK, DialogResult.Yes, DialogResult.OK);
                    Pantalla.invocar(f, "btnFacturar_Click", null, EventArgs.Empty);
                    serieFolio = folio(f);
                    Pantalla.invocar(f, "btnEnviar_Click", null, EventArgs.Empty);
                });
            }
            finally { cambiarTipo("LOCAL"); }

            Assert.Contains("Se timbró el CFDI " + serieFolio, textos[1]);
            Assert.True(File.Exists(modelo.obtenerDocumentoSerieFolio(serieFolio, 1).rutaDocumentos + serieFolio + ".pdf"));
            Assert.StartsWith("Archivo(s) enviado(s) correctamente a compras@example.com;pagos@example.com", textos[3]);
        }

        [Fact]
        public void el_rfc_generico_elegido_con_f7_pide_nombre_y_correos_validos()
        {
            new UsuarioModelo().cargarSesion("admin");
            // Removes the permission from the cached session, and the Facturar button is then
            // expected to be disabled after the generic RFC is picked.
            UsuarioLoginCache.permisos.Remove("VEN_CFDI_GENERAR");
            Remision remision = new RemisionModelo().buscar(new RemisionDTO { consecutivo = 1004 });
            var textos = new List<string>();
            string rfc = null;
            bool facturar = true;
            abrir(remision, f =>
            {
                // F7 opens the fiscal data catalog modally. The search for XAXX is selected there,
                // which fills the receiver RFC.
                Pantalla.cuandoAparezca(c => c is frmCatalogoDatosFiscales, c =>
                {
                    Pantalla.control<TextBox>(c, "txtBuscar").Text = "XAXX";
                    Pantalla.invocar(c, "btnSeleccionar_Click", null, EventArgs.Empty);
                });
                Pantalla.invocar(f, "FrmFacturacionContpaqi_KeyDown", f, new KeyEventArgs(Keys.F7));
                rfc = Pantalla.control<TextBox>(f, "txtRfcReceptor").Text;
                facturar = Pantalla.control<Button>(f, "btnFacturar").Enabled;
                // Blanks the name and gives one bad and one good address, so a single box must
                // report both problems and leave the good address out.
                Pantalla.control<TextBox>(f, "txtNombreReceptor").Text = "";
                Pantalla.control<TextBox>(f, "txtCorreo").Text = "malo@correo;bien@example.com";
                responder(textos, DialogResult.OK);
                Pantalla.invocar(f, "btnFacturar_Click", null, EventArgs.Empty);
            });

            Assert.Equal("XAXX010101000", rfc);
            Assert.False(facturar);
            Assert.Contains("razón social para el RFC genérico", textos.Single());
            Assert.Contains("El correo malo@correo no es válido", textos.Single());
            Assert.DoesNotContain("bien@example.com", textos.Single());
            // No receipt is stored for the note after the failed attempt.
            Assert.Empty(modelo.comprobanteElemento(remision.idRemision, TipoElemento.REMISION));
        }

        private static void cambiarTipo(string tipo)
        {
            using (var conexion = new MySqlConnection(Settings.cadenaConexion(TipoConexion.SQLSERVER)))
            {
                conexion.Open();
                // Has no WHERE clause, so it changes the mode on every configuration row.
                new MySqlCommand("UPDATE configuracion_contpaqi SET tipo = @tipo", conexion) { Parameters = { new MySqlParameter("@tipo", tipo) } }.ExecuteNonQuery();
            }
        }
    }
}
