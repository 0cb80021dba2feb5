/*
 * Tests the payment and shipment screens and their models against seeded delivery notes in the
 * database. Each test schedules its screen actions with Pantalla.cuandoAparezca before it calls
 * the blocking form method, so the callback runs while the form is open modally. The test then
 * checks what the form showed and reads the saved rows back through the models or through leer.
 * The first form in each flow is closed with Salir, to show that cancelling changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.Entities;
using Common.Entities.Mensajeria;
using Common.Enums;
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
    public class EnviosPagosTests
    {
        /// <summary>
        /// Loads the admin session before the lookup, so every save that follows runs as that user;
        /// the payment test later expects usuarioPago to be admin.
        /// </summary>
        private static Remision remision(int consecutivo)
        {
            new UsuarioModelo().cargarSesion("admin");
            return new RemisionModelo().buscar(new RemisionDTO { consecutivo = consecutivo });
        }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row as
        /// text. If the query finds no row, ExecuteScalar returns null and ToString throws, which
        /// fails the test. The method is internal so that RemisionTests can reuse it.
        /// </summary>
        internal static string leer(string sql)
        {
            using (MySqlConnection conexion = new MySqlConnection(Settings.cadenaConexion(TipoConexion.SQLSERVER)))
            {
                conexion.Open();
                return new MySqlCommand(sql, conexion).ExecuteScalar().ToString();
            }
        }

        [Fact]
        public void pagar_guarda_el_pago_y_deja_la_remision_pagada()
        {
            Remision nota = remision(1061);
            frmPagar cerrado = new frmPagar();
            // Salir is pressed as soon as the form appears, so pagar returns the same note object
            // with its status still PENDIENTE.
            Pantalla.cuandoAparezca(f => f == cerrado, f => Pantalla.invocar(f, "btnSalir_Click", null, EventArgs.Empty));
            Assert.Same(nota, cerrado.pagar(nota, null, null));
            Assert.Equal(EstatusVentas.PENDIENTE, nota.estatus);

            frmPagar formulario = new frmPagar();
            List<string> vistos = new List<string>();
            // Makes three attempts on one open form: 400 falls below the total and gives the first
            // message; payment form 3 with 500 lacks a reference and gives the second message and
            // shows the change; the third save, with a reference, succeeds and closes the form.
            Pantalla.cuandoAparezca(f => f == formulario, f =>
            {
                TextBox recibido = Pantalla.control<TextBox>(f, "txtRecibido");
                recibido.Text = "400";
                Pantalla.invocar(f, "btnPagar_Click", null, EventArgs.Empty);
                vistos.Add(Pantalla.control<Label>(f, "lblMensaje").Text);
                Pantalla.control<ComboBox>(f, "cboFormaPago").SelectedValue = 3;
                recibido.Text = "500";
                Pantalla.invocar(f, "btnPagar_Click", null, EventArgs.Empty);
                vistos.Add(Pantalla.control<Label>(f, "lblMensaje").Text);
                vistos.Add(Pantalla.control<TextBox>(f, "txtCambio").Text);
                Pantalla.control<TextBox>(f, "txtReferencia").Text = "TRF-77";
                Pantalla.invocar(f, "btnPagar_Click", null, EventArgs.Empty);
            });
            Assert.Same(nota, formulario.pagar(nota, null, null));
            Assert.Equal(new[] { "El monto recibido es menor al total de la remisión.", "La forma de pago TRANSFERENCIA requiere una referencia.", 36.ToString("N2") }, vistos);
            Assert.Equal(EstatusVentas.PAGADO, nota.estatus);
            Assert.True(nota.pagado);

            // Loads the note again from the database, to prove that the paid status and the paying
            // user were saved and were not only set on the object in memory.
            Remision guardada = remision(1061);
            Assert.Equal(EstatusVentas.PAGADO, guardada.estatus);
            Assert.True(guardada.pagado);
            Assert.Equal("admin", guardada.usuarioPago);
            // Checks the payment row joined to its note: the element, id 61 for consecutive 1061,
            // payment form 3, amount 464, change 36, the reference, and the branch values.
            // CONCAT_WS skips NULL columns, so any null column would shorten the string and fail
            // the test.
            Assert.Equal("REMISION|61|3|464|36|TRF-77|1061|1|1", leer(@"SELECT CONCAT_WS('|', p.elemento, p.idElemento, p.idFormaPago, p.monto, p.cambio, p.referencia, p.consecutivoElemento,
                                                                   p.idSucursalElemento, r.idSucursalPago) FROM pagos p JOIN remisiones r ON r.idRemision = p.idElemento WHERE p.idElemento = 61"));
        }

        [Fact]
        public void enviar_guarda_el_envio_y_pone_la_remision_en_cinta()
        {
            Remision nota = remision(1061);
            frmEnvios cerrado = new frmEnvios();
            Pantalla.cuandoAparezca(f => f == cerrado, f => Pantalla.invocar(f, "btnSalir_Click", null, EventArgs.Empty));
            // When the shipment screen is closed with Salir, inicializar returns 0 and no shipment
            // id.
            Assert.Equal(0, cerrado.inicializar(new Envio { remision = nota }, null));

            frmEnvios formulario = new frmEnvios();
            List<string> vistos = new List<string>();
            Pantalla.cuandoAparezca(f => f == formulario, f =>
            {
                // The destination list is expected to hold only SUCURSAL NORTE. Only the mode text
                // is filled before the save that succeeds, so that single entry is already
                // selected.
                vistos.AddRange(Pantalla.control<ComboBox>(f, "cboSucursalDestino").Items.Cast<Sucursal>().Select(s => s.descripcion));
                Pantalla.invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
                vistos.Add(Pantalla.control<Label>(f, "lblMensaje").Text);
                Pantalla.control<TextBox>(f, "txtLeyendaModoEnvio").Text = "PAQUETERIA";
                Pantalla.invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
            });
            long idEnvio = formulario.inicializar(new Envio { remision = nota }, null);
            Assert.Equal(new[] { "SUCURSAL NORTE", "Seleccione la sucursal destino y especifique el modo de envío." }, vistos);
            Assert.Equal(FlujoPedido.EN_CINTA, new RemisionModelo().obtenerFlujoRemision(61, 0).estatus);

            EnvioDTO envio = new EnvioModelo().obtenerEnvio(61, TipoEnvio.NINGUNO);
            Assert.True(envio.existe);
            Assert.Equal(idEnvio, envio.idEnvio);
            Assert.Equal((TipoEnvio.SALIDA, 1061, 1L, 2L, "PAQUETERIA", FlujoPedido.EN_CINTA),
                         (envio.tipo, envio.consecutivo, envio.idSucursalOrigen, envio.idSucursalDestino, envio.leyendaModoEnvio, envio.estatus));
            Assert.False(new EnvioModelo().obtenerEnvio(61, TipoEnvio.TRASPASO).existe);

            // The seeded shipment of 1005 is shown read only.
            frmEnvios consulta = new frmEnvios();
            string[] vistosConsulta = null;
            Pantalla.cuandoAparezca(f => f == consulta, f =>
            {
                // Reads the controls while the form is still open, then closes it with Salir. A
                // hidden Guardar button means the loaded shipment can't be saved again.
                vistosConsulta = new[] { Pantalla.control<TextBox>(f, "txtSucursalOrigen").Text, Pantalla.control<ComboBox>(f, "cboSucursalDestino").Text,
                                         Pantalla.control<TextBox>(f, "txtLeyendaModoEnvio").Text, Pantalla.control<Label>(f, "lblEstatus").Text,
                                         Pantalla.control<Button>(f, "btnGuardar").Visible.ToString() };
                Pantalla.invocar(f, "btnSalir_Click", null, EventArgs.Empty);
            });
            consulta.cargarEnvio(new EnvioModelo().obtenerEnvio(5, TipoEnvio.SALIDA), null);
            Assert.Equal(new[] { "MATRIZ", "SUCURSAL NORTE", "ENTREGA EN SUCURSAL NORTE", "Estatus: EN_CINTA", "False" }, vistosConsulta);
        }

        [Fact]
        public void pagos_elemento_lista_los_pagos_de_la_remision_y_ver_pagos_los_muestra()
        {
            DataTable pagos = new PagoModelo().pagosElemento(4);
            Assert.Equal("EFECTIVO|580|20", string.Join("|", pagos.Rows.Cast<DataRow>().Select(r => r["formaPago"] + "|" + r["monto"] + "|" + r["cambio"])));
            Assert.Empty(new PagoModelo().pagosElemento(2).Rows);

            frmPagar formulario = new frmPagar();
            int filas = -1;
            bool panelPago = true;
            Pantalla.cuandoAparezca(f => f == formulario, f =>
            {
                filas = Pantalla.control<DataGridView>(f, "dgvPagos").Rows.Count;
                panelPago = Pantalla.control<Panel>(f, "panelPago").Visible;
                // The form is closed here so that verPagos, which blocks while the form is open,
                // can return.
                f.Close();
            });
            formulario.verPagos(remision(1004), pagos, null);
            Assert.Equal(1, filas);
            // With the payment panel hidden, verPagos only lists the payments and takes no new
            // one.
            Assert.False(panelPago);
        }

        [Fact]
        public void guardar_notificacion_la_deja_en_proceso_para_la_otra_sucursal()
        {
            Remision nota = remision(1005);
            // guardar returns the new id. The query reads the row back and shows the enum values
            // stored as their names, the two branch ids, and note 5.
            long id = new NotificacionModelo { tipoConexion = TipoConexion.SQLSERVER }.guardar(new Notificacion
            {
                tipo = TipoNotificacion.ALERTA, mensaje = "Se ha realizado un PAGADO del frente 001005", sucursalOrigen = nota.sucursal,
                sucursalDestino = new Sucursal { idSucursal = 2 }, estatus = EstatusNotificacion.PROCESO, comentarioEstatus = "", usuarioCreacion = "admin",
                fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now, usuarioModificacion = "", vigencia = DateTime.Now, remision = nota
            });
            Assert.Equal("ALERTA|1|2|PROCESO|5|admin", leer("SELECT CONCAT_WS('|', tipo, idSucursalOrigen, idSucursalDestino, estatus, idRemision, usuarioCreacion) FROM notificaciones WHERE idNotificacion = " + id));
        }
    }
}
