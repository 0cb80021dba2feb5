/*
 * A country, known only by its description, used in DatosFiscales.
 */
namespace Common.Entities
{
    public class Pais
    {
        public string descripcion { get; set; }
    }
}
