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
    }
}
