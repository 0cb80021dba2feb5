/*
 * A note's consecutive number, trip number and quotation number, without the rest of the note.
 */
namespace Common.Objetos
{
    public class RemisionDTO
    {
        public int consecutivo { get; set; }
        public int numeroViaje { get; set; }
        public int numeroCotizacion { get; set; }
    }
}
