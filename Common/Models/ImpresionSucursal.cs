/*
 * A branch's print header. Impresiones copies abreviatura, razonSocial, direccion and telefono
 * into the report's Encabezado, and a null instance leaves those columns null.
 */
namespace Common.Models
{
    public class ImpresionSucursal
    {
        public long idSucursal { get; set; }
        public string abreviatura { get; set; }
        public string razonSocial { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
    }
}
