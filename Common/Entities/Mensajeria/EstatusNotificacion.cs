/*
 * Its only member is PROCESO, which is also the default value.
 */
namespace Common.Entities.Mensajeria
{
    public enum EstatusNotificacion
    {
        PROCESO
    }
}
