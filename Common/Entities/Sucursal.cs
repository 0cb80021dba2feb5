/*
 * A branch, with an id and a description that appears on printed shipments.
 */
namespace Common.Entities
{
    public class Sucursal
    {
        public long idSucursal { get; set; }
        public string descripcion { get; set; }
    }
}
