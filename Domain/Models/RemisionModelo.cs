/*
 * Reads and writes notes (remisiones), which start as quotations and later get a number. A
 * quotation has consecutivo 0 and status COTIZACION, and guardarCotizacion gives it the branch's
 * next numeroCotizacion. convertir later gives it the branch's next consecutivo, status PENDIENTE
 * and a flujo_remision row for trip 0. buscar finds either kind for the logged-in branch and
 * assembles header, customer, lines and flow. Each multi-statement write uses its own connection
 * and transaction, and answers 0 without committing when the note has left COTIZACION.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.ValueObjects;
using MySqlConnector;

namespace Domain.Models
{
    public class RemisionModelo : ModeloBase
    {
        /// <summary>
        /// A note of the current branch by consecutivo (its flow for the DTO's trip), or a
        /// quotation by numeroCotizacion when that is given; with its customer, branch, type,
        /// lines and flow. Null when there is none.
        /// </summary>
        public Remision buscar(RemisionDTO remisionDTO)
        {
            // A positive numeroCotizacion takes precedence over consecutivo. The consecutivo query
            // also requires consecutivo > 0, so asking for 0 never lands on a quotation. Both
            // queries are limited to UsuarioLoginCache.sucursalActual, so notes of other branches
            // are not found.
            DataTable tabla = remisionDTO.numeroCotizacion > 0
                ? consultar(@"SELECT r.*, s.descripcion sucursal, t.descripcion tipo FROM remisiones r JOIN sucursales s ON s.idSucursal = r.idSucursal
                              LEFT JOIN tipos_remision t ON t.idTipo = r.idTipo WHERE r.numeroCotizacion = @numeroCotizacion AND r.idSucursal = @idSucursal",
                            ("@numeroCotizacion", remisionDTO.numeroCotizacion), ("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal))
                : consultar(@"SELECT r.*, s.descripcion sucursal, t.descripcion tipo FROM remisiones r JOIN sucursales s ON s.idSucursal = r.idSucursal
                              LEFT JOIN tipos_remision t ON t.idTipo = r.idTipo WHERE r.consecutivo = @consecutivo AND r.consecutivo > 0 AND r.idSucursal = @idSucursal",
                            ("@consecutivo", remisionDTO.consecutivo), ("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal));
            // When nothing matches, null is answered before the customer, lines or flow are
            // loaded.
            if (tabla.Rows.Count == 0)
                return null;

            DataRow r = tabla.Rows[0];
            // numeroViaje is copied from the DTO, not read from the row. tipoRemision is null when
            // idTipo is NULL, since the LEFT JOIN keeps such notes, and fechaPago is null while
            // unpaid. The customer comes from a separate ClienteModelo query. Enum.Parse throws on
            // estatus text it cannot parse.
            Remision remision = new Remision
            {
                idRemision = Convert.ToInt64(r["idRemision"]),
                consecutivo = Convert.ToInt32(r["consecutivo"]),
                numeroCotizacion = Convert.ToInt32(r["numeroCotizacion"]),
                numeroViaje = remisionDTO.numeroViaje,
                tipoRemision = r["idTipo"] == DBNull.Value ? null : new CatalogoTipoRemision { idTipo = Convert.ToInt32(r["idTipo"]), descripcion = r["tipo"].ToString() },
                cliente = new ClienteModelo().clientePorId(Convert.ToInt64(r["idCliente"])),
                direccion = r["direccion"].ToString(),
                entrecalles = r["entrecalles"].ToString(),
                referencias = r["referencias"].ToString(),
                sucursal = new Sucursal { idSucursal = Convert.ToInt64(r["idSucursal"]), descripcion = r["sucursal"].ToString() },
                total = Convert.ToDouble(r["total"]),
                estatus = (EstatusVentas)Enum.Parse(typeof(EstatusVentas), r["estatus"].ToString()),
                fechaCreacion = Convert.ToDateTime(r["fechaCreacion"]),
                usuarioCreacion = r["usuarioCreacion"].ToString(),
                numeroImpresion = Convert.ToInt32(r["numeroImpresion"]),
                impreso = Convert.ToBoolean(r["impreso"]),
                pagado = Convert.ToBoolean(r["pagado"]),
                fechaPago = r["fechaPago"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r["fechaPago"]),
                usuarioPago = r["usuarioPago"].ToString()
            };
            // Lines are ordered by agrupadorPagina and then idProductoRemision, so within each
            // group they come back in insertion order. guardarCotizacion inserts them in list
            // order.
            remision.productosRemision = consultar("SELECT * FROM productos_remision WHERE idRemision = @idRemision ORDER BY agrupadorPagina, idProductoRemision",
                                                   ("@idRemision", remision.idRemision))
                .AsEnumerable().Select(p => new ProductoRemision
                {
                    idProducto = Convert.ToInt64(p["idProducto"]),
                    codigoInterno = p["codigoInterno"].ToString(),
                    cantidad = Convert.ToDouble(p["cantidad"]),
                    descripcion = p["descripcion"].ToString(),
                    precio = Convert.ToDouble(p["precio"]),
                    iva = Convert.ToDouble(p["iva"]),
                    total = Convert.ToDouble(p["total"]),
                    productoReferencia = Convert.ToInt64(p["productoReferencia"]),
                    cantidadVenta = Convert.ToDouble(p["cantidadVenta"]),
                    consecutivoPromocion = Convert.ToInt32(p["consecutivoPromocion"]),
                    idIncidenciaCliente = Convert.ToInt64(p["idIncidenciaCliente"]),
                    agrupadorPagina = Convert.ToInt32(p["agrupadorPagina"])
                }).ToList();
            // The flow is looked up for the DTO's trip; it is null for a quotation or for a trip
            // with no flow row.
            remision.flujo = obtenerFlujoRemision(remision.idRemision, remisionDTO.numeroViaje);
            return remision;
        }

        /// <summary>
        /// The flow of a note on one trip; null when the note has none (a quotation).
        /// </summary>
        public FlujoRemision obtenerFlujoRemision(long idRemision, int numeroViaje)
        {
            // idRemision and numeroViaje are taken from the arguments rather than the row.
            // fechaClienteLleva stays null when the column is NULL, and Enum.Parse throws on
            // status text it cannot parse as FlujoPedido.
            return consultar("SELECT * FROM flujo_remision WHERE idRemision = @idRemision AND numeroViaje = @numeroViaje",
                             ("@idRemision", idRemision), ("@numeroViaje", numeroViaje))
                .AsEnumerable().Select(f => new FlujoRemision
                {
                    idRemision = idRemision,
                    numeroViaje = numeroViaje,
                    estatus = (FlujoPedido)Enum.Parse(typeof(FlujoPedido), f["estatus"].ToString()),
                    fechaClienteLleva = f["fechaClienteLleva"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(f["fechaClienteLleva"])
                }).FirstOrDefault();
        }

        public List<CatalogoTipoRemision> catalogoTiposRemision()
        {
            return consultar("SELECT idTipo, descripcion FROM tipos_remision ORDER BY idTipo").AsEnumerable()
                .Select(r => new CatalogoTipoRemision { idTipo = Convert.ToInt32(r["idTipo"]), descripcion = r["descripcion"].ToString() }).ToList();
        }

        /// <summary>
        /// Stores a new quotation of the branch (the next numeroCotizacion, consecutivo 0) or
        /// replaces the header and lines of the given one; answers its numeroCotizacion, or 0
        /// (and changes nothing) when the given one is no longer a quotation.
        /// </summary>
        public int guardarCotizacion(Remision remision)
        {
            // One connection and transaction cover numbering, header and lines. An early return or
            // an exception leaves it uncommitted, so disposal rolls everything back.
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlTransaction transaccion = conexion.BeginTransaction())
            {
                // This array is built before the branch below, so for a new quotation @idRemision
                // is still 0, which the INSERT does not use. tipoRemision, cliente and sucursal
                // must be set or this line throws.
                var encabezado = new (string, object)[] { ("@idTipo", remision.tipoRemision.idTipo), ("@idCliente", remision.cliente.idCliente),
                    ("@direccion", remision.direccion), ("@entrecalles", remision.entrecalles), ("@referencias", remision.referencias),
                    ("@total", remision.total), ("@idRemision", remision.idRemision), ("@idSucursal", remision.sucursal.idSucursal), ("@usuario", remision.usuarioCreacion) };
                // idRemision 0 marks a quotation never stored; any other value is treated as an
                // existing row to overwrite.
                if (remision.idRemision == 0)
                {
                    // Numbering is per branch and covers all of its rows, converted notes
                    // included. If the highest numeroCotizacion is 41, the new one is 42; a branch
                    // with no rows gets COALESCE(NULL, 0) + 1 = 1.
                    remision.numeroCotizacion = Convert.ToInt32(comando(conexion, transaccion, "SELECT COALESCE(MAX(numeroCotizacion), 0) + 1 FROM remisiones WHERE idSucursal = @idSucursal",
                                                                        ("@idSucursal", remision.sucursal.idSucursal)).ExecuteScalar());
                    // Append builds a new sequence with @numeroCotizacion added and leaves
                    // encabezado itself unchanged. consecutivo is fixed at 0, and fechaCreacion
                    // comes from the server's NOW().
                    MySqlCommand insertar = comando(conexion, transaccion, @"INSERT INTO remisiones (consecutivo, numeroCotizacion, idTipo, idCliente, direccion, entrecalles, referencias, idSucursal, total, estatus, fechaCreacion, usuarioCreacion)
                        VALUES (0, @numeroCotizacion, @idTipo, @idCliente, @direccion, @entrecalles, @referencias, @idSucursal, @total, 'COTIZACION', NOW(), @usuario)",
                        encabezado.Append(("@numeroCotizacion", remision.numeroCotizacion)).ToArray());
                    insertar.ExecuteNonQuery();
                    // The new id is written back into remision, so the line inserts below and the
                    // caller both see it.
                    remision.idRemision = insertar.LastInsertedId;
                }
                else
                {
                    // The estatus = 'COTIZACION' condition means a converted note matches no row,
                    // and zero affected rows answers 0 before commit, leaving the header and lines
                    // untouched. numeroCotizacion, branch and creation data keep their stored
                    // values.
                    if (comando(conexion, transaccion, @"UPDATE remisiones SET idTipo = @idTipo, idCliente = @idCliente, direccion = @direccion, entrecalles = @entrecalles,
                        referencias = @referencias, total = @total WHERE idRemision = @idRemision AND estatus = 'COTIZACION'", encabezado).ExecuteNonQuery() == 0)
                        return 0;
                    // Old lines are deleted so that the loop below writes the current list whole,
                    // replacing the old lines rather than merging with them.
                    comando(conexion, transaccion, "DELETE FROM productos_remision WHERE idRemision = @idRemision", ("@idRemision", remision.idRemision)).ExecuteNonQuery();
                }
                // One INSERT runs per line, in list order; an empty list leaves the quotation with
                // no lines. productoReferencia, consecutivoPromocion and idIncidenciaCliente are
                // not written here.
                foreach (ProductoRemision p in remision.productosRemision)
                    comando(conexion, transaccion, @"INSERT INTO productos_remision (idRemision, idProducto, codigoInterno, cantidad, descripcion, precio, iva, total, cantidadVenta, agrupadorPagina)
                        VALUES (@idRemision, @idProducto, @codigoInterno, @cantidad, @descripcion, @precio, @iva, @total, @cantidadVenta, @agrupadorPagina)",
                        ("@idRemision", remision.idRemision), ("@idProducto", p.idProducto), ("@codigoInterno", p.codigoInterno), ("@cantidad", p.cantidad),
                        ("@descripcion", p.descripcion), ("@precio", p.precio), ("@iva", p.iva), ("@total", p.total), ("@cantidadVenta", p.cantidadVenta),
                        ("@agrupadorPagina", p.agrupadorPagina)).ExecuteNonQuery();
                transaccion.Commit();
                // After an update, this is the numeroCotizacion the caller set on remision, not a
                // value read back from the row.
                return remision.numeroCotizacion;
            }
        }

        /// <summary>
        /// Turns a quotation into a note of the given type: the branch's next consecutivo, status
        /// PENDIENTE and its flow PENDIENTE. Answers the consecutivo, or 0 (and changes nothing)
        /// when the note is no longer a quotation.
        /// </summary>
        public int convertir(long idRemision, int idTipo)
        {
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlTransaction transaccion = conexion.BeginTransaction())
            {
                // The subquery finds the note's own branch, and the maximum covers every row
                // there, including quotations, which hold 0. For example, a highest consecutivo of
                // 17 gives 18. For an unknown idRemision the subquery is NULL, no row matches, and
                // the result is 1; the UPDATE then matches nothing and 0 is answered.
                int consecutivo = Convert.ToInt32(comando(conexion, transaccion, @"SELECT COALESCE(MAX(consecutivo), 0) + 1 FROM remisiones
                    WHERE idSucursal = (SELECT idSucursal FROM remisiones WHERE idRemision = @idRemision)", ("@idRemision", idRemision)).ExecuteScalar());
                // The COTIZACION guard turns a second conversion into a no-op answered with 0, and
                // the number computed above is dropped with the rollback.
                if (comando(conexion, transaccion, "UPDATE remisiones SET consecutivo = @consecutivo, idTipo = @idTipo, estatus = 'PENDIENTE' WHERE idRemision = @idRemision AND estatus = 'COTIZACION'",
                            ("@consecutivo", consecutivo), ("@idTipo", idTipo), ("@idRemision", idRemision)).ExecuteNonQuery() == 0)
                    return 0;
                // The flow row always belongs to trip 0 with status PENDIENTE. buscar finds it
                // only when asked for trip 0, and actualizarNumeroImpresion moves it to IMPRESO on
                // the first print.
                comando(conexion, transaccion, "INSERT INTO flujo_remision (idRemision, numeroViaje, estatus) VALUES (@idRemision, 0, 'PENDIENTE')",
                        ("@idRemision", idRemision)).ExecuteNonQuery();
                transaccion.Commit();
                return consecutivo;
            }
        }

        /// <summary>
        /// Raises the stored print count of a note and records the print (printer, the note's
        /// status, user, machine); on the first print, the note's pending flow moves to IMPRESO.
        /// </summary>
        public void actualizarNumeroImpresion(long idRemision, string nombreImpresora, EstatusVentas estatus)
        {
            // The three statements share one transaction, so the counter, the print record and the
            // flow change are committed together.
            using (var conexion = abrirConexion())
            using (var transaccion = conexion.BeginTransaction())
            {
                // Every call counts a print, not just the first, and sets impreso again.
                comando(conexion, transaccion, "UPDATE remisiones SET numeroImpresion = numeroImpresion + 1, impreso = 1 WHERE idRemision = @idRemision",
                        ("@idRemision", idRemision)).ExecuteNonQuery();
                // idRemision and numeroImpresion are copied from the row after the increment
                // above, so the first print is recorded as 1. The stored estatus is the caller's
                // argument, not the note's column. An unknown idRemision selects nothing, so no
                // record is written.
                comando(conexion, transaccion, @"INSERT INTO impresiones_remision (idRemision, numeroImpresion, impresora, estatus, usuario, maquina, fecha)
                                                 SELECT idRemision, numeroImpresion, @impresora, @estatus, @usuario, @maquina, NOW() FROM remisiones WHERE idRemision = @idRemision",
                        ("@idRemision", idRemision), ("@impresora", nombreImpresora), ("@estatus", estatus.ToString()),
                        ("@usuario", UsuarioLoginCache.username), ("@maquina", Environment.MachineName)).ExecuteNonQuery();
                // This applies only while the counter is exactly 1, so reprints never touch the
                // flow, and only flows still PENDIENTE change. Every trip of the note matches,
                // because numeroViaje is not part of the condition.
                comando(conexion, transaccion, @"UPDATE flujo_remision f JOIN remisiones r ON r.idRemision = f.idRemision SET f.estatus = 'IMPRESO'
                                                 WHERE f.idRemision = @idRemision AND r.numeroImpresion = 1 AND f.estatus = 'PENDIENTE'",
                        ("@idRemision", idRemision)).ExecuteNonQuery();
                transaccion.Commit();
            }
        }
    }
}
