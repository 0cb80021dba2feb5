// Stand-in for the Crystal Reports runtime's CrystalDecisions.CrystalReports.Engine: only what
// frmRemision uses, and no layout engine. A report lists its data set's rows as text lines, one
// page per distinct agrupadorPagina (the rows of tables without that column, the header, head
// every page). ExportToDisk writes those pages as a small PDF 1.4 in Helvetica; PrintToPrinter
// writes what it would print to a text file in <temp>/ventas-impresiones.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }

    public class ReportDocument
    {
        private DataSet dataSet = new DataSet();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        // Where PrintToPrinter leaves what it prints (the README names it).
        private static string carpetaImpresiones => Path.Combine(Path.GetTempPath(), "ventas-impresiones");

        public void SetDataSource(DataSet dataSet)
        {
            this.dataSet = dataSet;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            List<string> objetos = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", "", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            List<string> hojas = new List<string>();
            foreach (List<string> lineas in paginas())
            {
                string texto = "BT /F1 9 Tf 11 TL 40 760 Td " + string.Concat(lineas.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T* ")) + "ET";
                objetos.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", texto.Length, texto));
                objetos.Add(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", objetos.Count));
                hojas.Add(objetos.Count + " 0 R");
            }
            objetos[1] = string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", string.Join(" ", hojas), hojas.Count);

            // One byte per character (Latin-1, as WinAnsi for Spanish text), so offsets are string lengths.
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> posiciones = new List<int>();
            for (int i = 0; i < objetos.Count; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(string.Format("{0} 0 obj\n{1}\nendobj\n", i + 1, objetos[i]));
            }
            int xref = pdf.Length;
            pdf.Append(string.Format("xref\n0 {0}\n0000000000 65535 f \n", objetos.Count + 1));
            foreach (int posicion in posiciones)
                pdf.Append(posicion.ToString("D10") + " 00000 n \n");
            pdf.Append(string.Format("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objetos.Count + 1, xref));
            // Mono's file streams read a Windows path's backslashes as separators, where its
            // Directory.CreateDirectory did not: make the folder the stream will write into.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName.Replace('\\', '/'))));
            File.WriteAllBytes(fileName, Encoding.GetEncoding(28591).GetBytes(pdf.ToString()));
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<string> lineas = new List<string>
            {
                "Impresora: " + PrintOptions.PrinterName,
                "Copias: " + nCopies + (collated ? " (intercaladas)" : ""),
                string.Format("Páginas: {0} a {1}", startPageN, endPageN)
            };
            List<List<string>> paginas = this.paginas();
            for (int pagina = startPageN; pagina <= endPageN && pagina <= paginas.Count; pagina++)
                lineas.AddRange(paginas[pagina - 1]);

            Directory.CreateDirectory(carpetaImpresiones);
            File.WriteAllLines(Path.Combine(carpetaImpresiones, string.Format("{0:yyyyMMdd_HHmmss_fffffff}_{1}_{2}-{3}.txt", DateTime.Now, PrintOptions.PrinterName, startPageN, endPageN)), lineas);
        }

        private List<List<string>> paginas()
        {
            List<string> encabezado = new List<string>();
            SortedDictionary<int, List<string>> grupos = new SortedDictionary<int, List<string>>();
            foreach (DataTable tabla in dataSet.Tables)
                foreach (DataRow fila in tabla.Rows)
                {
                    if (!tabla.Columns.Contains("agrupadorPagina"))
                    {
                        encabezado.AddRange(tabla.Columns.Cast<DataColumn>().Where(c => fila[c].ToString() != "").Select(c => c.ColumnName + ": " + fila[c]));
                        continue;
                    }
                    int grupo = Convert.ToInt32(fila["agrupadorPagina"]);
                    if (!grupos.ContainsKey(grupo))
                        grupos[grupo] = new List<string>();
                    grupos[grupo].Add(string.Join("  ", fila.ItemArray));
                }
            return grupos.Count == 0 ? new List<List<string>> { encabezado } : grupos.Values.Select(g => encabezado.Concat(g).ToList()).ToList();
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}
