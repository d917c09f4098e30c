/*
 * Defines the About dialog for the mobile PostgreSQL add-in and the provider subclass that
 * connects it to the shared add-in base. The base constructor calls PgSqlAddin.GetInfo and caches
 * the result. That result holds the links, the registry path, the toolbox category and a component
 * list built from Compact Framework install roots. The base gets the dialog from CreateAboutForm
 * and shows it modally. The form's link labels carry their URLs as LinkData, and every click goes
 * through ProcessLauncher.OpenUrl.
 */
using Devart.Data.PostgreSql.Addin;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Devart.Data.PostgreSql.Addin
{
  /// <summary>
  /// About box for the mobile PostgreSQL add-in. The constructor overwrites several designer texts,
  /// so the designer view differs from what users see.
  /// </summary>
  internal class AboutForm: System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label lbVersion;
    private System.Windows.Forms.LinkLabel lbWeb;
    private System.Windows.Forms.LinkLabel lbMail;
    private System.Windows.Forms.Label lbDbMonitor;
    private System.Windows.Forms.Label lbDbMonitorVer;
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox pbBevel;
    private System.Windows.Forms.Label lbEdition;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.LinkLabel linkLabelOrderRegistered;
    private System.Windows.Forms.Label lbOrderRegistered;

    /// <summary>
    /// Same text as the designer sets on lbDbMonitorVer. The constructor writes it again after
    /// InitializeComponent.
    /// </summary>
    private const string UnsupportedStr = "not supported";

    public AboutForm()
    {
      // Must run first, because the control fields stay null until it creates them and the lines
      // below would throw.
      InitializeComponent();
      // Overwrites the designer text, so this build always reports the monitor as not supported.
      lbDbMonitorVer.Text = AboutForm.UnsupportedStr;
      // Always shows the trial edition, whatever the designer text says.
      lbEdition.Text = "Trial Edition";

      // The same string GetInfo puts into the feedback URL. It replaces the designer's
      // "7.23.2042.1".
      string version = "7.23.2042.2";
      // Keeps all but the last dotted part, so "7.23.2042.2" becomes "7.23.2042". The string must
      // contain a dot, or Substring gets -1 and throws.
      lbVersion.Text = version.Substring(0, version.LastIndexOf('.'));
      // The link spans the whole visible text. Its LinkData holds the full URL that ClickLink
      // starts. The label itself shows the address without a scheme.
      lbWeb.Links.Add(0, lbWeb.Text.Length, "http://www.provider.example" + "/dotconnect/postgresql");
      // The label shows the bare address. Only the link data gets the mailto scheme, so the system
      // opener treats it as mail.
      lbMail.Links.Add(0, lbMail.Text.Length, "mailto:" + "support@provider.example");
      // Same page as the menu purchase link in GetInfo, but with utm_content=PopUp instead of
      // Menu.
      linkLabelOrderRegistered.Links.Add(0, linkLabelOrderRegistered.Text.Length, "https://www.provider.example" + "/dotconnect/postgresql/ordering.html?utm_source=UI_products_installed&utm_medium=inapp&utm_campaign=dcPostgreSqlMob&utm_content=PopUp&utm_term=Order");
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so this check keeps Dispose from calling
      // into null.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
      this.btClose = new System.Windows.Forms.Button();
      this.lbWeb = new System.Windows.Forms.LinkLabel();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lbMail = new System.Windows.Forms.LinkLabel();
      this.label5 = new System.Windows.Forms.Label();
      this.lbVersion = new System.Windows.Forms.Label();
      this.lbDbMonitor = new System.Windows.Forms.Label();
      this.lbDbMonitorVer = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lbEdition = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.pbBevel = new System.Windows.Forms.PictureBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.linkLabelOrderRegistered = new System.Windows.Forms.LinkLabel();
      this.lbOrderRegistered = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbBevel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // btClose
      // 
      this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btClose.Location = new System.Drawing.Point(372, 240);
      this.btClose.Name = "btClose";
      this.btClose.Size = new System.Drawing.Size(75, 25);
      this.btClose.TabIndex = 0;
      this.btClose.Text = "Close";
      // 
      // lbWeb
      // 
      this.lbWeb.AutoSize = true;
      this.lbWeb.Location = new System.Drawing.Point(162, 123);
      this.lbWeb.Name = "lbWeb";
      this.lbWeb.Size = new System.Drawing.Size(202, 13);
      this.lbWeb.TabIndex = 1;
      this.lbWeb.TabStop = true;
      this.lbWeb.Text = "www.provider.example/dotconnect/postgresql";
      this.lbWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClickLink);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(24, 99);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(256, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Copyright © 2002-2021 Devart. All rights reserved.";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(24, 123);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(33, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Web:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(24, 147);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(39, 13);
      this.label4.TabIndex = 5;
      this.label4.Text = "E-mail:";
      // 
      // lbMail
      // 
      this.lbMail.AutoSize = true;
      this.lbMail.Location = new System.Drawing.Point(162, 147);
      this.lbMail.Name = "lbMail";
      this.lbMail.Size = new System.Drawing.Size(109, 13);
      this.lbMail.TabIndex = 6;
      this.lbMail.TabStop = true;
      this.lbMail.Text = "support@provider.example";
      this.lbMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClickMailLink);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(24, 75);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(42, 13);
      this.label5.TabIndex = 7;
      this.label5.Text = "Version";
      // 
      // lbVersion
      // 
      this.lbVersion.AutoSize = true;
      this.lbVersion.ForeColor = System.Drawing.Color.Navy;
      this.lbVersion.Location = new System.Drawing.Point(162, 75);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new System.Drawing.Size(55, 13);
      this.lbVersion.TabIndex = 8;
      this.lbVersion.Text = "7.23.2042.1";
      // 
      // lbDbMonitor
      // 
      this.lbDbMonitor.AutoSize = true;
      this.lbDbMonitor.Location = new System.Drawing.Point(24, 171);
      this.lbDbMonitor.Name = "lbDbMonitor";
      this.lbDbMonitor.Size = new System.Drawing.Size(59, 13);
      this.lbDbMonitor.TabIndex = 9;
      this.lbDbMonitor.Text = "dbMonitor:";
      // 
      // lbDbMonitorVer
      // 
      this.lbDbMonitorVer.AutoSize = true;
      this.lbDbMonitorVer.ForeColor = System.Drawing.Color.Navy;
      this.lbDbMonitorVer.Location = new System.Drawing.Point(162, 171);
      this.lbDbMonitorVer.Name = "lbDbMonitorVer";
      this.lbDbMonitorVer.Size = new System.Drawing.Size(75, 13);
      this.lbDbMonitorVer.TabIndex = 10;
      this.lbDbMonitorVer.Text = "not supported";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.lbEdition);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(454, 63);
      this.panel1.TabIndex = 11;
      // 
      // lbEdition
      // 
      this.lbEdition.AutoSize = true;
      this.lbEdition.Font = new Font("Tahoma", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.lbEdition.ForeColor = System.Drawing.Color.Navy;
      this.lbEdition.Location = new System.Drawing.Point(37, 38);
      this.lbEdition.Name = "lbEdition";
      this.lbEdition.Size = new System.Drawing.Size(124, 17);
      this.lbEdition.TabIndex = 4;
      this.lbEdition.Text = "Professional Edition";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.label1.ForeColor = System.Drawing.Color.Navy;
      this.label1.Location = new System.Drawing.Point(19, 12);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(288, 19);
      this.label1.TabIndex = 3;
      this.label1.Text = "dotConnect Mobile for PostgreSQL";
      // 
      // pbBevel
      // 
      this.pbBevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pbBevel.Image = ((System.Drawing.Image)(resources.GetObject("pbBevel.Image")));
      this.pbBevel.Location = new System.Drawing.Point(0, 220);
      this.pbBevel.Name = "pbBevel";
      this.pbBevel.Size = new System.Drawing.Size(454, 8);
      this.pbBevel.TabIndex = 12;
      this.pbBevel.TabStop = false;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.Location = new System.Drawing.Point(0, 63);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(454, 8);
      this.pictureBox1.TabIndex = 13;
      this.pictureBox1.TabStop = false;
      // 
      // linkLabelOrderRegistered
      // 
      this.linkLabelOrderRegistered.AutoSize = true;
      this.linkLabelOrderRegistered.Location = new System.Drawing.Point(162, 195);
      this.linkLabelOrderRegistered.Name = "linkLabelOrderRegistered";
      this.linkLabelOrderRegistered.Size = new System.Drawing.Size(270, 13);
      this.linkLabelOrderRegistered.TabIndex = 17;
      this.linkLabelOrderRegistered.TabStop = true;
      this.linkLabelOrderRegistered.Text = "www.provider.example/dotconnect/postgresql/ordering.html";
      this.linkLabelOrderRegistered.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ClickLinkRegister);
      // 
      // lbOrderRegistered
      // 
      this.lbOrderRegistered.AutoSize = true;
      this.lbOrderRegistered.Location = new System.Drawing.Point(24, 195);
      this.lbOrderRegistered.Name = "lbOrderRegistered";
      this.lbOrderRegistered.Size = new System.Drawing.Size(132, 13);
      this.lbOrderRegistered.TabIndex = 16;
      this.lbOrderRegistered.Text = "Order Registered Version:";
      // 
      // AboutForm
      // 
      this.AcceptButton = this.btClose;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(454, 271);
      this.Controls.Add(this.linkLabelOrderRegistered);
      this.Controls.Add(this.lbOrderRegistered);
      this.Controls.Add(this.lbDbMonitorVer);
      this.Controls.Add(this.lbDbMonitor);
      this.Controls.Add(this.lbVersion);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.lbMail);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lbWeb);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.pbBevel);
      this.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "About dotConnect Mobile for PostgreSQL";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbBevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// All three handlers start whatever LinkData holds. Each label therefore needs a link with
    /// non-null data, added in the constructor.
    /// </summary>
    private void ClickLink(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      Devart.Common.ProcessLauncher.OpenUrl(e.Link.LinkData.ToString());
    }
    private void ClickMailLink(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // LinkData here is the mailto string added in the constructor.
      Devart.Common.ProcessLauncher.OpenUrl(e.Link.LinkData.ToString());
    }
    private void ClickLinkRegister(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      Devart.Common.ProcessLauncher.OpenUrl(e.Link.LinkData.ToString());
    }
  }

  /// <summary>
  /// The constructor body is empty. All setup happens in the base constructor through GetInfo.
  /// </summary>
  internal class PgSqlAddin: Devart.Common.Addin.AddinProvider
  {
    public PgSqlAddin()
      : base()
    {
    }

    protected override System.Windows.Forms.Form CreateAboutForm()
    {
      // Builds a new form on each call, so each About request gets fresh link and version texts.
      return new AboutForm();
    }
    #region Methods
    /// <summary>
    /// The base constructor calls this before this class's constructor body runs. Message-box
    /// captions call it again, and each call re-reads the registry.
    /// </summary>
    internal override Devart.Common.Addin.AddinInfo GetInfo()
    {
      Devart.Common.Addin.AddinInfo info = new Devart.Common.Addin.AddinInfo();
      // Used as is when the Compact Framework 2.0 install root is absent. With no directory part,
      // the toolbox loader loads it by partial name.
      string assemblyList = "Devart.Data.PostgreSql";
      info.FeedbackUrl = string.Format("http://provider.example/dotconnect/postgresql/feedback.html?pn=dotConnect+for+PostgreSQL&pv={0}&pe=Mobile&pt=yes&pp=CF2.0&s=2", "7.23.2042.2");
      info.ProductName = "dotConnect Mobile for PostgreSQL";
      // ShowHelp builds help queries from this tag, for example "devart.dotconnect.PostgreSql".
      info.VersionTag = "PostgreSql";
      // Opened under HKCU by Initialize, which keeps a per-IDE first-load value here, such as
      // "FirstLoad9.0".
      info.RegistryPath = @"Software\Devart\dotConnect Mobile\PostgreSQL";

      // The default value of this key holds the Compact Framework 2.0 root folder.
      Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETCompactFramework\v2.0.0.0\InstallRoot");
      // A root of "C:\CF\" gives "C:\CF\WindowsCE\Devart.Data.PostgreSQL.dll", which has a
      // directory part, so the loader reads the assembly name from that file.
      if (root != null && root.GetValue("") != null)
        assemblyList = System.IO.Path.Combine(root.GetValue("").ToString(), @"WindowsCE\Devart.Data.PostgreSQL.dll");
      // Closed whether or not a default value was found.
      if (root != null)
        root.Close();

      // Only the "9.0" IDE also gets the 3.5 assembly, appended after a comma. The loader splits
      // on commas, so an install path must not contain one.
      if (Dte != null && Dte.Version == "9.0")
      {
        // Dte is first read during base construction. The null check lets GetInfo finish when no
        // IDE object is available.
        root = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETCompactFramework\v3.5.0.0\InstallRoot");
        // With both roots present, assemblyList becomes "<2.0 path>,<3.5 path>", so each toolbox
        // type is added once for every assembly that contains it.
        if (root != null && root.GetValue("") != null)
          assemblyList += "," + System.IO.Path.Combine(root.GetValue("").ToString(), @"WindowsCE\Devart.Data.PostgreSql.dll");
        if (root != null)
          root.Close();
      }

      // The ampersand marks the following letter as the menu access key.
      info.MenuCaption = "PostgreSQL Mobi&le";
      // The toolbox tab that AddToolboxItems fills and then selects.
      info.ToolboxCategory = "PostgreSQL Data Mobile";
      // Each entry is "type, assembly[,assembly]". The type is looked up in every listed assembly.
      info.ToolboxItems = new string[] {
        "Devart.Data.PostgreSql.PgSqlConnection, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlCommand, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlDataAdapter, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlCommandBuilder, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlScript, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlDataTable, " + assemblyList,
        "Devart.Data.PostgreSql.PgSqlMonitor, " + assemblyList };
      info.PurchaseLink = "https://www.provider.example/dotconnect/postgresql/ordering.html?utm_source=UI_products_installed&utm_medium=inapp&utm_campaign=dcPostgreSqlMob&utm_content=Menu&utm_term=Order";
      info.HomePageLink = "https://www.provider.example/?utm_source=UI_products_installed&utm_medium=inapp&utm_campaign=dcPostgreSqlMob&utm_content=Menu&utm_term=Devart_Home_page";
      return info;
    }

    internal override void ActivateLicense()
    {
      System.ComponentModel.Design.IDesignerHost host = null;
      Devart.Common.Design.IIdeProject project = null;
      string projectName = null;
      // Reads the current designer host, project and document name from the IDE. Only project is
      // checked, and exceptions here are not caught, unlike in RunWizard.
      Devart.Common.Design.VsIdeProject.GetCurrentProject(Dte, out host, out project, out projectName);

      // The license dialog needs a current project. Without one, only a warning is shown.
      if (project == null)
      {
        // The caption comes from a new GetInfo call, which repeats the registry lookups.
        System.Windows.Forms.MessageBox.Show("Unable to start dialog. No project selected.", GetInfo().ProductName,
          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        return;
      }

      ActivateLicenseDialog();
    }

    private void ActivateLicenseDialog()
    {
      // Passes the IDE object to the PostgreSQL license launcher, which opens the dialog.
      Design.PgSqlLicenseDialogLauncherService.ActivateLicenseDialog(Dte);
    }

    /// <summary>
    /// Returns the base default. Kept as an explicit override.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal override bool HasCustomHelpPage()
    {
      return false;
    }

    /// <summary>
    /// Overrides the base default of false.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal override bool HasRegisteredEdition()
    {
      return true;
    }
    #endregion
  }
}
