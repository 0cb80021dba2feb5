/*
 * Generado is the default value, because it is the first member.
 */
namespace Common.ValueObjects
{
    public enum EstatusCfdi
    {
        Generado, Cancelado
    }
}
