// Stand-in for the DevExpress ImageSlider, FlyoutPanel, FlyoutPanelControl and DefaultToolTipController, built on PictureBox, Panel and Component.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Shows one of its Images at a time; a click on its left or right half (or the arrow keys) goes back or on.</summary>
    public class ImageSlider : PictureBox, ISupportInitialize
    {
        private int current;

        public ImageSlider()
        {
            Images = new ImageList(this);
            SizeMode = PictureBoxSizeMode.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        public Collection<Image> Images { get; }

        public void BeginInit() { }
        public void EndInit() { }

        private void Go(int step)
        {
            if (Images.Count == 0) return;
            current = (current + step + Images.Count) % Images.Count;
            Image = Images[current];
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Focus();
            Go(e.X < Width / 2 ? -1 : 1);
            base.OnMouseClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left) Go(-1);
            if (e.KeyCode == Keys.Right) Go(1);
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Images.Count < 2) return;
            int y = Height / 2;
            e.Graphics.FillPolygon(Brushes.Gray, new[] { new Point(4, y), new Point(14, y - 10), new Point(14, y + 10) });
            e.Graphics.FillPolygon(Brushes.Gray, new[] { new Point(Width - 6, y), new Point(Width - 16, y - 10), new Point(Width - 16, y + 10) });
            TextRenderer.DrawText(e.Graphics, (current + 1) + " / " + Images.Count, Font, new Point(4, 4), Color.Gray);
        }

        private class ImageList : Collection<Image>
        {
            private readonly ImageSlider slider;
            public ImageList(ImageSlider slider) { this.slider = slider; }
            protected override void InsertItem(int index, Image item)
            {
                base.InsertItem(index, item);
                if (Count == 1) slider.Go(0);
                slider.Invalidate();
            }
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A panel that stays hidden until ShowPopup, which shows it over its owner (centred for AnchorType Center);
    /// HidePopup hides it again and raises Hidden.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        public FlyoutPanel()
        {
            Appearance = new ControlAppearance(() => Appearance.ApplyTo(this));
            BorderStyle = BorderStyle.FixedSingle;
            Visible = false;
        }

        public ControlAppearance Appearance { get; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public FlyoutOptions Options { get; } = new FlyoutOptions();
        public BeakPanelOptions OptionsBeakPanel { get; } = new BeakPanelOptions();
        public Control OwnerControl { get; set; }

        public event FlyoutPanelEventHandler Hidden;

        public void ShowPopup()
        {
            var owner = OwnerControl ?? Parent;
            if (owner != null && Parent == null) owner.Controls.Add(this);
            if (owner != null && Options.AnchorType == PopupToolWindowAnchor.Center)
            {
                var center = new Point(owner.ClientSize.Width / 2, owner.ClientSize.Height / 2);
                if (Parent != owner) center = Parent.PointToClient(owner.PointToScreen(center));
                Location = new Point(center.X - Width / 2, center.Y - Height / 2);
            }
            Visible = true;
            BringToFront();
        }

        public void HidePopup()
        {
            if (!Visible) return;
            Visible = false;
            Hidden?.Invoke(this, new FlyoutPanelEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }

        public class FlyoutOptions { public PopupToolWindowAnchor AnchorType { get; set; } }
        public class BeakPanelOptions { public Color BackColor { get; set; } }
    }

    /// <summary>The content panel of a FlyoutPanel.</summary>
    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanelControl()
        {
            Appearance = new ControlAppearance(() => Appearance.ApplyTo(this));
        }

        public ControlAppearance Appearance { get; }
        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public FlyoutPanel FlyoutPanel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Tool tip settings: whether a control's tips may hold HTML, and the tips' font (stored values).</summary>
    public class DefaultToolTipController : Component
    {
        private readonly Dictionary<Control, DefaultBoolean> allowHtml = new Dictionary<Control, DefaultBoolean>();

        public DefaultToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public ToolTipSettings DefaultController { get; } = new ToolTipSettings();

        /// <summary>
        /// The value is only stored, and no tip is ever shown by this stub, unlike the DevExpress
        /// controller, which displays the control's tooltips and renders HTML tags in them when
        /// this is allowed.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            allowHtml[control] = value;
        }

        public class ToolTipSettings { public ControlAppearance Appearance { get; } = new ControlAppearance(); }
    }
}
