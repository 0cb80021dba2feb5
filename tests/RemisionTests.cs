/*
 * Drives frmRemision through quotations, conversion, mailing, printing and payment by calling its
 * private handlers through Pantalla, the way button clicks and key presses would. buscar types a
 * number into a search box and fires Return on that box's KeyDown handler, which loads the note
 * into the form, and remision reads the note the form holds. Each child window (frmConvertir,
 * frmPagar or a message box) is answered by a callback scheduled before the call that opens it.
 * The tests depend on seeded notes 1001 to 1006 and quotation 501.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Entities;
using Common.Enums;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace tests
{
    [Collection("pantalla")]
    public class RemisionTests
    {
        /// <summary>
        /// caja is both the name of the text box field and the prefix of its handler, such as
        /// txtCotizacion and txtCotizacion_KeyDown.
        /// </summary>
        private static frmRemision buscar(string caja, string numero)
        {
            frmRemision formulario = new frmRemision();
            Pantalla.control<TextBox>(formulario, caja).Text = numero;
            Pantalla.invocar(formulario, caja + "_KeyDown", null, new KeyEventArgs(Keys.Return));
            return formulario;
        }

        private static Remision remision(frmRemision formulario) => Pantalla.control<Remision>(formulario, "remision");

        [Fact]
        public void una_cotizacion_se_guarda_se_encuentra_por_su_numero_y_se_convierte_en_remision()
        {
            new UsuarioModelo().cargarSesion("admin");
            frmRemision formulario = new frmRemision();
            formulario.regresarCliente(new ClienteModelo().clientePorId(2), null, false);
            DataGridView productos = Pantalla.control<DataGridView>(formulario, "dgvProductos");
            foreach (var linea in new[] { ("CEM001", "2"), ("BLK015", "10") })
            {
                // Adds the code in column 0 and the quantity in column 2. The end-edit event on
                // column 0 then fills the product and the line total.
                int fila = productos.Rows.Add(linea.Item1, null, linea.Item2);
                Pantalla.invocar(formulario, "dgvProductos_CellEndEdit", productos, new DataGridViewCellEventArgs(0, fila));
            }
            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Pantalla.invocar(formulario, "btnCotizar_Click", null, EventArgs.Empty);
            Assert.StartsWith("Cotización [", mensajes[0]);

            frmRemision encontrada = buscar("txtCotizacion", remision(formulario).numeroCotizacion.ToString());
            Assert.Equal(EstatusVentas.COTIZACION, remision(encontrada).estatus);
            // 2 × 290 + 10 × 14.5 = 580 + 145 = 725.
            Assert.Equal(2 * 290 + 10 * 14.5, remision(encontrada).total);
            Assert.Equal(2, remision(encontrada).productosRemision.Count);

            // A second form loaded with the same quotation plays the role of another open tab,
            // which still shows the quotation as unconverted.
            frmRemision otraPestana = buscar("txtCotizacion", remision(formulario).numeroCotizacion.ToString());
            // Créditos is chosen in frmConvertir, and the converted note is expected to be
            // PENDIENTE with type 2 and a consecutive above the seeded 1006.
            Pantalla.cuandoAparezca(f => f is frmConvertir, f => Pantalla.invocar(f, "btnCreditos_Click", null, EventArgs.Empty));
            Pantalla.invocar(encontrada, "btnConvertir_Click", null, EventArgs.Empty);
            Assert.True(remision(encontrada).consecutivo > 1006);
            Assert.Equal(EstatusVentas.PENDIENTE, remision(encontrada).estatus);
            Assert.Equal(2, remision(encontrada).tipoRemision.idTipo);
            Assert.Equal(FlujoPedido.PENDIENTE, remision(encontrada).flujo.estatus);

            // The same quotation, still on screen in another tab, is not converted twice.
            Pantalla.cuandoAparezca(f => f is frmConvertir, f => Pantalla.invocar(f, "btnPedidos_Click", null, EventArgs.Empty));
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            // The stale tab picks Pedidos this time, and the stored note is expected to keep its
            // consecutive and type 2, so nothing was converted a second time.
            Pantalla.invocar(otraPestana, "btnConvertir_Click", null, EventArgs.Empty);
            Assert.Equal("La cotización [" + remision(formulario).numeroCotizacion + "] ya fue convertida.", mensajes[1]);
            Remision guardada = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { numeroCotizacion = remision(formulario).numeroCotizacion });
            Assert.Equal((remision(encontrada).consecutivo, 2), (guardada.consecutivo, guardada.tipoRemision.idTipo));

            // Nor are its lines rewritten by Cotizar from that tab.
            DataGridView lineas = Pantalla.control<DataGridView>(otraPestana, "dgvProductos");
            lineas.Rows[0].Cells["colCantidad"].Value = "7";
            // The quantity is raised to 7 in the stale tab, but the stored line must stay at 2 and
            // the total at 725 after Cotizar gives the same refusal.
            Pantalla.invocar(otraPestana, "dgvProductos_CellEndEdit", lineas, new DataGridViewCellEventArgs(lineas.Columns["colCantidad"].Index, 0));
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Pantalla.invocar(otraPestana, "btnCotizar_Click", null, EventArgs.Empty);
            Assert.Equal(mensajes[1], mensajes[2]);
            guardada = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { numeroCotizacion = remision(formulario).numeroCotizacion });
            Assert.Equal((EstatusVentas.PENDIENTE, 2 * 290 + 10 * 14.5, "CEM001 2"), (guardada.estatus, guardada.total, guardada.productosRemision[0].codigoInterno + " " + guardada.productosRemision[0].cantidad));
        }

        [Fact]
        public void una_cotizacion_cargada_se_guarda_de_nuevo_con_todas_sus_lineas()
        {
            new UsuarioModelo().cargarSesion("admin");
            // Loads seeded quotation 501.
            frmRemision formulario = buscar("txtCotizacion", "501");
            DataGridView productos = Pantalla.control<DataGridView>(formulario, "dgvProductos");
            productos.Rows[0].Cells["colCantidad"].Value = "3";
            Pantalla.invocar(formulario, "dgvProductos_CellEndEdit", productos, new DataGridViewCellEventArgs(productos.Columns["colCantidad"].Index, 0));
            // Taken after the edit: 3 × 290 = 870, formatted with N in the current culture.
            string total = productos.Rows[0].Cells["colTotal"].Value.ToString();
            int fila = productos.Rows.Add("BLK015", null, "10");
            Pantalla.invocar(formulario, "dgvProductos_CellEndEdit", productos, new DataGridViewCellEventArgs(0, fila));
            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Pantalla.invocar(formulario, "btnCotizar_Click", null, EventArgs.Empty);

            Remision guardada = new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { numeroCotizacion = 501 });
            Assert.Equal(870.ToString("N"), total);
            Assert.Equal("Cotización [501] guardada correctamente.", mensajes[0]);
            Assert.Equal(new[] { "CEM001 3 870", "BLK015 10 145" }, guardada.productosRemision.Select(p => p.codigoInterno + " " + p.cantidad + " " + p.total));
            // 870 for the edited line plus 145 for the added BLK015 line gives 1015, and Cotizar
            // on a loaded quotation saves both lines.
            Assert.Equal(1015, guardada.total);
        }

        [Fact]
        public void correo_envia_la_remision_con_su_pdf_adjunto()
        {
            new UsuarioModelo().cargarSesion("admin");
            frmRemision formulario = buscar("txtConsecutivo", "1002");
            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Pantalla.invocar(formulario, "btnEnviarPorCorreo_Click", null, EventArgs.Empty);

            // The SMTP stand-in of the scripts (port DB_PORT + 3000) logs each mail's lines as b'...'.
            string log = "/tmp/ventas-smtp-" + (new ConfiguracionModelo().configuracionCorreo("001").puerto - 3000) + ".log";
            // Keeps only the last message in the log and trims each line.
            string[] lineas = File.ReadAllText(log).Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None).Last().Split('\n').Select(l => l.Trim()).ToArray();
            // The base64 body starts two lines after the attachment's filename header and runs
            // until the b'' line.
            int inicio = Array.FindIndex(lineas, l => l.Contains("filename=") && l.Contains("01002.pdf")) + 2;
            // Substring removes the leading b' and the closing quote from each line. Code page
            // 28591 (ISO-8859-1) maps every byte to one character, so the PDF text can be searched
            // as a string.
            string pdf = Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(string.Concat(lineas.Skip(inicio).TakeWhile(l => l != "b''").Select(l => l.Substring(2, l.Length - 3)))));
            Assert.Equal("Correo enviado correctamente a compras@example.com", mensajes[0]);
            Assert.Contains("To: compras@example.com", lineas.First(l => l.StartsWith("b'To:")));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("VARILLA 3/8 12 M", pdf);
        }

        [Fact]
        public void imprimir_una_pendiente_la_deja_impresa_y_reimprimir_pide_permiso()
        {
            new UsuarioModelo().cargarSesion("vendedor");
            frmRemision formulario = buscar("txtConsecutivo", "1001");
            Pantalla.invocar(formulario, "imprimir", true, false, false, false);
            Assert.Equal(0, remision(formulario).numeroImpresion);
            Pantalla.invocar(formulario, "btnImprimir_Click", null, EventArgs.Empty);
            Assert.Equal(FlujoPedido.IMPRESO, new RemisionModelo().obtenerFlujoRemision(1, 0).estatus);
            Assert.Equal(1, remision(formulario).numeroImpresion);

            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            // A second click by vendedor only reports the missing VEN_REM_REIMPRIM permission, and
            // the stored count stays at 1.
            Pantalla.invocar(formulario, "btnImprimir_Click", null, EventArgs.Empty);
            Assert.Contains("VEN_REM_REIMPRIM", mensajes[0]);
            Assert.Equal(1, new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { consecutivo = 1001 }).numeroImpresion);
        }

        [Fact]
        public void pagar_una_remision_la_deja_pagada_y_muestra_ver_pagos()
        {
            new UsuarioModelo().cargarSesion("admin");
            frmRemision formulario = buscar("txtConsecutivo", "1002");
            Pantalla.cuandoAparezca(f => f is frmPagar, f =>
            {
                Pantalla.control<TextBox>(f, "txtRecibido").Text = "1000";
                Pantalla.invocar(f, "btnPagar_Click", null, EventArgs.Empty);
            });
            // Paying 1000 on note 1002 marks it paid and turns the button into Ver Pagos. The
            // ampersand in its text marks the access key.
            Pantalla.invocar(formulario, "btnPagar_Click", null, EventArgs.Empty);
            Assert.Equal(EstatusVentas.PAGADO, remision(formulario).estatus);
            Assert.Equal("&Ver Pagos", Pantalla.control<Button>(formulario, "btnPagar").Text);
            Assert.True(new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { consecutivo = 1002 }).pagado);

            // Ver Pagos lists the payment and takes no other.
            int pagos = -1;
            bool panelPago = true;
            Pantalla.cuandoAparezca(f => f is frmPagar, f =>
            {
                pagos = Pantalla.control<DataGridView>(f, "dgvPagos").Rows.Count;
                panelPago = Pantalla.control<Panel>(f, "panelPago").Visible;
                f.Close();
            });
            // The same button now opens frmPagar only to list payments, and the payment panel
            // stays hidden.
            Pantalla.invocar(formulario, "btnPagar_Click", null, EventArgs.Empty);
            Assert.Equal((1, false), (pagos, panelPago));
            // The database still holds exactly one payment for note 2 after the viewing.
            Assert.Single(new PagoModelo().pagosElemento(2).Rows);
        }

        [Fact]
        public void pagar_una_remision_con_envio_de_otro_viaje_pide_confirmar_y_avisa_a_la_sucursal_destino()
        {
            new UsuarioModelo().cargarSesion("admin");
            frmRemision formulario = buscar("txtConsecutivo", "1006");
            List<string> mensajes = new List<string>();
            // Both callbacks are scheduled before the click. Each one matches only its own window
            // type, so they work in either order: the confirmation gets Yes and frmPagar receives
            // 580.
            Pantalla.responderMensaje(DialogResult.Yes, mensajes);
            Pantalla.cuandoAparezca(f => f is frmPagar, f =>
            {
                Pantalla.control<TextBox>(f, "txtRecibido").Text = "580";
                Pantalla.invocar(f, "btnPagar_Click", null, EventArgs.Empty);
            });
            Pantalla.invocar(formulario, "btnPagar_Click", null, EventArgs.Empty);
            Assert.Equal("El pedido contiene un Frente con estatus [EN_RUTA]. ¿Desea continuar con el pago?", mensajes[0]);
            Assert.Equal(EstatusVentas.PAGADO, remision(formulario).estatus);
            // Paying note 1006 (id 7) stores an alert from branch 1 to branch 2 with status
            // PROCESO.
            Assert.Equal("ALERTA|1|2|PROCESO", EnviosPagosTests.leer("SELECT CONCAT_WS('|', tipo, idSucursalOrigen, idSucursalDestino, estatus) FROM notificaciones WHERE idRemision = 7"));
        }
    }
}
