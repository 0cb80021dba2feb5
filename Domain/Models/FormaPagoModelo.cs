/*
 * Reads the payment-method catalogue from formas_pago through the shared query helper and maps
 * each row to a FormaPago.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.Entities;

namespace Domain.Models
{
    public class FormaPagoModelo : ModeloBase
    {
        /// <summary>
        /// Every payment method, by id (1 is cash).
        /// </summary>
        public List<FormaPago> catalogo()
        {
            // Columns are read by name and returned in idFormaPago order; a NULL
            // requiereReferencia makes Convert.ToBoolean throw.
            return consultar("SELECT * FROM formas_pago ORDER BY idFormaPago").AsEnumerable().Select(r => new FormaPago
            {
                idFormaPago = Convert.ToInt32(r["idFormaPago"]),
                descripcion = r["descripcion"].ToString(),
                requiereReferencia = Convert.ToBoolean(r["requiereReferencia"])
            }).ToList();
        }
    }
}
