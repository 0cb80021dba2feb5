/*
 * Static properties with public setters, so any code can replace them at any time and every reader
 * sees the change. The three lists start empty, so reading them before the session loads gives no
 * entries rather than null. The object properties stay null until they are set.
 */
using System.Collections.Generic;
using Common.Clases;
using Common.Entities;
using Common.Enums;
using Common.Models;

namespace Common.Cache
{
    /// <summary>
    /// Session of the logged user, loaded once at start-up and read by every screen.
    /// </summary>
    public static class UsuarioLoginCache
    {
        public static string username { get; set; }
        public static string sistema { get; set; }
        public static List<string> permisos { get; set; } = new List<string>();
        public static Sucursal sucursalActual { get; set; }
        public static ImpresionSucursal impresionSucursal { get; set; }
        public static List<ConfiguracionImpresoras> impresoras { get; set; } = new List<ConfiguracionImpresoras>();
        public static List<Parametros> parametrosActivos { get; set; } = new List<Parametros>();
        public static Equipo tipoEquipo { get; set; }
    }
}
