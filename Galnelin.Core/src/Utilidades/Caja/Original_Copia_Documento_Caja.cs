namespace Galnelin.Core.Utilidades.Caja
{
    /// <summary>Which print of a cashier document: the original or a copy.</summary>
    public enum Original_Copia_Documento_Caja
    {
        Original,
        Copia
    }
}
