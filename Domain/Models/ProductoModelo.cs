using System;
using System.Data;
using System.Linq;
using Common.Entities;

namespace Domain.Models
{
    public class ProductoModelo : ModeloBase
    {
        /// <summary>
        /// A product by its code, as a line of one unit; null when the code does not exist.
        /// </summary>
        public ProductoRemision productoPorCodigo(string codigoInterno)
        {
            return consultar("SELECT * FROM productos WHERE codigoInterno = @codigoInterno", ("@codigoInterno", codigoInterno))
                .AsEnumerable().Select(r => new ProductoRemision
                {
                    idProducto = Convert.ToInt64(r["idProducto"]),
                    codigoInterno = r["codigoInterno"].ToString(),
                    descripcion = r["descripcion"].ToString(),
                    precio = Convert.ToDouble(r["precio"]),
                    iva = Convert.ToDouble(r["iva"]),
                    cantidad = 1,
                    cantidadVenta = 1
                }).FirstOrDefault();
        }
    }
}
