/*
 * Parameters whose presence in UsuarioLoginCache.parametrosActivos switches them on.
 */
namespace Common.Enums
{
    public enum Parametros
    {
        FOLIO_ROJO_REMISIONES
    }
}
