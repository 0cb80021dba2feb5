/*
 * Checks how delivery notes are printed. It covers the DataSet built by
 * Impresiones.informacionRemision, the print counter and its effect on the order flow, the saving
 * of red folios, exporting the report to PDF, printing a page range to a named printer, and
 * printer validation. informacion loads the admin session and the note, then builds the data with
 * a fixed type and client. The PDF test runs pdftotext and splits its output into pages on form
 * feed characters. The print test reads back the newest text file written to the temporary
 * ventas-impresiones folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Enums;
using Common.Objetos;
using Common.Services;
using Common.ValueObjects;
using CrystalDecisions.Shared;
using Domain.Models;
using Presentation.Reportes;
using Xunit;

namespace tests
{
    [Collection("pantalla")]
    public class ImpresionTests
    {
        /// <summary>
        /// montosCeros asks for the data with every amount set to zero while keeping each line.
        /// </summary>
        private static DataSet informacion(int consecutivo, bool montosCeros)
        {
            new UsuarioModelo().cargarSesion("admin");
            Remision remision = new RemisionModelo().buscar(new RemisionDTO { consecutivo = consecutivo });
            return Impresiones.informacionRemision(remision, "CREDITO", "JUAN PEREZ LOPEZ", remision.direccion, remision.entrecalles, remision.referencias,
                                                   false, "", montosCeros, null, UsuarioLoginCache.impresionSucursal);
        }

        [Fact]
        public void informacion_de_la_remision_con_encabezado_lineas_por_pagina_y_montos_ceros()
        {
            DataSet dataSet = informacion(1001, false);
            DataRow encabezado = dataSet.Tables["Encabezado"].Rows[0];
            Assert.Equal(new object[] { "MTZ", "001001", "CREDITO", "JUAN PEREZ LOPEZ", "HIDALGO 12, CENTRO", "PENDIENTE", 1450.0 },
                         new[] { "abreviatura", "folio", "tipo", "cliente", "direccion", "estatus", "total" }.Select(c => encabezado[c]));
            DataRow[] lineas = dataSet.Tables["Productos"].Select();
            // agrupadorPagina puts the first two lines on page 1 and the third on page 2, which
            // the PDF and print checks rely on.
            Assert.Equal(new[] { 1, 1, 2 }, lineas.Select(l => (int)l["agrupadorPagina"]));
            // The line totals add up to the header total: 1160 + 145 + 145 = 1450.
            Assert.Equal(new[] { 1160.0, 145.0, 145.0 }, lineas.Select(l => (double)l["total"]));

            dataSet = informacion(1001, true);
            Assert.Equal(0.0, dataSet.Tables["Encabezado"].Rows[0]["total"]);
            Assert.All(dataSet.Tables["Productos"].Select(), l => Assert.Equal(new object[] { 0.0, 0.0, 0.0 }, new[] { l["precio"], l["iva"], l["total"] }));
            Assert.Equal(3, dataSet.Tables["Productos"].Rows.Count);

            // A note with no data gives null and no DataSet.
            Assert.Null(Impresiones.informacionRemision(new Remision(), "", "", "", "", "", false, "", false, null, UsuarioLoginCache.impresionSucursal));
        }

        [Fact]
        public void la_primera_impresion_mueve_el_flujo_a_impreso_y_una_reimpresion_no()
        {
            new UsuarioModelo().cargarSesion("admin");
            RemisionModelo modelo = new RemisionModelo();
            // Prints notes 20 and 21 once each. Note 1020 reaches count 1 and its flow becomes
            // IMPRESO, while 1021 reaches count 2 and its flow stays EN_PROCESO, so a reprint does
            // not move the flow.
            modelo.actualizarNumeroImpresion(20, "Remisiones", EstatusVentas.PENDIENTE);
            modelo.actualizarNumeroImpresion(21, "Remisiones", EstatusVentas.PENDIENTE);

            Remision primera = modelo.buscar(new RemisionDTO { consecutivo = 1020 });
            Remision reimpresa = modelo.buscar(new RemisionDTO { consecutivo = 1021 });
            Assert.Equal((1, true, FlujoPedido.IMPRESO), (primera.numeroImpresion, primera.impreso, primera.flujo.estatus));
            Assert.Equal((2, FlujoPedido.EN_PROCESO), (reimpresa.numeroImpresion, reimpresa.flujo.estatus));
        }

        [Fact]
        public void el_folio_rojo_se_guarda_una_sola_vez()
        {
            FolioRojoModelo modelo = new FolioRojoModelo();
            FolioRojo folioRojo = new FolioRojo { idElemento = 20, elemento = Elemento.REMISION, numeroFolios = 2, consecutivoElemento = 1020, abreviaturaSucursal = "MTZ", usuarioCreacion = "admin", fechaCreacion = DateTime.Now };
            // validarFolioRojo returns 0 before the save, and afterwards the numeroFolios that was
            // saved. A second guardar for the same element returns 0, and the lookup also depends
            // on the element type, so ENVIO stays at 0.
            Assert.Equal(0, modelo.validarFolioRojo(20, Elemento.REMISION));
            Assert.True(modelo.guardar(folioRojo) > 0);
            Assert.Equal(0, modelo.guardar(folioRojo));
            Assert.Equal(2, modelo.validarFolioRojo(20, Elemento.REMISION));
            Assert.Equal(0, modelo.validarFolioRojo(20, Elemento.ENVIO));
        }

        [Fact]
        public void el_reporte_exporta_un_pdf_e_imprime_una_pagina_por_grupo()
        {
            ImpresionRemision reporte = new ImpresionRemision();
            reporte.SetDataSource(informacion(1001, false));
            string pdf = Path.Combine(Path.GetTempPath(), "ImpresionTests_1001.pdf");
            reporte.ExportToDisk(ExportFormatType.PortableDocFormat, pdf);
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Reads all output before WaitForExit, so the child process can't block on a full
            // pipe.
            string[] paginas = pdftotext.StandardOutput.ReadToEnd().Split('\f');
            pdftotext.WaitForExit();
            Assert.Equal(0, pdftotext.ExitCode);
            // The second page also carries the header text but not the first page's products.
            Assert.Contains("cliente: JUAN PEREZ LOPEZ", paginas[1]);
            Assert.Contains("CEMENTO GRIS 50 KG", paginas[0]);
            Assert.DoesNotContain("CEMENTO", paginas[1]);

            reporte.PrintOptions.PrinterName = "Remisiones";
            // Prints 2 collated copies of page 2 only. The output file name ends with the printer
            // name and the page range.
            reporte.PrintToPrinter(2, true, 2, 2);
            // Takes the newest matching file, since earlier runs can leave older files in that
            // folder.
            string impreso = File.ReadAllText(new DirectoryInfo(Path.Combine(Path.GetTempPath(), "ventas-impresiones")).GetFiles("*_Remisiones_2-2.txt").OrderBy(f => f.LastWriteTime).Last().FullName);
            Assert.Contains("Copias: 2", impreso);
            Assert.Contains("BLOCK 15X20X40", impreso);
            Assert.DoesNotContain("CEMENTO", impreso);
        }

        [Fact]
        public void la_impresora_se_valida_y_una_que_no_existe_avisa()
        {
            Assert.True(Common.Utils.Utils.validarEstatusImpresora("Remisiones"));
            List<string> mensajes = new List<string>();
            // Scheduled before the call, because validation of a missing printer shows a modal
            // message and then returns false.
            Pantalla.responderMensaje(DialogResult.OK, mensajes);
            Assert.False(Common.Utils.Utils.validarEstatusImpresora("NoExiste"));
            Assert.Equal(new[] { "La impresora [NoExiste] no está instalada. Favor de validar." }, mensajes);
        }
    }
}
