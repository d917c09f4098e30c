namespace Galnelin.CuentasxCobrar.Clases
{
    /// <summary>The outcome of a call: whether it succeeded, and a message for the user.</summary>
    public class Respuesta
    {
        public bool estado;
        public string mensaje = "";
    }
}
