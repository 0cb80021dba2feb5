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

        /// <summary>
        /// Looks up the ticket of the chosen day and folio in this branch and opens its invoice.
        /// </summary>
        private void btnFacturarTicket_Click(object sender, EventArgs e)
        {
            Common.Entities.Ticket ticket = null;
            if (txtFolioTicket.Text.Trim().Length > 0)
                ticket = new Domain.Models.TicketModelo().buscarTicket(new Common.Entities.Ticket
                {
                    identificador = int.Parse(dtpFechaTicket.Value.ToString("yyMMdd")),
                    consecutivo = int.Parse(txtFolioTicket.Text),
                    idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
                });
            if (ticket == null)
            {
                MessageBox.Show("No se encontró el ticket " + txtFolioTicket.Text + " del " + dtpFechaTicket.Value.ToShortDateString() + ".", Text);
                return;
            }
            new frmFacturacionContpaqi().inicializar(ticket, this);
        }
    }
}
