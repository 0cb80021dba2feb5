/*
 * A state, known only by its description, used in DatosFiscales.
 */
namespace Common.Entities
{
    public class Estado
    {
        public string descripcion { get; set; }
    }
}
