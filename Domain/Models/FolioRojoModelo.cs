using System;
using Common.Entities;
using Common.ValueObjects;

namespace Domain.Models
{
    public class FolioRojoModelo : ModeloBase
    {
        /// <summary>
        /// The number of red folios stored for an element; 0 when it has none.
        /// </summary>
        public int validarFolioRojo(long idElemento, Elemento elemento)
        {
            var tabla = consultar("SELECT numeroFolios FROM folios_rojos WHERE idElemento = @idElemento AND elemento = @elemento",
                                  ("@idElemento", idElemento), ("@elemento", elemento.ToString()));
            return tabla.Rows.Count == 0 ? 0 : Convert.ToInt32(tabla.Rows[0]["numeroFolios"]);
        }

        /// <summary>
        /// Stores the red folios of an element once: answers the new id, or 0 when the element
        /// already has them.
        /// </summary>
        public int guardar(FolioRojo folioRojo)
        {
            return (int)ejecutar(@"INSERT IGNORE INTO folios_rojos (idElemento, elemento, numeroFolios, consecutivoElemento, abreviaturaSucursal, usuarioCreacion, fechaCreacion)
                                   VALUES (@idElemento, @elemento, @numeroFolios, @consecutivoElemento, @abreviaturaSucursal, @usuarioCreacion, @fechaCreacion)",
                                 ("@idElemento", folioRojo.idElemento), ("@elemento", folioRojo.elemento.ToString()), ("@numeroFolios", folioRojo.numeroFolios),
                                 ("@consecutivoElemento", folioRojo.consecutivoElemento), ("@abreviaturaSucursal", folioRojo.abreviaturaSucursal),
                                 ("@usuarioCreacion", folioRojo.usuarioCreacion), ("@fechaCreacion", folioRojo.fechaCreacion));
        }
    }
}
