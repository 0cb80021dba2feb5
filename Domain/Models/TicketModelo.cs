/*
 * Loads a ticket and its lines with two queries. The header is matched on identificador,
 * consecutivo and idSucursal taken from the given ticket, and the idTicket found there then
 * selects the lines.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;
using Common.ValueObjects;

namespace Domain.Models
{
    public class TicketModelo : ModeloBase
    {
        /// <summary>
        /// A ticket by its day (identificador yyMMdd), consecutivo and branch, with its lines;
        /// null when there is none.
        /// </summary>
        public Ticket buscarTicket(Ticket ticket)
        {
            // Only the three key fields of the argument are read. A new Ticket is built from the
            // row, and if several rows match, FirstOrDefault keeps the first one the database
            // returns.
            Ticket encontrado = consultar(@"SELECT * FROM tickets WHERE identificador = @identificador AND consecutivo = @consecutivo AND idSucursal = @idSucursal",
                                          ("@identificador", ticket.identificador), ("@consecutivo", ticket.consecutivo), ("@idSucursal", ticket.idSucursal))
                .AsEnumerable().Select(r => new Ticket
                {
                    idTicket = Convert.ToInt64(r["idTicket"]),
                    identificador = Convert.ToInt32(r["identificador"]),
                    consecutivo = Convert.ToInt32(r["consecutivo"]),
                    idSucursal = Convert.ToInt64(r["idSucursal"]),
                    monto = Convert.ToDouble(r["monto"]),
                    estatus = (EstatusVentas)Enum.Parse(typeof(EstatusVentas), r["estatus"].ToString()),
                    fechaCreacion = Convert.ToDateTime(r["fechaCreacion"])
                }).FirstOrDefault();
            // When no header is found, the lines query is never run.
            if (encontrado == null)
                return null;

            // With no ORDER BY, lines come back in whatever order the database yields. Every
            // numeric column must be non-NULL, because the Convert calls throw on DBNull.
            encontrado.productosTicket = consultar("SELECT * FROM productos_ticket WHERE idTicket = @idTicket", ("@idTicket", encontrado.idTicket))
                .AsEnumerable().Select(p => new ProductoTicket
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
                    consecutivoPromocion = Convert.ToInt32(p["consecutivoPromocion"])
                }).ToList();
            // The answer is the newly built object, so the ticket passed in is left unchanged and
            // holds no lines.
            return encontrado;
        }
    }
}
