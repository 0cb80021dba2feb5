/*
 * Pairs a fiscal regime code with its description, both as strings.
 */
namespace Common.Facturacion40
{
    public class CatalogoRegimenFiscal
    {
        public string regimenFiscal { get; set; }
        public string descripcion { get; set; }
    }
}
