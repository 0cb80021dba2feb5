/*
 * Takes payment of a delivery note in a single payment method, or shows the payments of a note
 * already paid. pagar sends a paid note to verPagos; otherwise it keeps the note and optional
 * shipment in fields, loads the payment methods into the combo and blocks in ShowDialog. While the
 * dialog is open, the change box follows the amount received and the reference box is enabled only
 * for methods that need one. btnPagar_Click validates, saves one Pago for the full total and marks
 * the same Remision object paid, which pagar then returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    public partial class frmPagar : Form
    {
        /// <summary>
        /// Set by pagar before the dialog opens; the payment handlers read it, so they rely on
        /// pagar having run.
        /// </summary>
        private Remision remision = null;
        /// <summary>
        /// Null when the note did not come in a shipment; then the payment is attributed to the
        /// note's own branch.
        /// </summary>
        private Envio envio = null;
        private List<FormaPago> catalogo = new List<FormaPago>();

        public frmPagar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pays the note in one payment method. Answers the same note, PAGADO once paid, or
        /// unchanged when the form is closed without paying. A note already paid only shows its payments.
        /// </summary>
        public Remision pagar(Remision remision, Envio envio, IWin32Window owner)
        {
            // A paid note gets the read-only view with its payments loaded from PagoModelo, and is
            // returned unchanged.
            if (remision.pagado)
            {
                verPagos(remision, new PagoModelo().pagosElemento(remision.idRemision), owner);
                return remision;
            }
            this.remision = remision;
            this.envio = envio;
            lblRemision.Text = "Remisión: " + remision.consecutivo.ToString("000000");
            // N2 gives two decimals with group separators, e.g. 1234.5 shows as 1,234.50 in an
            // English culture.
            txtTotal.Text = remision.total.ToString("N2");
            // Credit (9) is charged through the customer's credit account, not here.
            catalogo = new FormaPagoModelo().catalogo().Where(f => f.idFormaPago != 9).ToList();
            cboFormaPago.DataSource = catalogo;
            this.ShowDialog(owner);
            return remision;
        }

        /// <summary>
        /// Shows the payments of the note, read only.
        /// </summary>
        public void verPagos(Remision remision, DataTable pagos, IWin32Window owner)
        {
            lblRemision.Text = "Remisión: " + remision.consecutivo.ToString("000000") + " - " + remision.estatus.ToString();
            txtTotal.Text = remision.total.ToString("N2");
            // Hiding the panel removes every input, and the grid takes the same area of the
            // window.
            panelPago.Visible = false;
            btnPagar.Visible = false;
            dgvPagos.DataSource = pagos;
            dgvPagos.Visible = true;
            this.ShowDialog(owner);
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            // A failed parse leaves recibido at 0, so blank or non-numeric text fails the check
            // below for any positive total.
            double.TryParse(txtRecibido.Text, out double recibido);
            FormaPago formaPago = (FormaPago)cboFormaPago.SelectedItem;
            // E.g. total 150 and received 200 pass, and the Pago below records a change of 50.
            if (recibido < remision.total)
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "El monto recibido es menor al total de la remisión.", Color.DarkRed);
                return;
            }
            if (formaPago.requiereReferencia && txtReferencia.Text.Trim() == "")
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "La forma de pago " + formaPago.descripcion + " requiere una referencia.", Color.DarkRed);
                return;
            }

            // The amount is always the note's total, not the money received; the excess goes in
            // cambio.
            Pago pago = new Pago
            {
                elemento = Elemento.REMISION,
                idElemento = remision.idRemision,
                formaPago = formaPago,
                monto = remision.total,
                fecha = DateTime.Now,
                fechaElemento = remision.fechaCreacion,
                maquina = Environment.MachineName,
                estatus = EstatusPago.NORMAL,
                cambio = recibido - remision.total,
                referencia = txtReferencia.Text.Trim(),
                usuarioReportar = UsuarioLoginCache.username,
                usuario = UsuarioLoginCache.username,
                consecutivoElemento = remision.consecutivo,
                // A note that came in a shipment belongs to the shipment's origin branch.
                idSucursalElemento = envio != null ? envio.sucursalOrigen.idSucursal : remision.sucursal.idSucursal
            };
            // The second argument is the branch where the payment is taken, which differs from
            // idSucursalElemento when the note came in a shipment.
            new PagoModelo().guardar(pago, UsuarioLoginCache.sucursalActual.idSucursal);

            // These in-memory updates come after the save and share the Pago's timestamp and user;
            // they are what pagar hands back.
            remision.estatus = EstatusVentas.PAGADO;
            remision.pagado = true;
            remision.fechaPago = pago.fecha;
            remision.usuarioPago = pago.usuario;
            remision.sucursalPago = UsuarioLoginCache.sucursalActual;
            this.Close();
        }

        private void txtRecibido_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(txtRecibido.Text, out double recibido);
            // Math.Max keeps the shown change from going negative, e.g. total 150 with 100
            // received shows 0.00 rather than -50.00.
            txtCambio.Text = Math.Max(recibido - remision.total, 0).ToString("N2");
        }

        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            FormaPago formaPago = cboFormaPago.SelectedItem as FormaPago;
            // The as-cast yields null while nothing is selected, which leaves the reference
            // disabled.
            txtReferencia.Enabled = formaPago != null && formaPago.requiereReferencia;
            // Clearing it keeps a reference typed for an earlier method from being saved with a
            // method that does not use one.
            if (!txtReferencia.Enabled)
                txtReferencia.Text = "";
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmPagar_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without paying, so pagar returns the note unchanged.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
