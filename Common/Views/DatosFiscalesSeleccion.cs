/*
 * Plain data holder: a customer id and one flag, with no behaviour.
 */
namespace Common.Views
{
    public class DatosFiscalesSeleccion
    {
        public long idCliente { get; set; }
        public bool porIdDatosFiscales { get; set; }
    }
}
