using Common.Entities;

namespace Common.Contracts
{
    /// <summary>
    /// A form that the customer catalogue hands the chosen customer back to.
    /// </summary>
    public interface IOpenerRegreso
    {
        void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision);
        void regresarIncidencia(IncidenciaCliente incidenciaCliente);
    }
}
