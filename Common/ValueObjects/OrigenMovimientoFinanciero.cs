/*
 * The origin of a credit movement; NINGUNO is the default value.
 */
namespace Common.ValueObjects
{
    public enum OrigenMovimientoFinanciero
    {
        NINGUNO, TICKET, REMISION, OTRO
    }
}
