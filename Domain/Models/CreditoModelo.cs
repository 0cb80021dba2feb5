/*
 * Loads and saves a customer's credit account and its movements. buscarSaldoCliente reads the
 * creditos row, the customer through ClienteModelo and every movement, one query each. guardar
 * writes the credit header, the movements passed in, the processed flags and the payments on one
 * connection and transaction, so a database error keeps none of them. Because guardar inserts
 * every entry of movimientos as a new row, the credit handed to it should carry only movements not
 * yet stored; loaded ones would be written again.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;
using MySqlConnector;

namespace Domain.Models
{
    public class CreditoModelo : ModeloBase
    {
        /// <summary>
        /// The customer's credit with its movements (oldest first); null when the customer has none.
        /// A movement already procesado comes selected, so the screen locks it.
        /// </summary>
        public Credito buscarSaldoCliente(long idCliente)
        {
            // Only the first creditos row of the customer is used. With none, the method stops
            // before loading anything else.
            DataRow r = consultar("SELECT * FROM creditos WHERE idCliente = @idCliente", ("@idCliente", idCliente)).AsEnumerable().FirstOrDefault();
            if (r == null)
                return null;
            // The customer comes from a second query. fechaModificacion stays null for a credit
            // never modified, while the other columns are converted directly and would throw on
            // NULL.
            Credito credito = new Credito
            {
                idCredito = Convert.ToInt64(r["idCredito"]),
                cliente = new ClienteModelo().clientePorId(idCliente),
                creditoActual = Convert.ToDouble(r["creditoActual"]),
                creditoMaximo = Convert.ToDouble(r["creditoMaximo"]),
                fechaCreacion = Convert.ToDateTime(r["fechaCreacion"]),
                usuarioCreacion = r["usuarioCreacion"].ToString(),
                fechaModificacion = r["fechaModificacion"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r["fechaModificacion"]),
                usuarioModificacion = r["usuarioModificacion"].ToString()
            };
            // Ordering by idMovimientoCredito keeps insertion order, and seleccionado copies
            // procesado. Enum.Parse throws if a stored tipo or origen is not a known name.
            credito.movimientos = consultar("SELECT * FROM movimientos_credito WHERE idCredito = @idCredito ORDER BY idMovimientoCredito", ("@idCredito", credito.idCredito))
                .AsEnumerable().Select(m => new MovimientosCredito
                {
                    seleccionado = Convert.ToBoolean(m["procesado"]),
                    idMovimientoCredito = Convert.ToInt64(m["idMovimientoCredito"]),
                    tipo = (TipoMovimientoFinanciero)Enum.Parse(typeof(TipoMovimientoFinanciero), m["tipo"].ToString()),
                    origen = (OrigenMovimientoFinanciero)Enum.Parse(typeof(OrigenMovimientoFinanciero), m["origen"].ToString()),
                    fechaOrigen = Convert.ToDateTime(m["fechaOrigen"]),
                    folio = Convert.ToInt32(m["folio"]),
                    comentarios = m["comentarios"].ToString(),
                    montoInicial = Convert.ToDouble(m["montoInicial"]),
                    monto = Convert.ToDouble(m["monto"]),
                    montoFinal = Convert.ToDouble(m["montoFinal"]),
                    fechaCreacion = Convert.ToDateTime(m["fechaCreacion"]),
                    usuarioCreacion = m["usuarioCreacion"].ToString(),
                    procesado = Convert.ToBoolean(m["procesado"]),
                    idRemision = Convert.ToInt64(m["idRemision"]),
                    sucursal = new Sucursal { idSucursal = Convert.ToInt64(m["idSucursal"]) },
                    idFormaPago = Convert.ToInt32(m["idFormaPago"]),
                    referencia = m["referencia"].ToString()
                }).ToList();
            return credito;
        }

        /// <summary>
        /// In one transaction: creates the credit when it is new (or updates its balance), adds its new
        /// movements, marks creditosProcesar as procesado and stores the pagos. Answers the credit's
        /// id, or 0 when the save failed (nothing is kept then).
        /// </summary>
        public long guardar(Credito credito)
        {
            // Leaving these using blocks without Commit disposes the transaction uncommitted,
            // which discards every statement run on it.
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlTransaction transaccion = conexion.BeginTransaction())
            {
                try
                {
                    long idCredito = credito.idCredito;
                    // An idCredito of 0 marks a credit not yet stored, so a header row is
                    // inserted; any other id updates the existing row.
                    if (idCredito == 0)
                    {
                        MySqlCommand insertar = comando(conexion, transaccion, @"INSERT INTO creditos (idCliente, creditoActual, creditoMaximo, fechaCreacion, usuarioCreacion)
                                                         VALUES (@idCliente, @creditoActual, @creditoMaximo, @fechaCreacion, @usuarioCreacion)",
                            ("@idCliente", credito.cliente.idCliente), ("@creditoActual", credito.creditoActual), ("@creditoMaximo", credito.creditoMaximo),
                            ("@fechaCreacion", credito.fechaCreacion), ("@usuarioCreacion", credito.usuarioCreacion));
                        insertar.ExecuteNonQuery();
                        // LastInsertedId is read from the insert just executed and becomes the
                        // idCredito of every movement, flag update and check below.
                        idCredito = insertar.LastInsertedId;
                    }
                    else
                    {
                        // Only the balance and modification fields change here. creditoMaximo,
                        // written at creation, is not rewritten by this update.
                        comando(conexion, transaccion, @"UPDATE creditos SET creditoActual = @creditoActual, fechaModificacion = @fechaModificacion,
                                                         usuarioModificacion = @usuarioModificacion WHERE idCredito = @idCredito",
                            ("@creditoActual", credito.creditoActual), ("@fechaModificacion", credito.fechaModificacion),
                            ("@usuarioModificacion", credito.usuarioModificacion), ("@idCredito", idCredito)).ExecuteNonQuery();
                    }
                    // movimientos is iterated without a null check, unlike creditosProcesar and
                    // pagos, so it must be a list, possibly empty.
                    foreach (MovimientosCredito m in credito.movimientos)
                    {
                        // tipo and origen are stored by name so that buscarSaldoCliente can parse
                        // them back. m.sucursal must be set for its idSucursal to be read.
                        comando(conexion, transaccion, @"INSERT INTO movimientos_credito (idCredito, tipo, origen, fechaOrigen, idSucursal, folio, comentarios, montoInicial, monto,
                                                         montoFinal, idFormaPago, referencia, idRemision, procesado, fechaCreacion, usuarioCreacion)
                                                         VALUES (@idCredito, @tipo, @origen, @fechaOrigen, @idSucursal, @folio, @comentarios, @montoInicial, @monto,
                                                         @montoFinal, @idFormaPago, @referencia, @idRemision, @procesado, @fechaCreacion, @usuarioCreacion)",
                            ("@idCredito", idCredito), ("@tipo", m.tipo.ToString()), ("@origen", m.origen.ToString()), ("@fechaOrigen", m.fechaOrigen),
                            ("@idSucursal", m.sucursal.idSucursal), ("@folio", m.folio), ("@comentarios", m.comentarios), ("@montoInicial", m.montoInicial),
                            ("@monto", m.monto), ("@montoFinal", m.montoFinal), ("@idFormaPago", m.idFormaPago), ("@referencia", m.referencia),
                            ("@idRemision", m.idRemision), ("@procesado", m.procesado), ("@fechaCreacion", m.fechaCreacion), ("@usuarioCreacion", m.usuarioCreacion)).ExecuteNonQuery();
                    }
                    foreach (long idMovimiento in credito.creditosProcesar ?? Enumerable.Empty<long>())
                    {
                        // Requiring idCredito as well means an id from another credit changes
                        // nothing.
                        comando(conexion, transaccion, "UPDATE movimientos_credito SET procesado = 1 WHERE idMovimientoCredito = @idMovimiento AND idCredito = @idCredito",
                            ("@idMovimiento", idMovimiento), ("@idCredito", idCredito)).ExecuteNonQuery();
                    }
                    // The pagos table numbers its own rows.
                    foreach (Pago p in credito.pagos ?? Enumerable.Empty<Pago>())
                    {
                        // p.formaPago must not be null, and elemento and estatus are stored by
                        // their enum names.
                        comando(conexion, transaccion, @"INSERT INTO pagos (elemento, idElemento, idFormaPago, monto, fecha, fechaElemento, maquina, estatus, comision, cambio,
                                                         referencia, usuarioReportar, usuario, consecutivoElemento, idSucursalElemento)
                                                         VALUES (@elemento, @idElemento, @idFormaPago, @monto, @fecha, @fechaElemento, @maquina, @estatus, @comision, @cambio,
                                                         @referencia, @usuarioReportar, @usuario, @consecutivoElemento, @idSucursalElemento)",
                            ("@elemento", p.elemento.ToString()), ("@idElemento", p.idElemento), ("@idFormaPago", p.formaPago.idFormaPago), ("@monto", p.monto),
                            ("@fecha", p.fecha), ("@fechaElemento", p.fechaElemento), ("@maquina", p.maquina), ("@estatus", p.estatus.ToString()),
                            ("@comision", p.comision), ("@cambio", p.cambio), ("@referencia", p.referencia), ("@usuarioReportar", p.usuarioReportar),
                            ("@usuario", p.usuario), ("@consecutivoElemento", p.consecutivoElemento), ("@idSucursalElemento", p.idSucursalElemento)).ExecuteNonQuery();
                    }
                    // Commit runs only after every statement succeeded, so the header, movements,
                    // flags and payments are stored together.
                    transaccion.Commit();
                    return idCredito;
                }
                catch (MySqlException)
                {
                    // Only MySqlException is turned into 0. Any other exception, such as a null
                    // reference from missing data, leaves the work uncommitted and propagates to
                    // the caller.
                    return 0;
                }
            }
        }
    }
}
