// Stand-in for the DevExpress enumerations and event types that the screens' designers name (values only).
using System;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class FlyoutPanelEventArgs : EventArgs { }
    public delegate void FlyoutPanelEventHandler(object sender, FlyoutPanelEventArgs e);
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Center }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Horizontal, Vertical, None }
    public enum ImageAlignToText { None, LeftCenter }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat }
    public enum CameraMenuItemVisibility { Auto }
    // Clip shows the picture at its size, centred; Zoom fits it keeping its shape; Squeeze fits only a larger one.
    public enum PictureSizeMode { Clip, Zoom, Squeeze }
    public enum ButtonPredefines { Combo }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, RowFocus }
}
