/*
 * A sale ticket with its amount and status. estatus defaults to COTIZACION, the first
 * EstatusVentas member, and productosTicket starts as an empty list, never null.
 */
using System;
using System.Collections.Generic;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Ticket
    {
        public long idTicket { get; set; }
        public int identificador { get; set; }
        public int consecutivo { get; set; }
        public long idSucursal { get; set; }
        public double monto { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public List<ProductoTicket> productosTicket { get; set; } = new List<ProductoTicket>();
    }
}
