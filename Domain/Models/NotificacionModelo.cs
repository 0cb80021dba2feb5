/*
 * Inserts one notification row through the shared ejecutar helper, reducing the related branches
 * and note to their ids.
 */
using Common.Entities.Mensajeria;

namespace Domain.Models
{
    public class NotificacionModelo : ModeloBase
    {
        /// <summary>
        /// Stores a notification from one branch to another about a note; answers its new id.
        /// </summary>
        public long guardar(Notificacion notificacion)
        {
            // tipo and estatus are stored as their enum names. sucursalOrigen, sucursalDestino and
            // remision must be set, because only their ids are read and a null one throws. The
            // answer comes from ejecutar, which gives the insert's LastInsertedId and falls back
            // to the changed-row count only when that id is not positive.
            return ejecutar(@"INSERT INTO notificaciones (tipo, mensaje, idSucursalOrigen, idSucursalDestino, estatus, comentarioEstatus, usuarioCreacion, fechaCreacion, fechaModificacion, usuarioModificacion, vigencia, idRemision)
                              VALUES (@tipo, @mensaje, @idSucursalOrigen, @idSucursalDestino, @estatus, @comentarioEstatus, @usuarioCreacion, @fechaCreacion, @fechaModificacion, @usuarioModificacion, @vigencia, @idRemision)",
                            ("@tipo", notificacion.tipo.ToString()), ("@mensaje", notificacion.mensaje), ("@idSucursalOrigen", notificacion.sucursalOrigen.idSucursal),
                            ("@idSucursalDestino", notificacion.sucursalDestino.idSucursal), ("@estatus", notificacion.estatus.ToString()), ("@comentarioEstatus", notificacion.comentarioEstatus),
                            ("@usuarioCreacion", notificacion.usuarioCreacion), ("@fechaCreacion", notificacion.fechaCreacion), ("@fechaModificacion", notificacion.fechaModificacion),
                            ("@usuarioModificacion", notificacion.usuarioModificacion), ("@vigencia", notificacion.vigencia), ("@idRemision", notificacion.remision.idRemision));
        }
    }
}
