using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common.Utils
{
    public static class Utils
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Only digits and control keys (backspace) reach the box.
        /// </summary>
        public static void soloNumeros(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Digits, control keys and a single decimal point reach the box.
        /// </summary>
        public static void soloNumerosDecimal(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (e.KeyChar == '.')
                e.Handled = textBox != null && textBox.Text.Contains(".");
            else
                soloNumeros(sender, e);
        }

        /// <summary>
        /// True when the printer is installed and ready; otherwise tells the user why and answers false.
        /// </summary>
        public static bool validarEstatusImpresora(string nombreImpresora)
        {
            bool instalada = false;
            foreach (string nombre in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                instalada |= nombre == nombreImpresora;
            string problema = !instalada ? "no está instalada"
                            : !new System.Drawing.Printing.PrinterSettings { PrinterName = nombreImpresora }.IsValid ? "no está lista" : null;
            if (problema != null)
                Mensajes.alert(string.Format("La impresora [{0}] {1}. Favor de validar.", nombreImpresora, problema), "Impresión");
            return problema == null;
        }

        /// <summary>
        /// Shows a note's status on the label in its colour: a pending note already printed reads
        /// IMPRESO. conLeyenda appends leyenda; origen (what the status belongs to) goes to the label's Tag.
        /// </summary>
        public static void pintarEstatus(Common.ValueObjects.EstatusVentas estatus, Label etiqueta, bool impreso, bool conLeyenda, string leyenda, object origen)
        {
            bool pendienteImpreso = estatus == Common.ValueObjects.EstatusVentas.PENDIENTE && impreso;
            etiqueta.Text = (pendienteImpreso ? "IMPRESO" : estatus.ToString()) + (conLeyenda ? " " + leyenda : "");
            etiqueta.ForeColor = pendienteImpreso ? System.Drawing.Color.DarkBlue
                               : estatus == Common.ValueObjects.EstatusVentas.CANCELADO ? System.Drawing.Color.Red
                               : estatus == Common.ValueObjects.EstatusVentas.COBRADO || estatus == Common.ValueObjects.EstatusVentas.PAGADO ? System.Drawing.Color.Green
                               : estatus == Common.ValueObjects.EstatusVentas.COTIZACION ? System.Drawing.Color.Purple : System.Drawing.Color.DarkOrange;
            etiqueta.Tag = origen;
        }
    }
}
