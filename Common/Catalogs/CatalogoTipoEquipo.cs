/*
 * An id and description row for an equipment type, held by Equipo.tipoEquipo.
 */
namespace Common.Catalogs
{
    public class CatalogoTipoEquipo
    {
        public int idTipo { get; set; }
        public string descripcion { get; set; }
    }
}
