/*
 * Reads mail server settings: one query on configuracion_correo by code, mapped column by column
 * into a ConfiguracionCorreo.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;

namespace Domain.Models
{
    public class ConfiguracionModelo : ModeloBase
    {
        /// <summary>
        /// The mail server settings stored under codigo; null when there are none.
        /// </summary>
        public ConfiguracionCorreo configuracionCorreo(string codigo)
        {
            // Several rows with the same code yield the first one returned. A NULL puerto or ssl
            // makes Convert throw, while NULL text columns become empty strings.
            return consultar("SELECT * FROM configuracion_correo WHERE codigo = @codigo", ("@codigo", codigo))
                .AsEnumerable().Select(r => new ConfiguracionCorreo
                {
                    codigo = r["codigo"].ToString(),
                    servidor = r["servidor"].ToString(),
                    puerto = Convert.ToInt32(r["puerto"]),
                    ssl = Convert.ToBoolean(r["ssl"]),
                    usuario = r["usuario"].ToString(),
                    contrasena = r["contrasena"].ToString(),
                    remitente = r["remitente"].ToString()
                }).FirstOrDefault();
        }
    }
}
