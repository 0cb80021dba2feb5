/*
 * A person's name in three parts, with a type that wraps a string.
 */
namespace Common.Entities
{
    public class Persona
    {
        public TipoPersona tipoPersona { get; set; }
        public string nombre { get; set; }
        public string apellidoPaterno { get; set; }
        public string apellidoMaterno { get; set; }
    }
}
