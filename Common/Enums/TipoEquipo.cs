/*
 * Values start at 1, so default(TipoEquipo), which is 0, names no member.
 */
namespace Common.Enums
{
    public enum TipoEquipo
    {
        VENTA = 1, PAGOS = 2
    }
}
