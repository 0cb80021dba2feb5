using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.ValueObjects;

namespace Domain.Models
{
    public class EnvioModelo : ModeloBase
    {
        public EnvioModelo()
        {
        }

        public EnvioModelo(TipoConexion tipoConexion)
        {
            this.tipoConexion = tipoConexion;
        }

        /// <summary>
        /// The shipment with that consecutivo from the origin branch to the destination branch, with
        /// its note (customer, branch, total, status); null when there is none.
        /// </summary>
        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO)
        {
            return consultar(@"SELECT e.*, r.consecutivo consecutivoRemision, r.idCliente, r.idSucursal, r.total, r.estatus estatusRemision, r.fechaCreacion fechaRemision
                               FROM envios e JOIN remisiones r ON r.idRemision = e.idRemision
                               WHERE e.consecutivo = @consecutivo AND e.idSucursalOrigen = @idSucursalOrigen AND e.idSucursalDestino = @idSucursalDestino",
                             ("@consecutivo", envioDTO.consecutivo), ("@idSucursalOrigen", envioDTO.idSucursalOrigen), ("@idSucursalDestino", envioDTO.idSucursalDestino))
                .AsEnumerable().Select(r => new Envio
                {
                    idEnvio = Convert.ToInt64(r["idEnvio"]),
                    tipo = (TipoEnvio)Enum.Parse(typeof(TipoEnvio), r["tipo"].ToString()),
                    estatus = (FlujoPedido)Enum.Parse(typeof(FlujoPedido), r["estatus"].ToString()),
                    numeroViaje = Convert.ToInt32(r["numeroViaje"]),
                    sucursalOrigen = new Sucursal { idSucursal = envioDTO.idSucursalOrigen },
                    sucursalDestino = new Sucursal { idSucursal = envioDTO.idSucursalDestino },
                    remision = new Remision
                    {
                        idRemision = Convert.ToInt64(r["idRemision"]),
                        consecutivo = Convert.ToInt32(r["consecutivoRemision"]),
                        cliente = new ClienteModelo { tipoConexion = tipoConexion }.clientePorId(Convert.ToInt64(r["idCliente"])),
                        sucursal = new Sucursal { idSucursal = Convert.ToInt64(r["idSucursal"]) },
                        total = Convert.ToDouble(r["total"]),
                        estatus = (EstatusVentas)Enum.Parse(typeof(EstatusVentas), r["estatusRemision"].ToString()),
                        fechaCreacion = Convert.ToDateTime(r["fechaRemision"])
                    }
                }).FirstOrDefault();
        }
    }
}
