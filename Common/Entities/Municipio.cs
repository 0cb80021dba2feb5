/*
 * A municipality, known only by its description, used in DatosFiscales.
 */
namespace Common.Entities
{
    public class Municipio
    {
        public string descripcion { get; set; }
    }
}
