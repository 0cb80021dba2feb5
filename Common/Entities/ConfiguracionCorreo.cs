/*
 * Mail server settings read by Utils.enviarCorreo. It sets credentials only when usuario is
 * non-empty, and remitente becomes the sender.
 */
namespace Common.Entities
{
    public class ConfiguracionCorreo
    {
        public string codigo { get; set; }
        public string servidor { get; set; }
        public int puerto { get; set; }
        public bool ssl { get; set; }
        public string usuario { get; set; }
        public string contrasena { get; set; }
        public string remitente { get; set; }
    }
}
