// Stands in for the accounting program's SDK (a Windows DLL that drives the accounting program,
// not available here): it opens a company folder, records a document under the next folio of its
// serie (a counter file per serie in the company folder), stamps it with a new UUID and writes
// <company>/XML_SDK/<serie><folio>.xml (the document's data) and .pdf (a one-page summary).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace SdkContable
{
    public class MovimientoSdk
    {
        public string codigoProducto { get; set; }
        public double unidades { get; set; }
        public double precio { get; set; }
    }

    public class DocumentoSdk
    {
        public string concepto { get; set; }
        public string serie { get; set; }
        public int folio { get; set; }
        public string uuid { get; set; }
        public string rfc { get; set; }
        public string razonSocial { get; set; }
        public string codigoPostal { get; set; }
        public string regimenFiscal { get; set; }
        public string usoCfdi { get; set; }
        public string formaPago { get; set; }
        public string metodoPago { get; set; }
        public int moneda { get; set; }
        public List<MovimientoSdk> movimientos { get; set; } = new List<MovimientoSdk>();
    }

    public class Sdk
    {
        private readonly string rutaEmpresa;

        public Sdk(string rutaEmpresa)
        {
            if (!Directory.Exists(rutaEmpresa))
                throw new DirectoryNotFoundException("No existe la empresa " + rutaEmpresa);
            this.rutaEmpresa = rutaEmpresa;
        }

        /// <summary>Records the document under the next folio of its serie and answers the folio.</summary>
        public int registrar(DocumentoSdk documento)
        {
            if (documento.movimientos.Count == 0)
                throw new InvalidOperationException("El documento no tiene movimientos.");
            string contador = Path.Combine(rutaEmpresa, "folios_" + documento.serie + ".txt");
            documento.folio = (File.Exists(contador) ? int.Parse(File.ReadAllText(contador).Trim()) : 0) + 1;
            File.WriteAllText(contador, documento.folio.ToString());
            return documento.folio;
        }

        public string timbrar(DocumentoSdk documento)
        {
            if (string.IsNullOrWhiteSpace(documento.rfc) || documento.rfc.Trim().Length < 12)
                throw new InvalidOperationException("RFC del receptor no válido: " + documento.rfc);
            return documento.uuid = Guid.NewGuid().ToString().ToUpper();
        }

        public void generarFormatos(DocumentoSdk documento)
        {
            string ruta = Path.Combine(rutaEmpresa, "XML_SDK", documento.serie + documento.folio);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
            using (StreamWriter xml = new StreamWriter(ruta + ".xml"))
                new XmlSerializer(typeof(DocumentoSdk)).Serialize(xml, documento);
            var lineas = new List<string> { "CFDI " + documento.serie + documento.folio + "  UUID " + documento.uuid,
                                            "Receptor: " + documento.rfc + " " + documento.razonSocial + " CP " + documento.codigoPostal };
            lineas.AddRange(documento.movimientos.Select(m => string.Format("{0}  {1} x {2:N2} = {3:N2}", m.codigoProducto, m.unidades, m.precio, m.unidades * m.precio)));
            lineas.Add(string.Format("Subtotal: {0:N2}", documento.movimientos.Sum(m => m.unidades * m.precio)));
            File.WriteAllBytes(ruta + ".pdf", pdf(lineas));
        }

        // A one-page PDF with the lines in Helvetica.
        private static byte[] pdf(List<string> lineas)
        {
            string texto = "BT /F1 11 Tf 50 800 Td 14 TL " + string.Join(" ", lineas.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '")) + " ET";
            string[] objetos = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                                 "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                                 "<< /Length " + Encoding.GetEncoding(28591).GetByteCount(texto) + " >>\nstream\n" + texto + "\nendstream",
                                 "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var posiciones = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            posiciones.ForEach(p => pdf.Append(p.ToString("0000000000")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objetos.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }
    }
}
