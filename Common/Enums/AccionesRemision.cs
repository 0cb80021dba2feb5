/*
 * Tells IOpenerPrincipalRemision.setTabName what is happening to a note's tab.
 */
namespace Common.Enums
{
    public enum AccionesRemision
    {
        CERRAR, COTIZAR, BUSCAR_COTIZACION, BUSCAR_REMISION
    }
}
