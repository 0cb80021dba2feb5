/*
 * A payment method; requiereReferencia marks methods whose payments carry a referencia.
 */
namespace Common.Entities
{
    public class FormaPago
    {
        public int idFormaPago { get; set; }
        public string descripcion { get; set; }
        public bool requiereReferencia { get; set; }
    }
}
