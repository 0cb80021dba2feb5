/*
 * Writes and reads the payments of notes. guardar inserts a pagos row and flags the paid note,
 * both inside one transaction on one connection. pagosElemento lists a note's payments together
 * with the names of their payment methods.
 */
using System.Data;
using Common.Entities;
using MySqlConnector;

namespace Domain.Models
{
    public class PagoModelo : ModeloBase
    {
        /// <summary>
        /// Stores the payment of a note and marks the note PAGADO (date and user of the payment,
        /// paying branch), in one transaction; answers the new idPago.
        /// </summary>
        public long guardar(Pago pago, long idSucursalPago)
        {
            // Both statements share this connection and transaction; if either throws, Commit is
            // never reached and disposing the transaction undoes the insert as well.
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlTransaction transaccion = conexion.BeginTransaction())
            {
                // The enum fields elemento and estatus travel as their names. The command is kept
                // in cmd so its LastInsertedId can be answered after the update.
                MySqlCommand cmd = comando(conexion, transaccion, @"INSERT INTO pagos (elemento, idElemento, idFormaPago, monto, fecha, fechaElemento, maquina, estatus, comision, cambio, referencia, usuarioReportar, usuario, consecutivoElemento, idSucursalElemento)
                                                                   VALUES (@elemento, @idElemento, @idFormaPago, @monto, @fecha, @fechaElemento, @maquina, @estatus, @comision, @cambio, @referencia, @usuarioReportar, @usuario, @consecutivoElemento, @idSucursalElemento)",
                                           ("@elemento", pago.elemento.ToString()), ("@idElemento", pago.idElemento), ("@idFormaPago", pago.formaPago.idFormaPago), ("@monto", pago.monto),
                                           ("@fecha", pago.fecha), ("@fechaElemento", pago.fechaElemento), ("@maquina", pago.maquina), ("@estatus", pago.estatus.ToString()),
                                           ("@comision", pago.comision), ("@cambio", pago.cambio), ("@referencia", pago.referencia), ("@usuarioReportar", pago.usuarioReportar),
                                           ("@usuario", pago.usuario), ("@consecutivoElemento", pago.consecutivoElemento), ("@idSucursalElemento", pago.idSucursalElemento));
                cmd.ExecuteNonQuery();
                // pago.idElemento is used as the note's idRemision here, and the note's fechaPago
                // and usuarioPago reuse the payment's own date and user.
                comando(conexion, transaccion, @"UPDATE remisiones SET estatus = 'PAGADO', pagado = 1, fechaPago = @fecha, usuarioPago = @usuario, idSucursalPago = @idSucursalPago
                                                 WHERE idRemision = @idRemision",
                        ("@fecha", pago.fecha), ("@usuario", pago.usuario), ("@idSucursalPago", idSucursalPago), ("@idRemision", pago.idElemento)).ExecuteNonQuery();
                transaccion.Commit();
                // This is read from the insert command, not the update, so it is the new idPago.
                return cmd.LastInsertedId;
            }
        }

        /// <summary>
        /// The payments of a note, oldest first, with the name of their payment method.
        /// </summary>
        public DataTable pagosElemento(long idRemision)
        {
            // The inner join leaves out payments whose idFormaPago has no catalogue row; ordering
            // by idPago gives insertion order.
            return consultar(@"SELECT p.fecha, f.descripcion formaPago, p.monto, p.cambio, p.referencia, p.usuario, p.maquina FROM pagos p
                               JOIN formas_pago f ON f.idFormaPago = p.idFormaPago WHERE p.elemento = 'REMISION' AND p.idElemento = @idRemision ORDER BY p.idPago",
                             ("@idRemision", idRemision));
        }
    }
}
