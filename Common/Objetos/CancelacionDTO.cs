/*
 * Whether a cancellation was authorised, and which user authorised it.
 */
namespace Common.Objetos
{
    public class CancelacionDTO
    {
        public bool autorizado { get; set; }
        public string usuarioAutoriza { get; set; }
    }
}
