/*
 * Builds the session state that the rest of the program reads from UsuarioLoginCache by running a
 * series of queries through the base model's consultar helper, passing values as named parameters.
 * The user row is read first because its branch id drives the branch and print-data lookups.
 * Printers and device type are keyed on this machine's name rather than on the user, and the
 * active parameters are global.
 */
using System;
using System.Data;
using System.Linq;
using Common.Cache;
using Common.Catalogs;
using Common.Clases;
using Common.Entities;
using Common.Enums;
using Common.Models;
using Common.Properties;

namespace Domain.Models
{
    public class UsuarioModelo : ModeloBase
    {
        /// <summary>
        /// Loads the session of the user into UsuarioLoginCache: permissions, branch, its print
        /// data, this machine's printers and device type, and the active parameters. Answers
        /// false, leaving the cache as it was, when the user does not exist.
        /// </summary>
        public bool cargarSesion(string username)
        {
            DataTable usuario = consultar(@"SELECT u.username, s.idSucursal, s.descripcion FROM usuarios u
                                            JOIN sucursales s ON s.idSucursal = u.idSucursal WHERE u.username = @username", ("@username", username));
            // The inner join with sucursales means a user whose branch row is missing also counts
            // as absent.
            if (usuario.Rows.Count == 0)
                return false;

            // Only the first returned row is used, so if a username appears more than once, the
            // first row wins.
            DataRow fila = usuario.Rows[0];
            long idSucursal = Convert.ToInt64(fila["idSucursal"]);
            // Because of this key, the same user on two machines gets each machine's own printers
            // and device type.
            string maquina = Environment.MachineName;
            UsuarioLoginCache.username = fila["username"].ToString();
            UsuarioLoginCache.sistema = Settings.sistema;
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = idSucursal, descripcion = fila["descripcion"].ToString() };
            // The permission list is replaced as a whole, and it is empty when the user has none.
            UsuarioLoginCache.permisos = consultar("SELECT permiso FROM permisos_usuario WHERE username = @username", ("@username", username))
                .AsEnumerable().Select(r => r["permiso"].ToString()).ToList();
            UsuarioLoginCache.impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(idSucursal);
            UsuarioLoginCache.impresoras = consultar("SELECT elementoImpresion, nombreImpresora, numeroCopias FROM impresoras WHERE maquina = @maquina", ("@maquina", maquina))
                .AsEnumerable().Select(r => new ConfiguracionImpresoras
                {
                    elementoImpresion = r["elementoImpresion"].ToString(),
                    nombreImpresora = r["nombreImpresora"].ToString(),
                    numeroCopias = (NumeroCopias)Convert.ToInt32(r["numeroCopias"])
                }).ToList();
            // FirstOrDefault leaves tipoEquipo null when this machine has no row in equipos; with
            // several rows, the first one wins.
            UsuarioLoginCache.tipoEquipo = consultar(@"SELECT e.maquina, t.idTipo, t.descripcion FROM equipos e
                                                        JOIN tipos_equipo t ON t.idTipo = e.idTipo WHERE e.maquina = @maquina", ("@maquina", maquina))
                .AsEnumerable().Select(r => new Equipo
                {
                    maquina = r["maquina"].ToString(),
                    tipoEquipo = new CatalogoTipoEquipo { idTipo = Convert.ToInt32(r["idTipo"]), descripcion = r["descripcion"].ToString() }
                }).FirstOrDefault();
            // Each active row's text must match a Parametros member name exactly, including case,
            // or Enum.Parse throws.
            UsuarioLoginCache.parametrosActivos = consultar("SELECT parametro FROM parametros WHERE activo = 1")
                .AsEnumerable().Select(r => (Parametros)Enum.Parse(typeof(Parametros), r["parametro"].ToString())).ToList();
            return true;
        }
    }
}
