using Common.Enums;

namespace Common.EntryPoint
{
    /// <summary>
    /// The main window that hosts delivery notes in tabs; a note renames or closes its tab.
    /// </summary>
    public interface IOpenerPrincipalRemision
    {
        void setTabName(string tag, AccionesRemision accion, string texto);
    }
}
