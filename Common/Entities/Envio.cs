/*
 * A shipment of a note from an origin branch to a destination branch. When Impresiones prints from
 * a shipment, it writes the tipo followed by both branch descriptions, for example TRASPASO A - B.
 * tipo defaults to NINGUNO and estatus to PENDIENTE.
 */
using System;
using Common.Enums;

namespace Common.Entities
{
    public class Envio
    {
        public long idEnvio { get; set; }
        public Remision remision { get; set; }
        public Sucursal sucursalOrigen { get; set; }
        public Sucursal sucursalDestino { get; set; }
        public TipoEnvio tipo { get; set; }
        public FlujoPedido estatus { get; set; }
        public int numeroViaje { get; set; }
        public int numeroImpresion { get; set; }
        public string leyendaModoEnvio { get; set; }
        public string comentarios { get; set; }
        public string usuarioCreacion { get; set; }
        public DateTime fechaCreacion { get; set; }
    }
}
