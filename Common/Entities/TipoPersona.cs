/*
 * Wraps the person type as one string.
 */
namespace Common.Entities
{
    public class TipoPersona
    {
        public string tipoPersona { get; set; }
    }
}
