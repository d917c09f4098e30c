using System;
using System.Diagnostics;

namespace Galnelin.Core.Compras_Dashboard.Clases.DepuradorExcepciones
{
    /// <summary>Records an error that a screen caught and went on from, with the place where it was caught.</summary>
    public class CapturaExcepciones
    {
        public void CapturadorExcepciones(Exception ex, string origen)
        {
            Trace.TraceError("{0}: {1}", origen, ex);
        }
    }
}
