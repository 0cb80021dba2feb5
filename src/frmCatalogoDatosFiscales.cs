/*
 * Modal picker for tax-data records. inicializar fills the grid, shows the dialog and returns
 * whatever seleccion holds once the dialog closes. Every keystroke in the search box queries
 * ClienteModelo again. Enter, the button and a double click all go through seleccionar, which
 * reads the hidden first column and closes the form.
 */
using System;
using System.Windows.Forms;
using Common.Views;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// The tax-data records, searchable by RFC or name. Answers the chosen record's id (to be
    /// looked up by tax-data id), or idCliente -1 when closed without a choice.
    /// </summary>
    public partial class frmCatalogoDatosFiscales : Form
    {
        /// <summary>
        /// This default stays when the form is closed with Escape or the close box, so callers can
        /// test for -1.
        /// </summary>
        private DatosFiscalesSeleccion seleccion = new DatosFiscalesSeleccion { idCliente = -1 };

        public frmCatalogoDatosFiscales()
        {
            InitializeComponent();
        }

        public DatosFiscalesSeleccion inicializar(IWin32Window owner)
        {
            // The grid is filled before ShowDialog, which blocks until close, so the first list is
            // for empty search text.
            buscar();
            ShowDialog(owner);
            return seleccion;
        }

        private void buscar()
        {
            dgvDatosFiscales.DataSource = new ClienteModelo().buscarDatosFiscales(txtBuscar.Text);
        }

        private void seleccionar()
        {
            if (dgvDatosFiscales.CurrentRow == null)
                return;
            // Cells[0] is the hidden colIdDatosFiscales column, bound to idDatosFiscales, so
            // idCliente here carries a tax-data id.
            seleccion = new DatosFiscalesSeleccion { idCliente = Convert.ToInt64(dgvDatosFiscales.CurrentRow.Cells[0].Value), porIdDatosFiscales = true };
            Close();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            seleccionar();
        }

        private void dgvDatosFiscales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            seleccionar();
        }

        private void frmCatalogoDatosFiscales_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys work whichever control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                seleccionar();
            }
        }
    }
}
