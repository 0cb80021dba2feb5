/*
 * A ticket line whose fields match those of ProductoRemision, except that it has no
 * idIncidenciaCliente and no agrupadorPagina.
 */
namespace Common.Entities
{
    public class ProductoTicket
    {
        public long idProducto { get; set; }
        public string codigoInterno { get; set; }
        public double cantidad { get; set; }
        public string descripcion { get; set; }
        public double precio { get; set; }
        public double iva { get; set; }
        public double total { get; set; }
        public long productoReferencia { get; set; }
        public double cantidadVenta { get; set; }
        public int consecutivoPromocion { get; set; }
    }
}
