using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;

namespace Domain.Models
{
    public class SucursalModelo : ModeloBase
    {
        /// <summary>
        /// The branches by id; incluirNinguna adds the "no branch" entry (idSucursal -1) first.
        /// </summary>
        public List<Sucursal> catalogo(bool incluirNinguna)
        {
            return consultar("SELECT * FROM sucursales WHERE idSucursal > 0 OR @incluirNinguna ORDER BY idSucursal", ("@incluirNinguna", incluirNinguna))
                .AsEnumerable().Select(r => new Sucursal { idSucursal = Convert.ToInt64(r["idSucursal"]), descripcion = r["descripcion"].ToString() }).ToList();
        }
    }
}
