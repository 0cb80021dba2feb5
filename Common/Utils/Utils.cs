using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common.Entities;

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

        public static bool IsMailValid(string correo)
        {
            return Regex.IsMatch(correo.Trim(), @"^[^@\s;]+@[^@\s;]+\.[^@\s;]+$");
        }

        /// <summary>
        /// Gives everyone full access to the file. Where the platform has no ACLs (Mono on
        /// Linux) the file's permission bits are opened instead.
        /// </summary>
        public static void GrantAccess(string ruta)
        {
            try
            {
                FileSecurity seguridad = File.GetAccessControl(ruta);
                seguridad.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(ruta, seguridad);
            }
            catch (PlatformNotSupportedException)
            {
                Process.Start("chmod", "a+rw \"" + ruta + "\"").WaitForExit();
            }
        }

        /// <summary>
        /// Sends a mail through the server of configuracion to the ';'-separated destinatarios.
        /// soloExistentes leaves out the attachments that are not on disk; mostrarMensaje tells
        /// the user how it went. Answers whether the mail left.
        /// </summary>
        public static bool enviarCorreo(string asunto, string cuerpo, string destinatarios, List<string> adjuntos, ConfiguracionCorreo configuracion,
                                        bool esHtml, bool mostrarMensaje, bool soloExistentes)
        {
            try
            {
                using (MailMessage mensaje = new MailMessage { From = new MailAddress(configuracion.remitente), Subject = asunto, Body = cuerpo, IsBodyHtml = esHtml })
                using (SmtpClient cliente = new SmtpClient(configuracion.servidor, configuracion.puerto) { EnableSsl = configuracion.ssl })
                {
                    foreach (string destinatario in destinatarios.Split(';').Where(d => d.Trim().Length > 0))
                        mensaje.To.Add(destinatario.Trim());
                    // The full path keeps a Windows drive letter (C:\...) in the name that Mono's
                    // File.Exists looks up, as the stream that wrote the file did.
                    foreach (string adjunto in adjuntos.Where(a => !soloExistentes || File.Exists(Path.GetFullPath(a))))
                        mensaje.Attachments.Add(new Attachment(adjunto));
                    if (!string.IsNullOrEmpty(configuracion.usuario))
                        cliente.Credentials = new NetworkCredential(configuracion.usuario, configuracion.contrasena);
                    cliente.Send(mensaje);
                }
                if (mostrarMensaje)
                    Mensajes.alert("Correo enviado correctamente a " + destinatarios, asunto);
                return true;
            }
            catch (Exception ex)
            {
                if (mostrarMensaje)
                    Mensajes.alert("No se pudo enviar el correo.\n" + ex.Message, asunto);
                return false;
            }
        }
    }
}
