/*
 * A payment made on an element, identified by Elemento, idElemento, its consecutive number and its
 * branch id, with the element's date. It records the payment method, the amount, the commission
 * and the change as doubles, together with the reference, machine and users. estatus defaults to
 * NORMAL, the only EstatusPago member. Unlike the other ids, idPago is an int.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Pago
    {
        public int idPago { get; set; }
        public Elemento elemento { get; set; }
        public long idElemento { get; set; }
        public FormaPago formaPago { get; set; }
        public double monto { get; set; }
        public DateTime fecha { get; set; }
        public DateTime fechaElemento { get; set; }
        public string maquina { get; set; }
        public EstatusPago estatus { get; set; }
        public double comision { get; set; }
        public double cambio { get; set; }
        public string referencia { get; set; }
        public string usuarioReportar { get; set; }
        public string usuario { get; set; }
        public int consecutivoElemento { get; set; }
        public long idSucursalElemento { get; set; }
    }
}
