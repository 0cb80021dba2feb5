using System.Collections.Generic;
using Common.Facturacion40;

namespace Common.Utils
{
    public static class Listas
    {
        /// <summary>
        /// The SAT's generic RFCs: general public (national) and foreign residents.
        /// </summary>
        public static List<string> rfcGenericos()
        {
            return new List<string> { "XAXX010101000", "XEXX010101000" };
        }

        /// <summary>
        /// Currencies by the accounting program's numeric id.
        /// </summary>
        public static List<CatalogoMoneda> catalogoMonedasContpaqi()
        {
            return new List<CatalogoMoneda>
            {
                new CatalogoMoneda { moneda = "1", descripcion = "PESO MEXICANO" },
                new CatalogoMoneda { moneda = "2", descripcion = "DOLAR AMERICANO" }
            };
        }
    }
}
