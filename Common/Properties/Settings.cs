using System.Configuration;
using Common.ValueObjects;

namespace Common.Properties
{
    /// <summary>
    /// Program settings read from the .config: one connection string per TipoConexion, the
    /// user whose session is loaded and the system name used by invoicing.
    /// </summary>
    public static class Settings
    {
        public static string cadenaConexion(TipoConexion tipoConexion)
        {
            return ConfigurationManager.ConnectionStrings[tipoConexion.ToString()].ConnectionString;
        }

        public static string usuario => ConfigurationManager.AppSettings["usuario"];

        public static string sistema => ConfigurationManager.AppSettings["sistema"];
    }
}
