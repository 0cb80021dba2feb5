/*
 * Its only member is NORMAL, so every new Pago starts as NORMAL.
 */
namespace Common.ValueObjects
{
    public enum EstatusPago
    {
        NORMAL
    }
}
