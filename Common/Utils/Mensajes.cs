/*
 * WinForms helpers for user feedback: an information message box with a single OK button, and a
 * way to switch a status label on or off.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Common.Utils
{
    public static class Mensajes
    {
        public static void alert(string mensaje, string titulo)
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The text and colour are set even when mostrar is false.
        /// </summary>
        public static void mostrarOcultarMensaje(bool mostrar, Label etiqueta, string mensaje, Color color)
        {
            etiqueta.Visible = mostrar;
            etiqueta.Text = mensaje;
            etiqueta.ForeColor = color;
        }
    }
}
