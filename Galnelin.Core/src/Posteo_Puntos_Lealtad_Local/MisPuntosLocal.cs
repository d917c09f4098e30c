namespace Galnelin.Core.Posteo_Puntos_Lealtad_Local
{
    /// <summary>The document types and concepts of a loyalty points movement.</summary>
    public class MisPuntosLocal
    {
        public enum TipoDocumento
        {
            FACTURA,
            CAMBIO_DEVOLUCION,
            Factura,
            NotaDeCredito
        }

        public enum ConceptoAcreditacionPuntos
        {
            DEVOLUCION,
            Venta
        }
    }
}
