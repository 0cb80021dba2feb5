/*
 * A customer address. IOpenerRegreso.regresarCliente hands it back together with the chosen
 * customer, while Remision keeps its own address strings.
 */
namespace Common.Entities
{
    public class Domicilio
    {
        public long idDomicilio { get; set; }
        public string calle { get; set; }
        public string numeroExterior { get; set; }
        public string colonia { get; set; }
        public string codigoPostal { get; set; }
        public string entreCalles { get; set; }
        public string referencias { get; set; }
    }
}
