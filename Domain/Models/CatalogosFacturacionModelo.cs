/*
 * Reads the SAT invoice catalogues. Each public method names a table and its key column and passes
 * a row mapper to the generic catalogo, which runs one query. Every mapper takes column 0 as the
 * bare key and column 1 as the combined key-and-description text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Facturacion40;

namespace Domain.Models
{
    /// <summary>
    /// The SAT catalogues of the invoice; incluirInactivos also lists the rows no longer in use.
    /// </summary>
    public class CatalogosFacturacionModelo : ModeloBase
    {
        public List<CatalogoFormaPagoSat> catalogoFormaPago(bool incluirInactivos)
        {
            return catalogo("sat_forma_pago", "formaPago", incluirInactivos, r => new CatalogoFormaPagoSat { formaPago = r[0].ToString(), descripcion = r[1].ToString() });
        }

        public List<CatalogoMetodoPago> catalogoMetodoPago(bool incluirInactivos)
        {
            return catalogo("sat_metodo_pago", "metodoPago", incluirInactivos, r => new CatalogoMetodoPago { metodoPago = r[0].ToString(), descripcion = r[1].ToString() });
        }

        public List<CatalogoRegimenFiscal> catalogoRegimenFiscal(bool incluirInactivos)
        {
            return catalogo("sat_regimen_fiscal", "regimenFiscal", incluirInactivos, r => new CatalogoRegimenFiscal { regimenFiscal = r[0].ToString(), descripcion = r[1].ToString() });
        }

        public List<CatalogoUsoCfdi> catalogoUsoCfdi(bool incluirInactivos)
        {
            return catalogo("sat_uso_cfdi", "usoCfdi", incluirInactivos, r => new CatalogoUsoCfdi { usoCfdi = r[0].ToString(), descripcion = r[1].ToString() });
        }

        // The description shows the SAT key first, e.g. "01 - EFECTIVO".
        private List<T> catalogo<T>(string tabla, string clave, bool incluirInactivos, Func<DataRow, T> elemento)
        {
            return consultar("SELECT " + clave + ", CONCAT(" + clave + ", ' - ', descripcion) FROM " + tabla + " WHERE activo = 1 OR @todos ORDER BY " + clave,
                             ("@todos", incluirInactivos))
                .AsEnumerable().Select(elemento).ToList();
        }
    }
}
