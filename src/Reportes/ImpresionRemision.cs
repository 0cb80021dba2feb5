namespace Presentation.Reportes
{
    /// <summary>
    /// The typed delivery-note report (tables Encabezado and Productos of
    /// Common.Services.Impresiones.informacionRemision, one page per agrupadorPagina). Its layout
    /// is the Crystal Reports stand-in's plain listing.
    /// </summary>
    public class ImpresionRemision : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
    }
}
