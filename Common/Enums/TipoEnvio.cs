/*
 * Shipment kinds; Impresiones prints the member name, and NINGUNO is the default value.
 */
namespace Common.Enums
{
    public enum TipoEnvio
    {
        NINGUNO, SALIDA, TRASPASO
    }
}
