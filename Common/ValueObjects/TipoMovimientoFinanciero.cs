/*
 * Two movement kinds, stored by name and read back with Enum.Parse.
 */
namespace Common.ValueObjects
{
    public enum TipoMovimientoFinanciero
    {
        CARGO, ABONO
    }
}
