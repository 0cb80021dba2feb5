namespace Common.ValueObjects
{
    /// <summary>
    /// The kind of source for a Documento; REMISION is the default value.
    /// </summary>
    public enum TipoElemento
    {
        REMISION, TICKET
    }
}
