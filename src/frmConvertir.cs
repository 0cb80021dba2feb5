/*
 * Shows a modal picker of six document types and returns the one chosen. inicializar enables each
 * button from the cached user permissions, blocks on ShowDialog, then returns what the click
 * handlers stored in the field. Each button stores a new CatalogoTipoRemision with a fixed idTipo
 * from 1 to 6 and closes. Escape stores null, so a null return means no type was picked.
 */
using System;
using System.Windows.Forms;
using Common.Catalogs;
using Common.Cache;

namespace Presentation.Formularios
{
    public partial class frmConvertir : Form
    {
        /// <summary>
        /// Carries the choice from the click handlers back to inicializar.
        /// </summary>
        CatalogoTipoRemision catalogoTipoRemision = null;

        public frmConvertir()
        {
            InitializeComponent();
        }

        public CatalogoTipoRemision inicializar(IWin32Window owner)
        {
            // Pedido, Nota sin Envío and Crédito share the MNU_VENT_PEDIDO permission. A disabled
            // button can't be clicked, so its idTipo is never returned.
            btnPedidos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnNotasSinEnvio.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnCreditos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnTraspaso.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_TRASPASO");
            btnOrdenCompra.Enabled = UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENCOMPRA");
            btnOrdenTraspaso.Enabled = UsuarioLoginCache.permisos.Contains("MNU_INVE_ORDENTRASPA");
            // ShowDialog blocks until a handler calls Close, so the return below sees the final
            // choice.
            this.ShowDialog(owner);
            return catalogoTipoRemision;
        }

        private void btnPedidos_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 1 };
            this.Close();
        }

        private void btnCreditos_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 2 };
            this.Close();
        }

        private void btnNotasSinEnvio_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 3 };
            this.Close();
        }

        private void frmConvertir_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is set in the designer, so Escape reaches the form even while a button
            // has focus.
            if (e.KeyData == Keys.Escape)
            {
                catalogoTipoRemision = null;
                this.Close();
            }
        }

        private void btnTraspaso_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 4 };
            this.Close();
        }

        private void btnOrdenCompra_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 5 };
            this.Close();
        }

        private void btnOrdenTraspaso_Click(object sender, EventArgs e)
        {
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = 6 };
            this.Close();
        }
    }
}
