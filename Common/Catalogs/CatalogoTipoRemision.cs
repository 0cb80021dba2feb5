/*
 * An id and description row for a note type, held by Remision.tipoRemision.
 */
namespace Common.Catalogs
{
    public class CatalogoTipoRemision
    {
        public int idTipo { get; set; }
        public string descripcion { get; set; }
    }
}
