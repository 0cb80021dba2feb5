/*
 * Pairs a printed element with a printer name and a copy count; these pairs are kept in
 * UsuarioLoginCache.impresoras.
 */
using Common.Enums;

namespace Common.Clases
{
    public class ConfiguracionImpresoras
    {
        public string elementoImpresion { get; set; }
        public string nombreImpresora { get; set; }
        public NumeroCopias numeroCopias { get; set; }
    }
}
