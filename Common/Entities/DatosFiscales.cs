/*
 * A customer's fiscal data, linked through idCliente: RFC, legal name, address, up to three mail
 * addresses, regime and CFDI use. Municipio, Estado and Pais each hold only a description.
 * regimenFiscal and usoCfdi are plain strings, the same type as the keys of their catalogues.
 */
namespace Common.Entities
{
    public class DatosFiscales
    {
        public long idDatosFiscales { get; set; }
        public long idCliente { get; set; }
        public string rfc { get; set; }
        public string nombreRazonSocial { get; set; }
        public string calle { get; set; }
        public string numeroExterior { get; set; }
        public string colonia { get; set; }
        public string codigoPostal { get; set; }
        public Municipio municipio { get; set; }
        public Estado estado { get; set; }
        public Pais pais { get; set; }
        public string correo { get; set; }
        public string correo2 { get; set; }
        public string correo3 { get; set; }
        public string regimenFiscal { get; set; }
        public string usoCfdi { get; set; }
    }
}
