namespace Common.ValueObjects
{
    /// <summary>
    /// Settings.cadenaConexion uses each member name as its connection string key.
    /// </summary>
    public enum TipoConexion
    {
        SQLSERVER, SERVIDOR
    }
}
