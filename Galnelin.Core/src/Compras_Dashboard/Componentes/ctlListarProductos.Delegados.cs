/*
 * Declares, for this partial user control, a private two-value enum and two private delegate types
 * that take an int or a bool.
 */
using System.Windows.Forms;

namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    public partial class ctlListarProductos : UserControl
    {
        #region ENUM
        enum HerramientaAplicarSugeridos
        {
            /// <summary>
            /// Numbering starts at 1, so a default (zero) value of this enum matches neither
            /// member.
            /// </summary>
            Mostrar = 1,
            Ocultar = 2
        }
        #endregion

        #region DELEGADOS
        private delegate void MyDelegado(int valor);
        private delegate void MyDelegadoBool(bool valor);
        #endregion
    }
}
