/*
 * The delivery state of a note for one trip. estatus defaults to PENDIENTE, and fechaClienteLleva
 * stays null until it is set.
 */
using System;
using Common.Enums;

namespace Common.Entities
{
    public class FlujoRemision
    {
        public long idRemision { get; set; }
        public int numeroViaje { get; set; }
        public FlujoPedido estatus { get; set; }
        public DateTime? fechaClienteLleva { get; set; }
    }
}
