/*
 * Settings for the accounting program for one sistema, maquina, branch and tipo: serie, concept
 * code, company id, SDK paths and a url. Documento has serie, codigoConcepto and idEmpresaContpaq
 * fields that match these.
 */
namespace Common.Contpaqi
{
    public class ConfiguracionContpaqi
    {
        public string sistema { get; set; }
        public string maquina { get; set; }
        public long idSucursal { get; set; }
        public string tipo { get; set; }
        public string serie { get; set; }
        public string codigoConcepto { get; set; }
        public int idEmpresaContpaq { get; set; }
        public string SdkRutaEmpresa { get; set; }
        public string SdkRutaComprobantes { get; set; }
        public string url { get; set; }
    }
}
