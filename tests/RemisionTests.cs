using System;
using System.Collections.Generic;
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
                int fila = productos.Rows.Add(linea.Item1, null, linea.Item2);
                Pantalla.invocar(formulario, "dgvProductos_CellEndEdit", productos, new DataGridViewCellEventArgs(0, fila));
            }
            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Pantalla.invocar(formulario, "btnCotizar_Click", null, EventArgs.Empty);
            Assert.StartsWith("Cotización [", mensajes[0]);

            frmRemision encontrada = buscar("txtCotizacion", remision(formulario).numeroCotizacion.ToString());
            Assert.Equal(EstatusVentas.COTIZACION, remision(encontrada).estatus);
            Assert.Equal(2 * 290 + 10 * 14.5, remision(encontrada).total);
            Assert.Equal(2, remision(encontrada).productosRemision.Count);

            Pantalla.cuandoAparezca(f => f is frmConvertir, f => Pantalla.invocar(f, "btnCreditos_Click", null, EventArgs.Empty));
            Pantalla.invocar(encontrada, "btnConvertir_Click", null, EventArgs.Empty);
            Assert.True(remision(encontrada).consecutivo > 1005);
            Assert.Equal(EstatusVentas.PENDIENTE, remision(encontrada).estatus);
            Assert.Equal(2, remision(encontrada).tipoRemision.idTipo);
            Assert.Equal(FlujoPedido.PENDIENTE, remision(encontrada).flujo.estatus);
        }

        [Fact]
        public void imprimir_una_pendiente_la_deja_impresa_y_reimprimir_pide_permiso()
        {
            new UsuarioModelo().cargarSesion("vendedor");
            frmRemision formulario = buscar("txtConsecutivo", "1001");
            Pantalla.invocar(formulario, "btnImprimir_Click", null, EventArgs.Empty);
            Assert.Equal(FlujoPedido.IMPRESO, new RemisionModelo().obtenerFlujoRemision(1, 0).estatus);
            Assert.Equal(1, remision(formulario).numeroImpresion);

            List<string> mensajes = new List<string>();
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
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
            Pantalla.invocar(formulario, "btnPagar_Click", null, EventArgs.Empty);
            Assert.Equal(EstatusVentas.PAGADO, remision(formulario).estatus);
            Assert.Equal("&Ver Pagos", Pantalla.control<Button>(formulario, "btnPagar").Text);
            Assert.True(new RemisionModelo().buscar(new Common.Objetos.RemisionDTO { consecutivo = 1002 }).pagado);
        }
    }
}
