using System;
using System.Windows.Forms;
using Common.Cache;

namespace Presentation.Formularios
{
    /// <summary>
    /// Main window: the entries to the other screens and the tabs that host delivery notes.
    /// </summary>
    public partial class frmPrincipal : Form
    {
        public frmPrincipal()
        {
            InitializeComponent();
            lblSesion.Text = string.Format("Usuario: {0}   Sucursal: {1}   Equipo: {2}", UsuarioLoginCache.username,
                                           UsuarioLoginCache.sucursalActual.descripcion, Environment.MachineName);
        }

        private void btnCreditos_Click(object sender, EventArgs e)
        {
            new frmCreditos().Show(this);
        }
    }
}
