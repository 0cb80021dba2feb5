using System.Data;
using Common.Properties;
using Common.ValueObjects;
using MySqlConnector;

namespace Domain.Models
{
    /// <summary>
    /// The one shared connection helper: every model reaches the database through it, on the
    /// connection string that its tipoConexion names (SQLSERVER, the branch's own, by default).
    /// Values always travel as parameters, given as ("@nombre", valor) pairs.
    /// </summary>
    public abstract class ModeloBase
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.SQLSERVER;

        protected MySqlConnection abrirConexion()
        {
            MySqlConnection conexion = new MySqlConnection(Settings.cadenaConexion(tipoConexion));
            conexion.Open();
            return conexion;
        }

        protected static MySqlCommand comando(MySqlConnection conexion, MySqlTransaction transaccion, string sql, params (string nombre, object valor)[] parametros)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conexion, transaccion);
            foreach (var parametro in parametros)
                cmd.Parameters.AddWithValue(parametro.nombre, parametro.valor);
            return cmd;
        }

        protected DataTable consultar(string sql, params (string nombre, object valor)[] parametros)
        {
            using (MySqlConnection conexion = abrirConexion())
            using (MySqlDataReader reader = comando(conexion, null, sql, parametros).ExecuteReader())
            {
                DataTable tabla = new DataTable();
                tabla.Load(reader);
                return tabla;
            }
        }

        /// <summary>
        /// Runs an INSERT/UPDATE and answers the new id of an insert, or else the rows it changed.
        /// </summary>
        protected long ejecutar(string sql, params (string nombre, object valor)[] parametros)
        {
            using (MySqlConnection conexion = abrirConexion())
            {
                MySqlCommand cmd = comando(conexion, null, sql, parametros);
                int filas = cmd.ExecuteNonQuery();
                return cmd.LastInsertedId > 0 ? cmd.LastInsertedId : filas;
            }
        }
    }
}
