using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace tests
{
    /// <summary>
    /// Drives forms from a test: reads their private controls and acts on the next modal
    /// window (a form or a MessageBox) once it is shown, so no dialog blocks the test.
    /// </summary>
    public static class Pantalla
    {
        public static T control<T>(object formulario, string nombre)
        {
            return (T)formulario.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(formulario);
        }

        public static object invocar(object formulario, string metodo, params object[] argumentos)
        {
            return formulario.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(formulario, argumentos);
        }

        /// <summary>
        /// Runs accion on the first visible form that cumple selects, from inside its modal loop.
        /// </summary>
        public static void cuandoAparezca(Func<Form, bool> cumple, Action<Form> accion)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form formulario = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && cumple(f));
                if (formulario == null) return;
                timer.Stop();
                timer.Dispose();
                accion(formulario);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next MessageBox with respuesta; its text goes to mensajes.
        /// </summary>
        public static void responderMensaje(DialogResult respuesta, List<string> mensajes)
        {
            cuandoAparezca(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                mensajes.Add(control<string>(f, "msgbox_text"));
                f.DialogResult = respuesta;
            });
        }
    }
}
