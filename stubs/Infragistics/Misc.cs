// Stand-in for Infragistics.Win.Misc (button, label, panel, group box, tile panel) and Infragistics.Win.UltraWinProgressBar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public enum TileHeaderPosition { Default, Top, Left, Right, Bottom }
    public enum TileOrientation { Horizontal, Vertical }
    public enum LargeTilePosition { Default, Top, Left, Right, Bottom }
    public enum TileState { Normal, Large, Minimized }

    public class UltraButton : Button
    {
        Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); ShowImage(); } }
        /// <summary>
        /// This value, UseFlatMode, UseOsThemes and ShowFocusRect are stored but never read here,
        /// so the plain Windows button is drawn; in Infragistics they change how the button is
        /// drawn.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Size ImageSize { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowFocusRect { get; set; }
        void ShowImage()
        {
            var img = appearance?.ImageValue;
            if (img == null) return;
            Image = ImageSize.Width > 0 && ImageSize.Height > 0 ? new Bitmap(img, ImageSize) : img;
            ImageAlign = string.IsNullOrEmpty(Text) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    public class UltraLabel : Label
    {
        Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); } }
        /// <summary>
        /// Both border styles and ImageSize are only stored, so the label draws no Infragistics
        /// borders around its text.
        /// </summary>
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public Size ImageSize { get; set; }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        Appearance appearance;
        public void BeginInit() { }
        public void EndInit() { }
        public Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); } }
        /// <summary>
        /// Stored only: the group box keeps the Windows frame, unlike Infragistics, where this
        /// setting changes the border drawn around the box.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>The area of an UltraPanel that holds its controls.</summary>
    public class UltraPanelClientArea : Panel
    {
        public UltraPanelClientArea() { Dock = DockStyle.Fill; }
    }

    public class UltraPanel : Panel
    {
        Appearance appearance;
        public UltraPanel()
        {
            ClientArea = new UltraPanelClientArea();
            Controls.Add(ClientArea);
            ClientArea.Paint += (s, e) => PaintClient?.Invoke(this, e);
        }
        public UltraPanelClientArea ClientArea { get; }
        public Appearance Appearance { get { return appearance ?? (appearance = AppearanceLink.Attach(this, new Appearance())); } set { appearance = AppearanceLink.Attach(this, value); } }
        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : value == UIElementBorderStyle.Solid ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        UIElementBorderStyle borderStyle;
        public event PaintEventHandler PaintClient;

        /// <summary>The client area takes the panel's size at once, before the designer resumes its layout, so that the
        /// controls anchored in it keep their distances to its edges.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ClientArea.Size = ClientSize;
        }
    }

    public class TileSettings
    {
        /// <summary>
        /// These header and button settings are stored but never read by the layout or the tiles,
        /// so no close or state-change buttons and no shadow appear.
        /// </summary>
        public TileHeaderPosition HeaderPosition { get; set; }
        public Size MaximumSize { get; set; }
        public DefaultableBoolean ShowCloseButton { get; set; }
        public DefaultableBoolean ShowStateChangeButton { get; set; }
        public DefaultableBoolean ShowTileShadow { get; set; }
    }

    /// <summary>One tile of a tile panel: a captioned box around one control.</summary>
    public class UltraTile : Panel
    {
        Control control;
        public UltraTile() { Padding = new Padding(2); }
        public UltraTile(string caption) : this() { Caption = caption; }
        /// <summary>
        /// The caption is kept but never drawn, unlike Infragistics, whose tiles show it in a
        /// header; State is likewise ignored, so no tile becomes large or minimized here.
        /// </summary>
        public string Caption { get; set; }
        public TileState State { get; set; }
        public Point PositionInNormalMode { get; set; }
        public int IndexInLargeTileCollection { get; set; }
        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (value == null) return;
                if (value.Parent != this) Controls.Add(value);
                value.Dock = DockStyle.Fill;
            }
        }

        /// <summary>The tile goes away with its control (disposing the control removes the tile).</summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == control && !Disposing)
            {
                control = null;
                (Parent as UltraTilePanel)?.Tiles.Remove(this);
            }
        }
    }

    public class TilesCollection : IEnumerable<UltraTile>
    {
        readonly UltraTilePanel panel;
        readonly List<UltraTile> tiles = new List<UltraTile>();
        internal TilesCollection(UltraTilePanel panel) { this.panel = panel; }
        public int Count { get { return tiles.Count; } }
        public UltraTile this[int index] { get { return tiles[index]; } }
        public UltraTile Add(UltraTile tile)
        {
            if (!tiles.Contains(tile)) tiles.Add(tile);
            if (tile.Parent != panel) panel.AddTile(tile);
            panel.PerformLayout();
            return tile;
        }
        public void Remove(UltraTile tile)
        {
            tiles.Remove(tile);
            if (tile.Parent == panel) panel.Controls.Remove(tile);
            panel.PerformLayout();
        }
        public void Clear() { foreach (var t in tiles.ToList()) Remove(t); }
        internal bool Contains(UltraTile tile) { return tiles.Contains(tile); }
        public IEnumerator<UltraTile> GetEnumerator() { return tiles.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Lays tiles out in a grid; a plain control added to it gets a tile of its own.</summary>
    public class UltraTilePanel : Panel, ISupportInitialize
    {
        bool adding;
        public UltraTilePanel()
        {
            Tiles = new TilesCollection(this);
            TileSettings = new TileSettings();
            AutoScroll = true;
        }
        public void BeginInit() { }
        public void EndInit() { }
        public TilesCollection Tiles { get; }
        public TileSettings TileSettings { get; }
        public int MaximumColumns { get; set; }
        public int MaximumRows { get; set; }
        public Size MinimumTileSize { get; set; }
        public Size NormalModeDimensions { get; set; }
        public TileOrientation LargeTileOrientation { get; set; }
        public LargeTilePosition LargeTilePosition { get; set; }

        internal void AddTile(UltraTile tile) { adding = true; try { Controls.Add(tile); } finally { adding = false; } }

        protected override Control.ControlCollection CreateControlsInstance() { return new TileControls(this); }

        class TileControls : ControlCollection
        {
            readonly UltraTilePanel panel;
            public TileControls(UltraTilePanel owner) : base(owner) { panel = owner; }
            public override void Add(Control value)
            {
                if (panel.adding || value == null) { base.Add(value); return; }
                var tile = value as UltraTile;
                if (tile == null) { tile = new UltraTile(); tile.Control = value; }
                panel.Tiles.Add(tile);
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var tile = e.Control as UltraTile;
            if (tile != null && Tiles.Contains(tile)) Tiles.Remove(tile);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Tiles are placed in their order in Tiles, row by row; PositionInNormalMode and the
            // large-tile settings play no part here, unlike Infragistics, which places each tile
            // by its position.
            var shown = Tiles.Where(t => t.Visible || !IsHandleCreated).ToList();
            int n = shown.Count;
            if (n > 0)
            {
                int cols = NormalModeDimensions.Width > 0 ? NormalModeDimensions.Width : MaximumColumns > 0 ? Math.Min(MaximumColumns, n) : (int)Math.Ceiling(Math.Sqrt(n));
                int rows = (n + cols - 1) / cols;
                var area = DisplayRectangle;
                int w = Math.Max(MinimumTileSize.Width, area.Width / cols), h = Math.Max(MinimumTileSize.Height, area.Height / rows);
                if (TileSettings.MaximumSize.Width > 0) w = Math.Min(w, TileSettings.MaximumSize.Width);
                if (TileSettings.MaximumSize.Height > 0) h = Math.Min(h, TileSettings.MaximumSize.Height);
                for (int i = 0; i < n; i++) shown[i].SetBounds(area.X + (i % cols) * w, area.Y + (i / cols) * h, w, h);
            }
            base.OnLayout(levent);
        }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
        Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        /// <summary>
        /// The text is only stored, because the Windows ProgressBar draws none, unlike the
        /// Infragistics bar, which shows its text over the bar.
        /// </summary>
        public override string Text { get; set; }
    }
}
