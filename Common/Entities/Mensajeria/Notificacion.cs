/*
 * A message from an origin branch to a destination branch, optionally tied to a Remision. tipo and
 * estatus default to their only members, ALERTA and PROCESO. The DateTime fields are not nullable,
 * so vigencia and fechaModificacion read DateTime.MinValue until they are set.
 */
using System;

namespace Common.Entities.Mensajeria
{
    public class Notificacion
    {
        public long idNotificacion { get; set; }
        public TipoNotificacion tipo { get; set; }
        public string mensaje { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public EstatusNotificacion estatus { get; set; }
        public string comentarioEstatus { get; set; }
        public string usuarioCreacion { get; set; }
        public DateTime fechaCreacion { get; set; }
        public DateTime fechaModificacion { get; set; }
        public string usuarioModificacion { get; set; }
        public DateTime vigencia { get; set; }
        public Remision remision { get; set; }
    }
}
