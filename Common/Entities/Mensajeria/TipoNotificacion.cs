/*
 * Its only member is ALERTA, which is also the default value.
 */
namespace Common.Entities.Mensajeria
{
    public enum TipoNotificacion
    {
        ALERTA
    }
}
