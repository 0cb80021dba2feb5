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
    }
}
