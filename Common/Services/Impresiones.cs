using System.Data;
using System.Linq;
using Common.Entities;
using Common.Models;

namespace Common.Services
{
    public static class Impresiones
    {
        /// <summary>
        /// The data of a delivery note's report: table Encabezado (the branch's print data, the
        /// note or quotation number, type, customer, address, status, shipping legend) and table
        /// Productos (the lines with their page group; amounts 0 when montosCeros). Null when the
        /// note has no lines.
        /// </summary>
        public static DataSet informacionRemision(Remision remision, string tipoRemision, string cliente, string direccion, string entrecalles, string referencias,
                                                  bool vieneDeEnvio, string leyendaModoEnvio, bool montosCeros, Envio envio, ImpresionSucursal impresionSucursal)
        {
            if (remision.productosRemision == null || remision.productosRemision.Count == 0)
                return null;

            DataSet dataSet = new DataSet("ImpresionRemision");
            DataTable encabezado = dataSet.Tables.Add("Encabezado");
            foreach (string columna in new[] { "abreviatura", "razonSocial", "direccionSucursal", "telefono", "folio", "tipo", "cliente", "direccion", "entrecalles", "referencias", "estatus", "leyendaModoEnvio", "envio", "fecha", "usuario" })
                encabezado.Columns.Add(columna);
            encabezado.Columns.Add("total", typeof(double));
            encabezado.Rows.Add(impresionSucursal?.abreviatura, impresionSucursal?.razonSocial, impresionSucursal?.direccion, impresionSucursal?.telefono,
                                // A quotation has no consecutivo yet: it shows its quotation number.
                                remision.consecutivo > 0 ? remision.consecutivo.ToString("000000") : "COTIZACIÓN " + remision.numeroCotizacion.ToString("00000"),
                                tipoRemision, cliente, direccion, entrecalles, referencias, remision.estatus.ToString(), leyendaModoEnvio,
                                vieneDeEnvio && envio != null ? envio.tipo + " " + envio.sucursalOrigen?.descripcion + " - " + envio.sucursalDestino?.descripcion : "",
                                remision.fechaCreacion.ToString("dd/MM/yyyy HH:mm"), remision.usuarioCreacion, montosCeros ? 0 : remision.total);

            DataTable productos = dataSet.Tables.Add("Productos");
            foreach (string columna in new[] { "codigoInterno", "cantidad", "descripcion", "precio", "iva", "total", "agrupadorPagina" })
                productos.Columns.Add(columna, columna == "codigoInterno" || columna == "descripcion" ? typeof(string) : columna == "agrupadorPagina" ? typeof(int) : typeof(double));
            foreach (ProductoRemision p in remision.productosRemision.OrderBy(p => p.agrupadorPagina))
                productos.Rows.Add(p.codigoInterno, p.cantidad, p.descripcion, montosCeros ? 0 : p.precio, montosCeros ? 0 : p.iva, montosCeros ? 0 : p.total, p.agrupadorPagina);
            return dataSet;
        }
    }
}
