/*
 * Lists customers in an unbound grid, rebuilding the rows on load and on every change to the
 * search text, and keeps each Cliente object in its row's Tag. Handing a customer back goes
 * through btnRegresar, which starts hidden; the opener must make it visible and set opener. The
 * address is fetched only for the chosen customer, at the moment it is handed back.
 */
using System;
using System.Windows.Forms;
using Common.Contracts;
using Common.Entities;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Customer catalogue: search by name and hand the chosen customer (with its first address)
    /// back to the opener. With aplicaCredito only customers allowed credit are listed.
    /// </summary>
    public partial class frmClientes : Form
    {
        /// <summary>
        /// A single model instance serves both the searches and the address lookup.
        /// </summary>
        private readonly ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Set this before the form loads, because Load runs the first search with it; a later
        /// change applies only from the next text change.
        /// </summary>
        public bool aplicaCredito = false;
        /// <summary>
        /// While this is null, handing a customer back does nothing.
        /// </summary>
        public IOpenerRegreso opener;

        public frmClientes()
        {
            InitializeComponent();
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            buscar();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            buscar();
        }

        private void buscar()
        {
            // Rows are cleared first so that results do not pile up across searches.
            dgvClientes.Rows.Clear();
            foreach (Cliente cliente in clienteModelo.buscarClientes(txtBuscar.Text.Trim(), aplicaCredito))
            {
                // The name parts are joined with single spaces and then trimmed at the ends only:
                // "ANA", "LOPEZ", "" gives "ANA LOPEZ", but "ANA", "", "LOPEZ" keeps a double
                // space.
                int i = dgvClientes.Rows.Add(cliente.idCliente, string.Join(" ", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno).Trim(),
                                             cliente.persona.tipoPersona.tipoPersona, cliente.aplicaCredito);
                // The row keeps the whole object, so handing it back needs no new query.
                dgvClientes.Rows[i].Tag = cliente;
            }
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (dgvClientes.CurrentRow == null || opener == null) { return; }
            Cliente cliente = (Cliente)dgvClientes.CurrentRow.Tag;
            opener.regresarCliente(cliente, clienteModelo.domicilioCliente(cliente.idCliente), false);
            Close();
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. While the button is hidden, a double click only
            // browses.
            if (e.RowIndex >= 0 && btnRegresar.Visible) { btnRegresar_Click(sender, e); }
        }

        private void frmClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without handing anything back.
            if (e.KeyCode == Keys.Escape) { Close(); }
        }
    }
}
