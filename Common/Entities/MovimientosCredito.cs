/*
 * One movement on a credit, with its amounts before, during and after the movement as doubles, so
 * sums of them can carry binary rounding. seleccionado and procesado are flags for each row.
 * origen defaults to NINGUNO. The movement can point to a note, a branch, a balance in favour and
 * a payment method id, and it records the reference and the creating user.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class MovimientosCredito
    {
        public bool seleccionado { get; set; }
        public long idMovimientoCredito { get; set; }
        public long idSaldoFavor { get; set; }
        public TipoMovimientoFinanciero tipo { get; set; }
        public OrigenMovimientoFinanciero origen { get; set; }
        public DateTime fechaOrigen { get; set; }
        public int folio { get; set; }
        public string comentarios { get; set; }
        public double montoInicial { get; set; }
        public double monto { get; set; }
        public double montoFinal { get; set; }
        public DateTime fechaCreacion { get; set; }
        public string usuarioCreacion { get; set; }
        public bool procesado { get; set; }
        public long idRemision { get; set; }
        public Sucursal sucursal { get; set; }
        public int idFormaPago { get; set; }
        public string referencia { get; set; }
    }
}
