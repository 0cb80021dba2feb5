/*
 * An interface with no members; any form can implement it without adding anything.
 */
namespace Common.Interfaces
{
    public interface IOpenerImagenes
    {
    }
}
