/*
 * One line of Documento.productos: code, quantity and sale price.
 */
namespace Common.Entities
{
    public class ProductoVenta
    {
        public string codigoInterno { get; set; }
        public double cantidadVenta { get; set; }
        public double precioVenta { get; set; }
    }
}
