/*
 * Delivery states shared by Envio, FlujoRemision and EnvioDTO; PENDIENTE is the default value.
 */
namespace Common.Enums
{
    public enum FlujoPedido
    {
        PENDIENTE, IMPRESO, EN_PROCESO, CARGANDO, EN_RUTA, ENTREGADO, CANCELADO, BLOQUEADO, CLIENTE_SE_LO_LLEVA, EN_CINTA
    }
}
