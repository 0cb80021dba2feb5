using System;
using Common.Cache;
using Common.Objetos;

namespace Domain.Models
{
    public class AuditoriaModelo : ModeloBase
    {
        /// <summary>
        /// Records an action: the session's user, who authorised it (empty when nobody had to),
        /// what was done, the printer it went to, this machine and the time. Answers the new id.
        /// </summary>
        public long guardar(CancelacionDTO autorizacion, string descripcion, string impresora)
        {
            return ejecutar(@"INSERT INTO auditoria (usuario, usuarioAutoriza, descripcion, impresora, maquina, fecha)
                              VALUES (@usuario, @usuarioAutoriza, @descripcion, @impresora, @maquina, NOW())",
                            ("@usuario", UsuarioLoginCache.username), ("@usuarioAutoriza", autorizacion.usuarioAutoriza ?? ""),
                            ("@descripcion", descripcion), ("@impresora", impresora), ("@maquina", Environment.MachineName));
        }
    }
}
