// Stand-in for the Crystal Reports runtime's CrystalDecisions.Shared: only what frmRemision uses.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>Margins of the printed page, in the units the caller gives.</summary>
    public class PageMargins
    {
        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }

        public int leftMargin { get; }
        public int topMargin { get; }
        public int rightMargin { get; }
        public int bottomMargin { get; }
    }

    /// <summary>Layout options of a print; the stand-in lays nothing out, so it has none.</summary>
    public class PrintLayoutSettings
    {
    }
}
