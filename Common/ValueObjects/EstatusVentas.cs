/*
 * The member names show as text on status labels and on printed notes.
 */
namespace Common.ValueObjects
{
    public enum EstatusVentas
    {
        COTIZACION, PENDIENTE, COBRADO, PAGADO, CANCELADO
    }
}
