/*
 * A customer incident, returned through IOpenerRegreso.regresarIncidencia.
 */
namespace Common.Entities
{
    public class IncidenciaCliente
    {
        public long idIncidenciaCliente { get; set; }
        public string descripcion { get; set; }
    }
}
