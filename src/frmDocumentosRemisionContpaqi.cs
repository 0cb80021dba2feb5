using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Common.Contpaqi;
using Common.ValueObjects;

namespace Presentation.Formularios
{
    /// <summary>
    /// The voucher files (PDF and XML) of a delivery note or ticket; the chosen one opens in the
    /// program the system has for it.
    /// </summary>
    public partial class frmDocumentosRemisionContpaqi : Form
    {
        public frmDocumentosRemisionContpaqi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// comprobantes holds "serieFolio#folder" entries; the files of serieFolio come selected.
        /// </summary>
        public void inicializar(int consecutivo, List<string> comprobantes, string correo, ConfiguracionContpaqi configuracion, string serieFolio,
                                long idCliente, TipoElemento tipoElemento, IWin32Window owner, int indice)
        {
            lblElemento.Text = string.Format("{0} {1:000000}   CFDI {2}   {3}", tipoElemento == TipoElemento.REMISION ? "Remisión" : "Ticket", consecutivo, serieFolio, correo);
            foreach (string comprobante in comprobantes)
            {
                string[] partes = comprobante.Split('#');
                foreach (string formato in new[] { ".pdf", ".xml" })
                    if (File.Exists(partes[1] + partes[0] + formato))
                    {
                        lstArchivos.Items.Add(partes[1] + partes[0] + formato);
                        if (partes[0] == serieFolio && lstArchivos.SelectedIndex < 0)
                            lstArchivos.SelectedIndex = lstArchivos.Items.Count - 1;
                    }
            }
            ShowDialog(owner);
        }

        private void abrir()
        {
            if (lstArchivos.SelectedItem == null)
                return;
            try
            {
                Process.Start(lstArchivos.SelectedItem.ToString());
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono on Linux does not hand a document to its viewer: the desktop's opener does.
                Process.Start("xdg-open", "\"" + lstArchivos.SelectedItem + "\"");
            }
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            abrir();
        }

        private void lstArchivos_DoubleClick(object sender, EventArgs e)
        {
            abrir();
        }

        private void frmDocumentosRemisionContpaqi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Enter)
                abrir();
        }
    }
}
