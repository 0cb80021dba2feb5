/*
 * A shipment flattened to plain ids, giving branch ids instead of Sucursal objects and adding a
 * verification branch. existe defaults to false, estatus defaults to PENDIENTE and tipo defaults
 * to NINGUNO, so an empty instance reads as a pending shipment of kind NINGUNO.
 */
using Common.Enums;

namespace Common.Objetos
{
    public class EnvioDTO
    {
        public bool existe { get; set; }
        public long idEnvio { get; set; }
        public long idRemision { get; set; }
        public int consecutivo { get; set; }
        public int numeroViaje { get; set; }
        public long idSucursalOrigen { get; set; }
        public long idSucursalDestino { get; set; }
        public long idSucursalVerificacion { get; set; }
        public string leyendaModoEnvio { get; set; }
        public FlujoPedido estatus { get; set; }
        public TipoEnvio tipo { get; set; }
    }
}
