/*
 * Records numeroFolios for an element, given by Elemento, idElemento and its consecutive number,
 * with the branch abbreviation, the creating user and the date.
 */
using System;
using Common.ValueObjects;

namespace Common.Entities
{
    public class FolioRojo
    {
        public long idElemento { get; set; }
        public Elemento elemento { get; set; }
        public int numeroFolios { get; set; }
        public int consecutivoElemento { get; set; }
        public string abreviaturaSucursal { get; set; }
        public string usuarioCreacion { get; set; }
        public DateTime fechaCreacion { get; set; }
    }
}
