using System;
using System.Data;
using System.Linq;
using Common.Models;

namespace Domain.Models
{
    public class ImpresionSucursalModelo : ModeloBase
    {
        /// <summary>
        /// The print data (abbreviation, company name, address, phone) of a branch; null when it has none.
        /// </summary>
        public ImpresionSucursal datosImpresionSucursal(long idSucursal)
        {
            return consultar("SELECT * FROM impresion_sucursal WHERE idSucursal = @idSucursal", ("@idSucursal", idSucursal))
                .AsEnumerable().Select(r => new ImpresionSucursal
                {
                    idSucursal = Convert.ToInt64(r["idSucursal"]),
                    abreviatura = r["abreviatura"].ToString(),
                    razonSocial = r["razonSocial"].ToString(),
                    direccion = r["direccion"].ToString(),
                    telefono = r["telefono"].ToString()
                }).FirstOrDefault();
        }
    }
}
