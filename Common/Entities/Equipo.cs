/*
 * A machine name with its equipment type, cached in UsuarioLoginCache.tipoEquipo.
 */
using Common.Catalogs;

namespace Common.Entities
{
    public class Equipo
    {
        public string maquina { get; set; }
        public CatalogoTipoEquipo tipoEquipo { get; set; }
    }
}
