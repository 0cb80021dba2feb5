/*
 * Explicit values, so casting a member to int gives the copy count.
 */
namespace Common.Enums
{
    public enum NumeroCopias
    {
        UNO = 1, DOS = 2
    }
}
