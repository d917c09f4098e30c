namespace Galnelin_Utilerias
{
    /// <summary>Payment-method codes (public.tipoemisor.tipoemisor) that the cashier names.</summary>
    public enum TipoEmisor
    {
        Certificados = 8
    }

    /// <summary>Document codes of a payment, as the cashier's pending list numbers them.</summary>
    public enum TiposDocumentos
    {
        Factura = 1,
        Recibo = 3,
        CargoDebito = 4,
        NotaCredito = 5
    }
}
