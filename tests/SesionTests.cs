/*
 * Tests that loading a user by name fills the static UsuarioLoginCache with that user's branch,
 * permissions, printers and parameters. They also drive frmConvertir through Pantalla hooks, which
 * act on a form once it appears, and check what inicializar returns.
 */
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Enums;
using Domain.Models;
using Presentation.Formularios;
using Xunit;

namespace tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time, so these never race over the shared
    /// static cache or open forms.
    /// </summary>
    [Collection("pantalla")]
    public class SesionTests
    {
        [Fact]
        public void carga_la_sesion_del_usuario_y_rechaza_uno_desconocido()
        {
            Assert.True(new UsuarioModelo().cargarSesion("admin"));
            Assert.Equal(1, UsuarioLoginCache.sucursalActual.idSucursal);
            Assert.Equal(11, UsuarioLoginCache.permisos.Count);
            Assert.Equal("MTZ", UsuarioLoginCache.impresionSucursal.abreviatura);
            Assert.Equal("Remisiones", UsuarioLoginCache.impresoras.Single(i => i.elementoImpresion == "impresoraRemision").nombreImpresora);
            Assert.Equal((int)TipoEquipo.VENTA, UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo);
            Assert.Contains(Parametros.FOLIO_ROJO_REMISIONES, UsuarioLoginCache.parametrosActivos);

            // An unknown user makes the load fail but leaves the earlier admin session in the
            // cache.
            Assert.False(new UsuarioModelo().cargarSesion("nadie"));
            Assert.Equal("admin", UsuarioLoginCache.username);
        }

        [Fact]
        public void convertir_habilita_solo_lo_permitido_y_devuelve_el_tipo_elegido()
        {
            new UsuarioModelo().cargarSesion("vendedor");
            string[] botones = { "btnPedidos", "btnCreditos", "btnNotasSinEnvio", "btnTraspaso", "btnOrdenCompra", "btnOrdenTraspaso" };
            for (int i = 0; i < botones.Length; i++)
            {
                frmConvertir formulario = new frmConvertir();
                bool[] habilitados = null;
                string boton = botones[i];
                // When the form shows, the hook records which buttons are enabled and then clicks
                // button i.
                Pantalla.cuandoAparezca(f => f == formulario, f =>
                {
                    habilitados = botones.Select(b => Pantalla.control<Button>(f, b).Enabled).ToArray();
                    Pantalla.invocar(f, boton + "_Click", null, System.EventArgs.Empty);
                });
                // For example, clicking btnPedidos (i = 0) must make inicializar return type 1.
                Assert.Equal(i + 1, formulario.inicializar(null).idTipo);
                // The vendedor session enables only the first four buttons.
                Assert.Equal(new[] { true, true, true, true, false, false }, habilitados);
            }

            frmConvertir cancelado = new frmConvertir();
            // Escape cancels the dialog, so inicializar returns null instead of a type.
            Pantalla.cuandoAparezca(f => f == cancelado, f => Pantalla.invocar(f, "frmConvertir_KeyDown", f, new KeyEventArgs(Keys.Escape)));
            Assert.Null(cancelado.inicializar(null));
        }
    }
}
