/*
 * A wizard page with a 59-pixel white header holding a bold title, a subtitle and a sunken bottom
 * rule, above a content panel at y 59 that fills the remaining 261 pixels of a 320-pixel page.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Data.Common;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;
using System.Media;
using System.Security.Policy;
using System.Security.Cryptography;


namespace Devart.Common.Design.WizardBase
{
	public class InteriorPage : WizardPageBase
	{
		#region Designer generated code

		protected System.Windows.Forms.Panel pnHeader;
		protected System.Windows.Forms.Panel pnPage;
		private System.Windows.Forms.Label lbHeaderBorder;
		protected System.Windows.Forms.Label lbHeaderTitle;
		protected System.Windows.Forms.Label lbHeaderSubtitle;

		/// <summary>
		/// The header labels start out showing their own names as text until something replaces it.
		/// </summary>
		public InteriorPage(Wizard pageManager) : base(pageManager)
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
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnHeader = new System.Windows.Forms.Panel();
            this.lbHeaderSubtitle = new System.Windows.Forms.Label();
            this.lbHeaderTitle = new System.Windows.Forms.Label();
            this.lbHeaderBorder = new System.Windows.Forms.Label();
            this.pnPage = new System.Windows.Forms.Panel();
            pnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnHeader
            // 
            this.pnHeader.BackColor = Color.White;
            this.pnHeader.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbHeaderSubtitle,
            this.lbHeaderTitle,
            this.lbHeaderBorder});
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new System.Drawing.Size(492, 59);
            this.pnHeader.TabIndex = 4;
            // 
            // lbHeaderSubtitle
            // 
            this.lbHeaderSubtitle.Location = new System.Drawing.Point(40, 24);
            this.lbHeaderSubtitle.Name = "lbHeaderSubtitle";
            this.lbHeaderSubtitle.Size = new System.Drawing.Size(440, 32);
            this.lbHeaderSubtitle.TabIndex = 2;
            this.lbHeaderSubtitle.Text = "lbHeaderSubtitle";
            // 
            // lbHeaderTitle
            // 
            this.lbHeaderTitle.AutoSize = true;
            this.lbHeaderTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lbHeaderTitle.Location = new System.Drawing.Point(16, 8);
            this.lbHeaderTitle.Name = "lbHeaderTitle";
            this.lbHeaderTitle.Size = new System.Drawing.Size(81, 14);
            this.lbHeaderTitle.TabIndex = 1;
            this.lbHeaderTitle.Text = "lbHeaderTitle";
            // 
            // lbHeaderBorder
            // 
            this.lbHeaderBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHeaderBorder.Dock = DockStyle.Bottom;
            this.lbHeaderBorder.Location = new System.Drawing.Point(0, 57);
            this.lbHeaderBorder.Name = "lbHeaderBorder";
            this.lbHeaderBorder.Size = new System.Drawing.Size(492, 2);
            this.lbHeaderBorder.TabIndex = 0;
            // 
            // pnPage
            // 
            this.pnPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnPage.Location = new System.Drawing.Point(0, 59);
            this.pnPage.Name = "pnPage";
            this.pnPage.Size = new System.Drawing.Size(492, 261);
            this.pnPage.TabIndex = 5;
            // 
            // InteriorPage
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnPage,
            this.pnHeader});
            this.Name = "InteriorPage";
            pnHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
