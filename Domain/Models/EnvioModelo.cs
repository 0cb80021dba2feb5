/*
 * Keeps shipments of delivery notes and each note's per-trip flow. The second constructor sets the
 * inherited tipoConexion, and obtenerEnvioPorConsecutivo hands that value to the ClienteModelo it
 * builds, so the customer is read with the same connection kind as the shipment. guardar writes
 * the envios row and the flujo_remision row in one transaction. obtenerEnvio never answers null;
 * it returns a placeholder instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.ValueObjects;
using MySqlConnector;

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
        /// Raises the print count of a shipment and marks its note printed; answers the rows changed
        /// (0 when the shipment is not of that note).
        /// </summary>
        public int actualizarNumeroImpresionEnvioRemision(long idEnvio, long idRemision)
        {
            // The JOIN plus the idRemision check means a shipment paired with another note changes
            // no row. The increment is done by the database in one statement, so two prints each
            // add one. The affected-row count is cast down to int.
            return (int)ejecutar(@"UPDATE envios e JOIN remisiones r ON r.idRemision = e.idRemision SET e.numeroImpresion = e.numeroImpresion + 1, r.impreso = 1
                                   WHERE e.idEnvio = @idEnvio AND e.idRemision = @idRemision", ("@idEnvio", idEnvio), ("@idRemision", idRemision));
        }

        /// <summary>
        /// Stores a shipment of a note and puts the note's flow for the shipment's trip on the
        /// shipment's status, in one transaction; answers the new idEnvio.
        /// </summary>
        public long guardar(Envio envio)
        {
            // There is no catch here: if either statement throws, the transaction is disposed
            // uncommitted, neither row is kept, and the exception reaches the caller.
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlTransaction transaccion = conexion.BeginTransaction())
            {
                // consecutivo is copied from the note rather than numbered here, and
                // obtenerEnvioPorConsecutivo later searches on it together with both branches.
                MySqlCommand cmd = comando(conexion, transaccion, @"INSERT INTO envios (idRemision, tipo, idSucursalOrigen, idSucursalDestino, numeroViaje, estatus, leyendaModoEnvio, comentarios, consecutivo, usuarioCreacion, fechaCreacion)
                                                                   VALUES (@idRemision, @tipo, @idSucursalOrigen, @idSucursalDestino, @numeroViaje, @estatus, @leyendaModoEnvio, @comentarios, @consecutivo, @usuarioCreacion, @fechaCreacion)",
                                           ("@idRemision", envio.remision.idRemision), ("@tipo", envio.tipo.ToString()), ("@idSucursalOrigen", envio.sucursalOrigen.idSucursal),
                                           ("@idSucursalDestino", envio.sucursalDestino.idSucursal), ("@numeroViaje", envio.numeroViaje), ("@estatus", envio.estatus.ToString()),
                                           ("@leyendaModoEnvio", envio.leyendaModoEnvio), ("@comentarios", envio.comentarios), ("@consecutivo", envio.remision.consecutivo),
                                           ("@usuarioCreacion", envio.usuarioCreacion), ("@fechaCreacion", envio.fechaCreacion));
                cmd.ExecuteNonQuery();
                // When the flow row clashes with an existing unique key, its estatus is
                // overwritten instead of the insert failing, so the latest shipment's status wins.
                comando(conexion, transaccion, @"INSERT INTO flujo_remision (idRemision, numeroViaje, estatus) VALUES (@idRemision, @numeroViaje, @estatus)
                                                 ON DUPLICATE KEY UPDATE estatus = @estatus",
                        ("@idRemision", envio.remision.idRemision), ("@numeroViaje", envio.numeroViaje), ("@estatus", envio.estatus.ToString())).ExecuteNonQuery();
                transaccion.Commit();
                // cmd still holds the id of the envios insert. The later flow insert ran on a
                // different command and does not change it.
                return cmd.LastInsertedId;
            }
        }

        /// <summary>
        /// The latest shipment of a note of the given type (NINGUNO: of any type); existe is false
        /// when the note has none.
        /// </summary>
        public EnvioDTO obtenerEnvio(long idRemision, TipoEnvio tipo)
        {
            // @tipo is compared with 'NINGUNO' inside SQL, so one query serves both cases: with
            // NINGUNO and shipments 3 and 7 of the note, 7 is returned. The fallback carries only
            // the inputs, with existe left at its default.
            return consultar("SELECT * FROM envios WHERE idRemision = @idRemision AND (@tipo = 'NINGUNO' OR tipo = @tipo) ORDER BY idEnvio DESC LIMIT 1",
                             ("@idRemision", idRemision), ("@tipo", tipo.ToString()))
                .AsEnumerable().Select(r => new EnvioDTO
                {
                    existe = true,
                    idEnvio = Convert.ToInt64(r["idEnvio"]),
                    idRemision = idRemision,
                    consecutivo = Convert.ToInt32(r["consecutivo"]),
                    numeroViaje = Convert.ToInt32(r["numeroViaje"]),
                    idSucursalOrigen = Convert.ToInt64(r["idSucursalOrigen"]),
                    idSucursalDestino = Convert.ToInt64(r["idSucursalDestino"]),
                    idSucursalVerificacion = Convert.ToInt64(r["idSucursalVerificacion"]),
                    leyendaModoEnvio = r["leyendaModoEnvio"].ToString(),
                    estatus = (FlujoPedido)Enum.Parse(typeof(FlujoPedido), r["estatus"].ToString()),
                    tipo = (TipoEnvio)Enum.Parse(typeof(TipoEnvio), r["tipo"].ToString())
                }).FirstOrDefault() ?? new EnvioDTO { idRemision = idRemision, tipo = tipo };
        }

        /// <summary>
        /// The shipment with that consecutivo from the origin branch to the destination branch, with
        /// its note (customer, branch, total, status); null when there is none.
        /// </summary>
        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO)
        {
            // The note's columns are aliased so they do not clash with the shipment's own
            // consecutivo, estatus and fechaCreacion. Both branches are copied from the request
            // rather than read, and the customer costs one more query. If several shipments match,
            // the first one returned is used.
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
