using Common.ValueObjects;

namespace Domain.Models
{
    public class EnvioModelo : ModeloBase
    {
        public EnvioModelo()
        {
        }

        public EnvioModelo(TipoConexion tipoConexion)
        {
            this.tipoConexion = tipoConexion;
        }

        /// <summary>
        /// Raises the print count of a shipment and marks its note printed; answers the rows changed
        /// (0 when the shipment is not of that note).
        /// </summary>
        public int actualizarNumeroImpresionEnvioRemision(long idEnvio, long idRemision)
        {
            return (int)ejecutar(@"UPDATE envios e JOIN remisiones r ON r.idRemision = e.idRemision SET e.numeroImpresion = e.numeroImpresion + 1, r.impreso = 1
                                   WHERE e.idEnvio = @idEnvio AND e.idRemision = @idRemision", ("@idEnvio", idEnvio), ("@idRemision", idRemision));
        }
    }
}
