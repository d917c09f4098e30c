/*
 * A wizard page that lays a stretched image strip over the left edge of a white, fully anchored
 * panel, and disables the wizard's Back button while it is active.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;

namespace Devart.Common.Design.WizardBase
{
	public class StartEndPage : WizardPageBase
	{
		
		#region Designer generated code

		protected System.Windows.Forms.Panel pnPage;
		protected System.Windows.Forms.PictureBox pbImage;
		protected System.ComponentModel.ComponentResourceManager resources;
		private System.ComponentModel.IContainer components;

		public StartEndPage(Wizard pageManager) : base(pageManager)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.resources = new System.ComponentModel.ComponentResourceManager(typeof(StartEndPage));
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.pnPage = new System.Windows.Forms.Panel();
            this.pnPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pbImage.BackColor = Color.Navy;
            this.pbImage.Image = (Image)(resources.GetObject("lbImage.Image"));
            this.pbImage.Location = new System.Drawing.Point(0, 0);
            this.pbImage.Name = "lbImage";
            this.pbImage.Size = new System.Drawing.Size(163, 320);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 4;
            // 
            // pnPage
            // 
            this.pnPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnPage.BackColor = Color.White;
            this.pnPage.Controls.Add(this.pbImage);
            this.pnPage.Location = new System.Drawing.Point(0, 0);
            this.pnPage.Name = "pnPage";
            this.pnPage.Size = new System.Drawing.Size(492, 320);
            this.pnPage.TabIndex = 5;
            // 
            // StartEndPage
            // 
            this.Controls.Add(this.pnPage);
            this.Name = "StartEndPage";
            this.pnPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// Back is disabled only when the base activation succeeded and the page belongs to a
		/// wizard; the base result is passed through unchanged.
		/// </summary>
		protected override bool OnActivate(bool forward)
		{
			bool ok = base.OnActivate(forward);
			if (ok && Wizard != null)
			{
				Wizard.ButtonBack.Enabled = false;
			}
			return ok;
		}

		/// <summary>
		/// Re-enables Back on leaving in either direction, so the next page shown can go back.
		/// </summary>
		protected override bool OnDeactivate(bool forward)
		{
			bool ok =  base.OnDeactivate(forward);
			if (ok && Wizard != null )
			{
				Wizard.ButtonBack.Enabled = true;
			}
			return ok;
		}

	}
}
