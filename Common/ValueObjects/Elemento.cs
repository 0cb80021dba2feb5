/*
 * What a Pago or FolioRojo refers to; REMISION is the default value.
 */
namespace Common.ValueObjects
{
    public enum Elemento
    {
        REMISION, ENVIO, CREDITO
    }
}
