/*
 * A customer's credit, with the current and maximum amounts as doubles. fechaModificacion is null
 * until the credit is changed. The movimientos, creditosProcesar and pagos lists are not
 * initialised, so each stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Common.Entities
{
    public class Credito
    {
        public long idCredito { get; set; }
        public Cliente cliente { get; set; }
        public double creditoActual { get; set; }
        public double creditoMaximo { get; set; }
        public DateTime fechaCreacion { get; set; }
        public string usuarioCreacion { get; set; }
        public DateTime? fechaModificacion { get; set; }
        public string usuarioModificacion { get; set; }
        public List<MovimientosCredito> movimientos { get; set; }
        public List<long> creditosProcesar { get; set; }
        public List<Pago> pagos { get; set; }
    }
}
