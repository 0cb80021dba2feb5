using System;
using System.Windows.Forms;
using Common.Properties;
using Domain.Models;
using Presentation.Formularios;

namespace Presentation
{
    static class Program
    {
        /// <summary>
        /// Loads the session of the user that the settings name, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!new UsuarioModelo().cargarSesion(Settings.usuario))
            {
                MessageBox.Show("El usuario [" + Settings.usuario + "] no existe. Favor de validar la configuración.", "Ventas");
                return;
            }
            Application.Run(new frmPrincipal());
        }
    }
}
