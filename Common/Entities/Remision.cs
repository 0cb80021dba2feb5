/*
 * A delivery note or quotation: customer, address strings, branch, total, status, print and
 * payment data, shipping flow and lines. estatus defaults to COTIZACION, and fechaPago stays null
 * until set.
 */
using System;
using System.Collections.Generic;
using Common.Catalogs;
using Common.ValueObjects;

namespace Common.Entities
{
    public class Remision
    {
        public long idRemision { get; set; }
        /// <summary>
        /// Impresiones prints this number when it is above 0, so 42 prints as 000042. At 0 it
        /// prints the quotation instead, so numeroCotizacion 7 prints as COTIZACIÓN 00007.
        /// </summary>
        public int consecutivo { get; set; }
        public int numeroCotizacion { get; set; }
        public int numeroViaje { get; set; }
        public CatalogoTipoRemision tipoRemision { get; set; }
        public Cliente cliente { get; set; }
        public string direccion { get; set; }
        public string entrecalles { get; set; }
        public string referencias { get; set; }
        public Sucursal sucursal { get; set; }
        public double total { get; set; }
        public EstatusVentas estatus { get; set; }
        public DateTime fechaCreacion { get; set; }
        public string usuarioCreacion { get; set; }
        public int numeroImpresion { get; set; }
        public bool impreso { get; set; }
        public bool pagado { get; set; }
        public DateTime? fechaPago { get; set; }
        public string usuarioPago { get; set; }
        public Sucursal sucursalPago { get; set; }
        public FlujoRemision flujo { get; set; }
        /// <summary>
        /// Starts empty, and for an empty list Impresiones returns null instead of a report.
        /// </summary>
        public List<ProductoRemision> productosRemision { get; set; } = new List<ProductoRemision>();
    }
}
