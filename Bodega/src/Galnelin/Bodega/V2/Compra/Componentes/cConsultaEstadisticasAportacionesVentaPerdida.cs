using System;
using System.Windows.Forms;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>The lost-sales contributions per branch. The maintenance screen places it in a tile and gives it no
    /// product or connection.</summary>
    public class cConsultaEstadisticasAportacionesVentaPerdida : UserControl
    {
    }
}
