using System;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Enums;
using Common.EntryPoint;

namespace Presentation.Formularios
{
    /// <summary>
    /// Main window: the entries to the other screens and the tabs that host delivery notes.
    /// </summary>
    public partial class frmPrincipal : Form, IOpenerPrincipalRemision
    {
        private int numeroPestana = 0;

        public frmPrincipal()
        {
            InitializeComponent();
            lblSesion.Text = string.Format("Usuario: {0}   Sucursal: {1}   Equipo: {2}", UsuarioLoginCache.username,
                                           UsuarioLoginCache.sucursalActual.descripcion, Environment.MachineName);
        }

        /// <summary>
        /// Opens a new delivery note in its own tab.
        /// </summary>
        private void btnRemision_Click(object sender, EventArgs e)
        {
            numeroPestana++;
            TabPage pestana = new TabPage("Remisión " + numeroPestana) { Tag = numeroPestana.ToString() };
            frmRemision formulario = new frmRemision
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
                Tag = pestana.Tag,
                textTabPage = pestana.Text,
                verBotonCerrar = true,
                iOpenerPrincipalRemision = this
            };
            pestana.Controls.Add(formulario);
            tabRemisiones.TabPages.Add(pestana);
            tabRemisiones.SelectedTab = pestana;
            formulario.Show();
        }

        /// <summary>
        /// Names a note's tab after what it shows; CERRAR gives it back its first name.
        /// </summary>
        public void setTabName(string tag, AccionesRemision accion, string texto)
        {
            TabPage pestana = tabRemisiones.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag.ToString() == tag);
            if (pestana == null)
                return;
            pestana.Text = accion == AccionesRemision.BUSCAR_REMISION ? "Remisión " + texto
                         : accion == AccionesRemision.BUSCAR_COTIZACION ? "Cotización " + texto : texto;
        }

        private void btnCreditos_Click(object sender, EventArgs e)
        {
            new frmCreditos().Show(this);
        }

        /// <summary>
        /// Looks up the ticket of the chosen day and folio in this branch and opens its invoice.
        /// </summary>
        private void btnFacturarTicket_Click(object sender, EventArgs e)
        {
            Common.Entities.Ticket ticket = null;
            // A folio that is not a whole number is answered as one that is not found.
            if (int.TryParse(txtFolioTicket.Text.Trim(), out int folio))
                ticket = new Domain.Models.TicketModelo().buscarTicket(new Common.Entities.Ticket
                {
                    identificador = int.Parse(dtpFechaTicket.Value.ToString("yyMMdd")),
                    consecutivo = folio,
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
