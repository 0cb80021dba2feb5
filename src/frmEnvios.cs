/*
 * Records a new outgoing shipment of a delivery note from the current branch, or shows an existing
 * shipment read only. inicializar fills the form from the given Envio, offers every branch except
 * the current one as destination and blocks in ShowDialog. btnGuardar_Click validates, fills that
 * same Envio, saves it through envioModelo and keeps the returned id in idEnvio, which inicializar
 * then returns. cargarEnvio works only from an EnvioDTO, locks the inputs and hides the save
 * button, and it never sets envio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.Utils;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmEnvios : Form
    {
        private EnvioModelo envioModelo = new EnvioModelo();
        /// <summary>
        /// Set only by inicializar; btnGuardar_Click writes the user's choices into this same
        /// object, so the caller that passed it sees them after the dialog closes.
        /// </summary>
        private Envio envio = null;
        /// <summary>
        /// Stays 0 until a save runs; inicializar returns it after ShowDialog, so 0 tells the
        /// caller nothing was saved.
        /// </summary>
        private long idEnvio = 0;

        public frmEnvios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new outgoing shipment of the note from the current branch. Answers the new idEnvio,
        /// or 0 when the form is closed without saving.
        /// </summary>
        public long inicializar(Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            List<Sucursal> sucursales = new SucursalModelo().catalogo(false);
            // The "000000" format pads the consecutive to six digits, e.g. 42 shows as 000042.
            lblRemision.Text = "Remisión: " + envio.remision.consecutivo.ToString("000000");
            txtSucursalOrigen.Text = UsuarioLoginCache.sucursalActual.descripcion;
            cboSucursalDestino.DataSource = sucursales.Where(s => s.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal).ToList();
            lblEstatus.Text = "Estatus: NUEVO";
            // ShowDialog blocks until the form closes, so the return below reads idEnvio after any
            // save.
            this.ShowDialog(owner);
            return idEnvio;
        }

        /// <summary>
        /// Shows an existing shipment of the note, read only.
        /// </summary>
        public void cargarEnvio(EnvioDTO envioDTO, IWin32Window owner)
        {
            List<Sucursal> sucursales = new SucursalModelo().catalogo(false);
            lblRemision.Text = "Remisión: " + envioDTO.consecutivo.ToString("000000");
            // FirstOrDefault gives null, an empty box, when the origin id is not in the catalog.
            txtSucursalOrigen.Text = sucursales.Where(s => s.idSucursal == envioDTO.idSucursalOrigen).Select(s => s.descripcion).FirstOrDefault();
            // The list holds only the stored destination, so the combo shows it as its sole item.
            cboSucursalDestino.DataSource = sucursales.Where(s => s.idSucursal == envioDTO.idSucursalDestino).ToList();
            cboSucursalDestino.Enabled = false;
            txtLeyendaModoEnvio.Text = envioDTO.leyendaModoEnvio;
            txtLeyendaModoEnvio.ReadOnly = true;
            // The DTO carries no comments.
            lblComentarios.Visible = false;
            txtComentarios.Visible = false;
            lblEstatus.Text = "Estatus: " + envioDTO.estatus.ToString();
            btnGuardar.Visible = false;
            this.ShowDialog(owner);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The legend is what the printout of the note shows as how it travels.
            if (cboSucursalDestino.SelectedItem == null || txtLeyendaModoEnvio.Text.Trim() == "")
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "Seleccione la sucursal destino y especifique el modo de envío.", Color.DarkRed);
                return;
            }

            // Type, status and origin are set by code here; the user chooses only the destination,
            // the legend and the comments.
            envio.tipo = TipoEnvio.SALIDA;
            envio.estatus = FlujoPedido.EN_CINTA;
            envio.sucursalOrigen = UsuarioLoginCache.sucursalActual;
            envio.sucursalDestino = (Sucursal)cboSucursalDestino.SelectedItem;
            // The trip number is taken from the note rather than asked for.
            envio.numeroViaje = envio.remision.numeroViaje;
            envio.leyendaModoEnvio = txtLeyendaModoEnvio.Text.Trim();
            envio.comentarios = txtComentarios.Text.Trim();
            envio.usuarioCreacion = UsuarioLoginCache.username;
            envio.fechaCreacion = DateTime.Now;
            // The returned id is kept both for inicializar's return value and on the Envio itself.
            idEnvio = envioModelo.guardar(envio);
            envio.idEnvio = idEnvio;
            this.Close();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEnvios_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes like the exit button, so idEnvio stays 0.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
