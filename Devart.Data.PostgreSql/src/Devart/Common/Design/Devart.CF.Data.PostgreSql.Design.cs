using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using VSLangProj;
using EnvDTE;
using Microsoft.Win32;
using Devart.Data.PostgreSql.Design;
using System.Drawing.Design;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Devart.Common.Design
{
  using System.Resources;

  #region SelectCertificateForm
  /// <summary>
  /// Dialog for choosing where a certificate or key comes from; callers read the result through
  /// GetFullUrl or GetSource after it closes.
  /// </summary>
  internal class CertificateSelectForm : Form
  {
    private Label labelURL;
    private TextBox textBoxURL;
    private Button btBrowse;
    private Button btOk;
    private System.ComponentModel.Container components = null;
    private RadioButton rbStorage;
    private RadioButton rbResource;
    private RadioButton rbFile;
    private GroupBox groupBoxType;
    private Button btCancel;

    /// <summary>
    /// Which radio button is checked; GetSource maps the checked button to one of these values.
    /// </summary>
    internal enum CertificateSource
    {
      File,
      Storage,
      Resource
    }
    /// <summary>
    /// Used only when copying a resource file into the project; a null host makes that copy report
    /// that no project is selected.
    /// </summary>
    private IDesignerHost designerHost;
    /// <summary>
    /// Chooses the captions in ChangeType and whether the storage picker returns a public or a
    /// private object ID.
    /// </summary>
    private KeyFileTypes keyType;
    /// <summary>
    /// Text remembered for the File and Resource choices, which share it, so switching between
    /// those two keeps the same path.
    /// </summary>
    private string fileLocation = string.Empty;
    /// <summary>
    /// Text remembered for the Storage choice, kept apart from file paths so toggling the radio
    /// buttons does not mix them.
    /// </summary>
    private string storageLocation = string.Empty;

    public CertificateSelectForm(IDesignerHost host)
    {
      InitializeComponent();
      designerHost = host;
    }

    public CertificateSelectForm(IDesignerHost host, KeyFileTypes key)
    {
      InitializeComponent();
      designerHost = host;
      keyType = key;
      // A dialog built with the one-argument constructor keeps the certificate captions.
      ChangeType(keyType);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      textBoxURL = new System.Windows.Forms.TextBox();
      btBrowse = new System.Windows.Forms.Button();
      btOk = new System.Windows.Forms.Button();
      labelURL = new System.Windows.Forms.Label();
      groupBoxType = new System.Windows.Forms.GroupBox();
      rbResource = new System.Windows.Forms.RadioButton();
      rbStorage = new System.Windows.Forms.RadioButton();
      rbFile = new System.Windows.Forms.RadioButton();
      btCancel = new System.Windows.Forms.Button();
      groupBoxType.SuspendLayout();
      SuspendLayout();
      // 
      // textBoxURL
      // 
      textBoxURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      textBoxURL.Location = new System.Drawing.Point(16, 152);
      textBoxURL.Name = "textBoxURL";
      textBoxURL.Size = new System.Drawing.Size(312, 20);
      textBoxURL.TabIndex = 1;
      textBoxURL.Text = "";
      // 
      // btBrowse
      // 
      btBrowse.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      btBrowse.Location = new System.Drawing.Point(256, 185);
      btBrowse.Name = "btBrowse";
      btBrowse.TabIndex = 4;
      btBrowse.Text = "Select ...";
      btBrowse.Click += new System.EventHandler(btBrowse_Click);
      // 
      // btOk
      // 
      btOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      btOk.Location = new System.Drawing.Point(96, 185);
      btOk.Name = "btOk";
      btOk.TabIndex = 2;
      btOk.Text = "OK";
      btOk.Click += new System.EventHandler(btOk_Click);
      // 
      // labelURL
      // 
      labelURL.AutoSize = true;
      labelURL.Location = new System.Drawing.Point(16, 128);
      labelURL.Name = "labelURL";
      labelURL.Size = new System.Drawing.Size(50, 13);
      labelURL.TabIndex = 0;
      labelURL.Text = "Location:";
      // 
      // groupBoxType
      // 
      groupBoxType.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
      groupBoxType.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.rbResource,
                                                                          this.rbStorage,
                                                                          this.rbFile});
      groupBoxType.Location = new System.Drawing.Point(16, 8);
      groupBoxType.Name = "groupBoxType";
      groupBoxType.Size = new System.Drawing.Size(312, 112);
      groupBoxType.TabIndex = 5;
      groupBoxType.TabStop = false;
      groupBoxType.Text = "Certificate type";
      // 
      // rbResource
      // 
      rbResource.Location = new System.Drawing.Point(16, 48);
      rbResource.Name = "rbResource";
      rbResource.Size = new System.Drawing.Size(104, 28);
      rbResource.TabIndex = 1;
      rbResource.Text = "Resource";
      rbResource.CheckedChanged += new System.EventHandler(rbResource_CheckedChanged);
      // 
      // rbStorage
      // 
      rbStorage.Location = new System.Drawing.Point(16, 80);
      rbStorage.Name = "rbStorage";
      rbStorage.Size = new System.Drawing.Size(104, 28);
      rbStorage.TabIndex = 2;
      rbStorage.Text = "Storage";
      rbStorage.CheckedChanged += new System.EventHandler(rbStorage_CheckedChanged);
      // 
      // rbFile
      // 
      rbFile.Checked = true;
      rbFile.Location = new System.Drawing.Point(16, 16);
      rbFile.Name = "rbFile";
      rbFile.Size = new System.Drawing.Size(104, 28);
      rbFile.TabIndex = 0;
      rbFile.TabStop = true;
      rbFile.Text = "File";
      rbFile.CheckedChanged += new System.EventHandler(rbFile_CheckedChanged);
      // 
      // btCancel
      // 
      btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      btCancel.Location = new System.Drawing.Point(176, 185);
      btCancel.Name = "btCancel";
      btCancel.TabIndex = 3;
      btCancel.Text = "Cancel";
      // 
      // SshOptionURLForm
      // 
      AcceptButton = btOk;
      AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      CancelButton = btCancel;
      ClientSize = new System.Drawing.Size(344, 223);
      Controls.AddRange(new System.Windows.Forms.Control[] {
                                                             this.btCancel,
                                                             this.labelURL,
                                                             this.groupBoxType,
                                                             this.btOk,
                                                             this.btBrowse,
                                                             this.textBoxURL});
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SshOptionURLForm";
      ShowInTaskbar = false;
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Select certificate";
      groupBoxType.ResumeLayout(false);
      ResumeLayout(false);

    }

    private void btBrowse_Click(object sender, EventArgs e)
    {
      if (rbFile.Checked || rbResource.Checked)
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.Filter = "PEM files (*.pem)|*.pem|All files (*.*)|*.*";
        dlg.FilterIndex = 0;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Setting StorageID writes the text box, and the copy in fileLocation keeps the path if
          // the user switches away and back.
          StorageID = dlg.FileName;
          fileLocation = dlg.FileName;
        }
      }
      else if (rbStorage.Checked)
      {
        ProjectItemPicker form;
        if (keyType == KeyFileTypes.Public)
          form = new ProjectItemPicker(KeyFileTypes.Public);
        else
          form = new ProjectItemPicker(KeyFileTypes.Private);

        // Preselects the store in the picker from the part before the first dot. For "My.abc" the
        // store is "My", chosen only when the picker lists it.
        if (StorageID.IndexOf(".") != -1)
        {
          string store = StorageID.Substring(0, StorageID.IndexOf("."));
          if (store != string.Empty)
          {
            if (form.cbStore.Items.IndexOf(store) != -1)
              form.cbStore.SelectedItem = store;
          }
        }
        if (form.ShowDialog() == DialogResult.OK)
        {
          // Reads the text box after StorageID has just been set, so storageLocation holds the
          // newly built ID.
          StorageID = (keyType == KeyFileTypes.Public ? form.GetObjectID : form.GetPrivateObjectID) + "." + form.FindValue;
          storageLocation = textBoxURL.Text;
        }
      }
    }

    /// <summary>
    /// The URL prefix for the checked radio button; Resource is the fallback when neither File nor
    /// Storage is checked.
    /// </summary>
    private string StorageType
    {
      get
      {
        if (rbFile.Checked)
          return "file://";
        if (rbStorage.Checked)
          return "storage://";
        return "resource://";
      }
    }

    private string StorageID
    {
      get { return textBoxURL.Text; }
      set { textBoxURL.Text = value; }
    }

    internal string GetFullUrl()
    {
      return StorageType + StorageID;
    }

    /// <summary>
    /// The radio button has to be checked first, because its CheckedChanged handler overwrites the
    /// text box with a remembered location; the ID is written afterwards so it wins.
    /// </summary>
    internal void SetFromUrl(string value)
    {
      if (value.IndexOf("storage://") == 0)
        rbStorage.Checked = true;
      else if (value.IndexOf("resource://") == 0)
        rbResource.Checked = true;
      else
        rbFile.Checked = true;

      if (value.IndexOf(StorageType) == 0)
        StorageID = value.Remove(0, StorageType.Length);
      else
        StorageID = value;
    }

    internal CertificateSource GetSource()
    {
      if (rbFile.Checked)
        return CertificateSource.File;
      if (rbStorage.Checked)
        return CertificateSource.Storage;
      return CertificateSource.Resource;
    }

    /// <summary>
    /// Copies the chosen file into the project folder and adds it as an embedded resource. Any
    /// failure, including a short read, is shown in a message box and not thrown.
    /// </summary>
    private void AddCertFileToProject()
    {
      try
      {
        IIdeProject project = designerHost != null ? IdeFactory.CreateProject(designerHost) : null;
        if (project == null)
        {
          MessageBox.Show("Unable to add certificate file. No project selected.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
        string pathToProject = project.Path;
        string _fname = Path.GetFileNameWithoutExtension(textBoxURL.Text);
        string ext = Path.GetExtension(textBoxURL.Text);
        string _new_certname = _fname;
        // Finds a free name by appending 1, 2, 3 and so on. If "cert.pem" exists, it tries
        // "cert1.pem", then "cert2.pem", until one does not exist.
        if (File.Exists(pathToProject + _fname + ext))
        {
          for (uint i = 1; ; ++i)
          {
            if (File.Exists(pathToProject + _fname + i.ToString() + ext))
              continue;
            _new_certname = pathToProject + _fname + i.ToString() + ext;
            break;
          }
        }
        else
          _new_certname = pathToProject + _new_certname + ext;

        string fullPathFrom = textBoxURL.Text;
        using (System.IO.FileStream fsFrom = new System.IO.FileStream(fullPathFrom, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.FileStream fsTo = new System.IO.FileStream(_new_certname, System.IO.FileMode.Create))
        {
          // Reads the whole file in one call and treats fewer bytes than the stream length as a
          // failure rather than writing a partial copy.
          byte[] buff = new byte[fsFrom.Length];
          if (fsFrom.Read(buff, 0, buff.Length) != buff.Length)
            throw new Exception("Certificate file read failure.");
          fsTo.Write(buff, 0, buff.Length);
        }
        IIdeProjectItem item = project.Items.AddFromFile(_new_certname);
        item.BuildAction = BuildAction.EmbeddedResource;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Runs before the dialog closes; the button's DialogResult is OK, so the dialog still closes
    /// after a failed copy has shown its message.
    /// </summary>
    private void btOk_Click(object sender, EventArgs e)
    {
      if (this.GetSource() == CertificateSource.Resource)
      {
        AddCertFileToProject();
      }
    }

    /// <summary>
    /// Saves the text box into fileLocation when File is unchecked and restores it when File is
    /// checked again; the Resource handler does the same with the same field.
    /// </summary>
    private void rbFile_CheckedChanged(object sender, EventArgs e)
    {
      if (rbFile.Checked)
      {
        textBoxURL.Text = fileLocation;
      }
      else
      {
        fileLocation = textBoxURL.Text;
      }
    }

    private void rbResource_CheckedChanged(object sender, EventArgs e)
    {
      if (rbResource.Checked)
      {
        textBoxURL.Text = fileLocation;
      }
      else
      {
        fileLocation = textBoxURL.Text;
      }
    }

    /// <summary>
    /// Same save-and-restore pattern, but with storageLocation, so storage IDs and file paths stay
    /// apart.
    /// </summary>
    private void rbStorage_CheckedChanged(object sender, EventArgs e)
    {
      if (rbStorage.Checked)
      {
        textBoxURL.Text = storageLocation;
      }
      else
      {
        storageLocation = textBoxURL.Text;
      }
    }

    /// <summary>
    /// For a public key the Storage choice is hidden, so only File and Resource can be picked.
    /// </summary>
    private void ChangeType(KeyFileTypes key)
    {
      if (key == KeyFileTypes.Private)
      {
        Text = "Select Key";
        groupBoxType.Text = "Key type";
      }
      else
      {
        Text = "Select Public Key";
        groupBoxType.Text = "Public Key type";
        rbStorage.Visible = false;
      }
    }
  }
  #endregion

  #region LicenseInformationDialog
  /// <summary>
  /// Subclasses set ProductName, ProviderName, ProductTitle and ComponentName and call
  /// ShowLicenseInfo, which fills the table once and then shows the form modally.
  /// </summary>
  internal abstract class LicenseInformationForm : Form
  {
    /// <summary>
    /// Project Kind value, compared after upper-casing, that marks a solution folder whose
    /// subprojects must be walked recursively.
    /// </summary>
    private const string SolutionFolderKind = "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}";

    protected string ProductName;
    protected string ProviderName;
    protected string ProductTitle;
    protected string ComponentName;
    /// <summary>
    /// Set by ShowLicenseInfo before Fill runs; Fill reads the solution through it, so Fill must
    /// not run before that call.
    /// </summary>
    private _DTE dte;
    private Solution solution;
    /// <summary>
    /// Null until the first Fill; BuildNew replaces it on every refill, and the null check in Fill
    /// tells the first build from later ones.
    /// </summary>
    private Devart.Common.Addin.LicenseInfoPanel licenseInfoPanel = null;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbEdition;
    protected System.Windows.Forms.Label titleLabel;
    /// <summary>
    /// Hidden placeholder whose location and size give the first LicenseInfoPanel its bounds and
    /// give Fill the base for resizing the form.
    /// </summary>
    private System.Windows.Forms.DataGrid dataGridView2;
    
    public LicenseInformationForm()
    {
      InitializeComponent();
      ShowIcon = false;
      dataGridView2.Visible = false;
    }

    protected abstract string GetProductName();

    /// <summary>
    /// Swaps in a fresh panel. The first panel takes the placeholder grid's bounds; later ones take
    /// the bounds of the panel they replace.
    /// </summary>
    private void BuildNew()
    {
      Devart.Common.Addin.LicenseInfoPanel old = null;
      if ((licenseInfoPanel != null))
      {
        old = licenseInfoPanel;
        Controls.Remove(old);
      }
      licenseInfoPanel = new Devart.Common.Addin.LicenseInfoPanel();
      licenseInfoPanel.SetActionHandler(new EventHandler(button_Click));
      if (old == null)
      {
        licenseInfoPanel.Location = dataGridView2.Location;
        licenseInfoPanel.Size = dataGridView2.Size;
      }
      else
      {
        licenseInfoPanel.Location = old.Location;
        licenseInfoPanel.Size = old.Size;
      }
      Controls.Add(licenseInfoPanel);
    }
    /// <summary>
    /// Handles action buttons in the panel. Each button's Tag holds the DataRow added by
    /// AddException, and the row's Action and Parameter1 say what to do.
    /// </summary>
    private void button_Click(object sender, EventArgs e)
    {
      try
      {
        DataRow row = (DataRow)((Button)sender).Tag;
        _ = row["Project"];
        BuildActionKind action = (BuildActionKind)((int)(row["Action"]));
        string filename = row["File"] as string;
        object parameter1 = row["Parameter1"];
        switch (action)
        {
          case BuildActionKind.ChangeBuildActionToEmbeddedResource:
            {
              bool ok = false;
              ProjectItem item = parameter1 as ProjectItem;
              // EnvDTE property collections are 1-based. The loop stops at the first property
              // named BuildAction and sets it to embedded resource.
              for (int j = 1; j <= item.Properties.Count; j++)
              {
                Property prop = item.Properties.Item(j);
                if (prop.Name == "BuildAction")
                {
                  prop.Value = prjBuildAction.prjBuildActionEmbeddedResource;
                  ok = true;
                  break;
                }
              }

              if (ok)
                MessageBox.Show("Build Action was changed to Embedded Resource for " + filename);
              else
                MessageBox.Show("Cannot change Build Action for " + filename);
              break;
            }
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, ProductName);
      }
      finally
      {
        // Refills the table whether or not the action succeeded, so the shown messages match the
        // project's new state; a failing refill is shown and then rethrown.
        try
        {
          Fill();
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, ProductName);
          throw;
        }
      }
    }
    
    private void InitializeComponent()
    {
      btnClose = new System.Windows.Forms.Button();
      dataGridView2 = new System.Windows.Forms.DataGrid();
      panel1 = new System.Windows.Forms.Panel();
      lbEdition = new System.Windows.Forms.Label();
      titleLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(dataGridView2)).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // 
      // btnClose
      // 
      btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      btnClose.Location = new System.Drawing.Point(607, 299);
      btnClose.Name = "btnClose";
      btnClose.Size = new System.Drawing.Size(75, 23);
      btnClose.TabIndex = 0;
      btnClose.Text = "Close";
      // 
      // dataGridView2
      // 
      dataGridView2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
        | AnchorStyles.Left)
        | AnchorStyles.Right));
      dataGridView2.DataMember = "";
      dataGridView2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      dataGridView2.Location = new System.Drawing.Point(8, 69);
      dataGridView2.Name = "dataGridView2";
      dataGridView2.Size = new System.Drawing.Size(678, 220);
      dataGridView2.TabIndex = 1;
      // 
      // panel1
      // 
      panel1.BackColor = System.Drawing.Color.White;
      panel1.Controls.Add(lbEdition);
      panel1.Controls.Add(titleLabel);
      panel1.Dock = System.Windows.Forms.DockStyle.Top;
      panel1.Location = new System.Drawing.Point(0, 0);
      panel1.Name = "panel1";
      panel1.Size = new System.Drawing.Size(694, 63);
      panel1.TabIndex = 12;
      // 
      // lbEdition
      // 
      lbEdition.AutoSize = true;
      lbEdition.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      lbEdition.ForeColor = System.Drawing.Color.Navy;
      lbEdition.Location = new System.Drawing.Point(37, 38);
      lbEdition.Name = "lbEdition";
      lbEdition.Size = new System.Drawing.Size(127, 17);
      lbEdition.TabIndex = 4;
      lbEdition.Text = "License Information";
      // 
      // titleLabel
      // 
      titleLabel.AutoSize = true;
      titleLabel.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      titleLabel.ForeColor = System.Drawing.Color.Navy;
      titleLabel.Location = new System.Drawing.Point(19, 12);
      titleLabel.Name = "label1";
      titleLabel.Size = new System.Drawing.Size(124, 23);
      titleLabel.TabIndex = 3;
      titleLabel.Text = "Devart .NET";
      // 
      // LicenseInformationDialog
      // 
      AcceptButton = btnClose;
      AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      ClientSize = new System.Drawing.Size(694, 334);
      Controls.Add(panel1);
      Controls.Add(dataGridView2);
      Controls.Add(btnClose);
      HelpButton = true;
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(250, 220);
      Name = "LicenseInformationDialog";
      ShowInTaskbar = false;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "License Information";
      Load += new EventHandler(LicenseInformationDialog_Load);
      HelpButtonClicked += new System.ComponentModel.CancelEventHandler(basefrm_HelpButtonClicked);
      HelpRequested += new System.Windows.Forms.HelpEventHandler(basefrm_HelpRequested);
      ((System.ComponentModel.ISupportInitialize)(dataGridView2)).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);

    }
    /// <summary>
    /// Builds the message table from scratch. It adds registration status, then the loaded assembly
    /// editions, then each project's license checks, and puts the table into a new panel.
    /// </summary>
    private void Fill()
    {
      DataTable data = new DataTable();
      data.Columns.Add("Type", typeof(int));
      data.Columns.Add("Description", typeof(string));
      data.Columns.Add("Project", typeof(object));
      data.Columns.Add("File", typeof(string));
      data.Columns.Add("Action", typeof(int));
      data.Columns.Add("Parameter1", typeof(object));

      string device_id;
      string license_str;
      // A non-zero result becomes one error row. Codes 1 to 3 have fixed texts, and any other code
      // asks DbMessagesBase for its text.
      int registration_result = Devart.Common.DbMessagesBase.GetInstance().GetRegistrationResult(out device_id, out license_str);
      if (registration_result != 0)
      {
        string message;
        switch (registration_result)
        {
          case 1:
            message = ProductName + " is not installed or installed not correctly.";
            break;
          case 2:
            message = ProductName + " is installed not correctly.";
            break;
          case 3:
            message = "Sorry, your trial period has expired.\r\nTo order registered version please visit Devart site";
            break;
          default:
            message = Devart.Common.DbMessagesBase.GetInstance().GetRegistrationResultText(registration_result, license_str);
            break;
        }
        AddException(data, null, MessageSeverity.Error, message);
      }

      // get assemblies
      string[] names = new string[] { "Devart.Data." + ProviderName, "Devart.CF.Data." + ProviderName + ".Design", "Devart.CF.Data." + ProviderName + ".Vs" };
      Assembly[] assemblies = new Assembly[names.Length];
      for (int i = 0; i < names.Length; i++)
        try
        {
          // Tries a partial-name load, then AppDomain.Load. Any exception is swallowed and leaves
          // null, which GetAssemblyInformation counts as 0.
          assemblies[i] = Assembly.LoadWithPartialName(names[i]);
          if (assemblies[i] == null)
            assemblies[i] = AppDomain.CurrentDomain.Load(names[i]);
        }
        catch { }
      int[] parts_status = new int[names.Length];
      int all_status = 0;
      for (int i = 0; i < names.Length; i++)
      {
        parts_status[i] = GetAssemblyInformation(assemblies[i]);
        // ORs the per-assembly codes (0 unknown, 1 standard, 2 trial). Statuses {1, 2, 0} give 3,
        // which means standard and trial assemblies are mixed.
        all_status |= parts_status[i];
      }

      if (all_status == 3)
      {
        string edition = "";
        for (int i = 0; i < names.Length; i++)
        {
          Assembly assembly = assemblies[i];
          if (assembly != null)
            edition += (edition != "" ? ", " : "") + assembly.GetName().Name + ": " + (GetEdition(assemblies[i]) == "" ? "unknown" : GetEdition(assembly));
        }
        AddException(data, null, MessageSeverity.Error, "Incompatible " + ProductName + " assemblies are loaded :" + edition);
      }
      // All statuses are 0 here, so every name passes the check and all three names are listed.
      if (all_status == 0)
      {
        string failedNames = "";
        for (int i = 0; i < names.Length; i++)
          failedNames += (failedNames != "" ? ", " : "") + (parts_status[i] == 0 ? names[i] : "");
        AddException(data, null, MessageSeverity.Warning, "Cannot get information about versions for " + failedNames);
      }

      solution = dte.Solution;
      // Solution.Projects is 1-based; solution folders are walked recursively and everything else
      // goes to FillProject.
      for (int i = 1, count = solution.Projects.Count; i <= count; i++)
      {
        Project project = solution.Projects.Item(i);
        switch (project.Kind.ToUpper(CultureInfo.InvariantCulture))
        {
          case SolutionFolderKind:
            FillSolutionProject(data, project);
            break;
          default:
            FillProject(data, project);
            break;
        }
      }

      if (data.Rows.Count == 0)
        AddException(data, null, MessageSeverity.Information, "There is no opened projects.");

      // The first build resizes the form by the gap between the placeholder and the panel's grid,
      // with height clamped to 250..500, so a computed 620 becomes 500.
      bool fresh_table = licenseInfoPanel == null;
      if (fresh_table)
      {
        BuildNew();
        licenseInfoPanel.ShowData(data);
        Size size_diff = Size - dataGridView2.Size + licenseInfoPanel.dataGridView2.Size;
        size_diff.Height = Math.Max(250, Math.Min(500, size_diff.Height));
        Size = size_diff;
        licenseInfoPanel.HideInternalBorders(false);
      }
      else
      {
        BuildNew();
        licenseInfoPanel.ShowData(data);
        // On a refill the replacement keeps the previous panel's bounds less 3 pixels each way,
        // and hides its internal borders.
        licenseInfoPanel.Size -= new Size(3, 3);
        licenseInfoPanel.HideInternalBorders(true);
      }
      // Centers the panel horizontally. The Close button's right edge is moved to one pixel past
      // the panel's right edge, and the button is centered vertically in the space below it.
      licenseInfoPanel.Location = new Point((ClientSize.Width - licenseInfoPanel.Width) / 2, licenseInfoPanel.Location.Y);
      int diff = licenseInfoPanel.Width + licenseInfoPanel.Left - btnClose.Left - btnClose.Width + 1;
      btnClose.Left += diff;
      btnClose.Top = (ClientSize.Height - licenseInfoPanel.Bottom - btnClose.Height) / 2 + licenseInfoPanel.Bottom + 1;
    }

    /// <summary>
    /// Walks a solution folder's items. Items without a SubProject are skipped, and nested folders
    /// recurse so projects at any depth reach FillProject.
    /// </summary>
    private void FillSolutionProject(DataTable data, Project project)
    {
      for (int j = project.ProjectItems.Count, k = 1; k <= j; k++)
      {
        Project subproject = project.ProjectItems.Item(k).SubProject;
        if (subproject == null) continue;

        switch (subproject.Kind.ToUpper(CultureInfo.InvariantCulture))
        {
          case SolutionFolderKind:
            FillSolutionProject(data, subproject);
            break;
          default:
            FillProject(data, subproject);
            break;
        }
      }
    }

    private void FillProject(DataTable data, Project project)
    {
      // These four Kind values get one information row and no further checks.
      switch (project.Kind.ToUpper(CultureInfo.InvariantCulture))
      {
        case "{D183A3D8-5FD8-494B-B014-37F57B35E655}":
        case "{D2ABAB84-BF74-430A-B69E-9DC6D40DDA17}":
        case "{999D2CB9-9277-4465-A902-1604ED3686A3}":
        case "{F14B399A-7131-4C87-9E4B-1186C45EF12D}":
          {
            AddException(data, project, MessageSeverity.Information, "Application with this project type will run with installed " + ProductName);
            return;
          }
        default:
          break;
      }
      try
      {
        // Projects with no file name or configuration manager are skipped without a row; an
        // exception while reading them gives the unknown-type warning.
        if (project.FileName == null || project.FileName == "" || project.ConfigurationManager == null)
          //not a full project
          return;
      }
      catch
      {
        AddException(data, project, MessageSeverity.Warning, "Unknown project type. Embed licensing information if needed according to " + ProductName + " documentation");
        return;
      }

      VSLangProj.Reference reference = ProjectHelper.GetReference(project, "Devart.Data." + ProviderName);
      ProjectItem[] licx_items = ProjectHelper.GetProjectItemsByName(project, "licenses.licx");
      // A warning is added only for more than one licenses.licx file; none or one adds nothing
      // here.
      if (licx_items != null && licx_items.Length > 1)
        AddException(data, project, MessageSeverity.Warning, "Project has " + licx_items.Length.ToString() + " licenses.licx files.");
      ProjectKind type = GetProjectType(project);
      // Only device application and class library projects are checked further; every other kind,
      // UNKNOWN included, gets the same embed-licensing warning.
      switch (type)
      {
        case ProjectKind.UNKNOWN:
          AddException(data, project, MessageSeverity.Warning, "Unknown project type. Embed licensing information if needed according to " + ProductName + " documentation");
          return;
        case ProjectKind.NETCF_APPLICATION:
        case ProjectKind.NETCF_CLASS_LIBRARY:
          CheckProject(data, project, reference, licx_items); break;
        default:
          AddException(data, project, MessageSeverity.Warning, "Unknown project type. Embed licensing information if needed according to " + ProductName + " documentation");
          break;
      }
    }

    /// <summary>
    /// Maps the integer OutputType 0, 1, 2 to application, console or class library, and to device
    /// kinds when PlatformFamily is PocketPC, WindowsCE or Smartphone. An integer WebSiteType
    /// overrides the result with ASP_NET.
    /// </summary>
    private static ProjectKind GetProjectType(Project project)
    {
      ProjectKind res = ProjectKind.UNKNOWN;

      object outputType = ProjectHelper.GetProperty(project.Properties, "OutputType");
      bool isPocketPc = false;
      object o = ProjectHelper.GetProperty(project.Properties, "SDEProjectExtender.PlatformFamily");
      isPocketPc = (o is string && ((string)o == "PocketPC" || (string)o == "WindowsCE" || (string)o == "Smartphone"));

      if (outputType != null && outputType.GetType() == typeof(System.Int32))
        switch ((System.Int32)outputType)
        {
          case 0:
            res = isPocketPc ? ProjectKind.NETCF_APPLICATION : ProjectKind.WINDOWS_FORMS;
            break;
          case 1:
            res = isPocketPc ? ProjectKind.NETCF_APPLICATION : ProjectKind.CONSOLE;
            break;//Console Application
          case 2:
            res = isPocketPc ? ProjectKind.NETCF_CLASS_LIBRARY : ProjectKind.CLASS_LIBRARY;
            break;//ClassLibrary 
          default:
            break;
        }
      outputType = ProjectHelper.GetProperty(project.Properties, "WebSiteType");
      if (outputType != null && outputType.GetType() == typeof(System.Int32))
        res = ProjectKind.ASP_NET;
      return res;
    }

    /// <summary>
    /// Adds a message row that has no fix-up action, file or parameter.
    /// </summary>
    private static void AddException(DataTable data, object project, MessageSeverity type, string description)
    {
      AddException(data, project, type, description, BuildActionKind.Nop, null, null);
    }

    /// <summary>
    /// Skips a row that matches an existing one on Type, Description and Project. A null project is
    /// stored as DBNull, which object.Equals does not match against null, so the check only
    /// suppresses repeats that name a project.
    /// </summary>
    private static void AddException(DataTable data, object project, MessageSeverity type, string description, BuildActionKind action, string file, object param1)
    {
      for (int i = 0; i < data.Rows.Count; i++)
      {
        DataRow row = data.Rows[i];
        if (object.Equals(row["Type"], (int)type) && object.Equals(row["Description"], description) && object.Equals(row["Project"], project))
          return;
      }

      DataRow my_row = data.NewRow();

      my_row["Type"] = (int)type;
      my_row["Description"] = description;
      my_row["Project"] = project == null ? DBNull.Value : project;
      my_row["Action"] = (int)action;
      my_row["File"] = file != null ? (object)file : DBNull.Value;
      my_row["Parameter1"] = param1 == null ? DBNull.Value : param1;

      data.Rows.Add(my_row);
    }

    /// <summary>
    /// Checks each Devart.Data.&lt;provider&gt;.licenses item and returns -1 when no file showed a
    /// license is needed, 1 when one is needed but none was valid, and 0 when a valid one was
    /// found.
    /// </summary>
    private int CheckErrorLicx(DataTable data, Project project)
    {
      bool license_needed = false;
      bool license_found = false;

      string applicationName = "Devart.Data." + ProviderName;

      ProjectItem[] license_items = ProjectHelper.GetProjectItemsByNameOrParent(project, applicationName + ".licenses", true);
      for (int i = license_items == null ? 0 : license_items.Length, j = 0; j < i; j++)
      {
        ProjectItem license_item = license_items[j];
        string file = ProjectHelper.GetProperty(license_item.Properties, "FullPath") as string;
        if (file != null)
        {
          object build_action = ProjectHelper.GetProperty(license_item.Properties, "BuildAction");
          // Only an integer build action other than 3 adds an error row, and that row carries the
          // action and item that button_Click uses to change it.
          if (build_action != null && build_action.GetType() == typeof(System.Int32) && (int)build_action != 3)
            AddException(data, project, MessageSeverity.Error, "Build Action must be \"Embedded Resource\" for " + file + " file.",
              BuildActionKind.ChangeBuildActionToEmbeddedResource, file, license_item);

          FileStream stream = null;
          try
          {
            stream = new FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
          }
          catch (Exception)
          {
            AddException(data, project, MessageSeverity.Error, "Cannot read from file " + file + ".");
          }
          if (stream != null)
            try
            {
              string key = null;

              byte[] data_array = null;
              string text = null;
              if (stream != null)
              {
                data_array = new byte[stream.Length];
                stream.Read(data_array, 0, (int)stream.Length);
                // The file bytes are decoded with the system default encoding and checked against
                // the project's AssemblyName.
                text = System.Text.Encoding.Default.GetString(data_array, 0, data_array.Length);
              }

              string assemblyName = ProjectHelper.GetProperty(project.Properties, "AssemblyName") as string;
              System.Int32 result = Devart.Common.DbMessagesBase.GetInstance().GetAssemblyInformation(text, assemblyName, true, out key);
              // Traces: result 0 sets both flags, giving 0; result 2 or 3 adds an error and gives
              // 1; result 1 adds the DbMessagesBase text but leaves license_needed false, giving
              // -1 if no other file changes it.
              if (result != 1)
                license_needed = true;
              if (result != 0)
              {
                string description;
                switch (result)
                {
                  case 2:
                    description = "License is not valid in " + file + " file.";
                    break;
                  case 3:
                    description = "License is expired in " + file + " file.";
                    break;
                  default:
                    description = Devart.Common.DbMessagesBase.GetInstance().GetRegistrationResultText(result, key);
                    break;
                }
                AddException(data, project, MessageSeverity.Error, description);
              }
              else
                license_found = true;

            }
            finally
            {
              stream.Close();
            }
        }
      }
      if (!license_needed)
        return -1;
      if (!license_found)
        return 1;
      return 0;
    }

    /// <summary>
    /// Returns 2 when the first configuration attribute contains "trial", 1 when it contains
    /// "standard" (case-insensitive), and 0 otherwise or for a null assembly.
    /// </summary>
    private int GetAssemblyInformation(Assembly assembly)
    {
      if (assembly == null)
        return 0;
      object[] items = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute), true);
      if ((items != null) && (items.Length > 0))
      {
        if (((System.Reflection.AssemblyConfigurationAttribute)(items[0])).Configuration.ToLower(CultureInfo.InvariantCulture).IndexOf("trial") >= 0)
          return 2;
        if (((System.Reflection.AssemblyConfigurationAttribute)(items[0])).Configuration.ToLower(CultureInfo.InvariantCulture).IndexOf("standard") >= 0)
          return 1;
        return 0;
      }

      return 0;
    }

    /// <summary>
    /// Returns the raw configuration text, or an empty string, which Fill shows as "unknown".
    /// </summary>
    private string GetEdition(Assembly assembly)
    {
      if (assembly == null)
        return "";
      object[] items = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute), true);
      if ((items != null) && (items.Length > 0))
      {
        return ((System.Reflection.AssemblyConfigurationAttribute)(items[0])).Configuration;
      }

      return "";
    }

    /// <summary>
    /// Turns CheckErrorLicx's code into a summary row. For -1 the row depends on whether the
    /// project references the provider assembly; for 1 the errors already added are left to speak.
    /// </summary>
    private void CheckProject(DataTable data, Project project, VSLangProj.Reference reference, ProjectItem[] licxList)
    {
      int err = CheckErrorLicx(data, project);
      if (err == -1)
      {
        if (reference == null)
          AddException(data, project, MessageSeverity.Information, "License is not needed. The module does not have a reference to Devart.Data." + ProviderName + ".");
        else
          AddException(data, project, MessageSeverity.Error, "The module has a reference to Devart.Data." + ProviderName + ". It must have license information inside. Recompile the project.");
        return;
      }
      if (err == 0)
        AddException(data, project, MessageSeverity.Information, "The project has correct license resource.");
    }

    #region public
    /// <summary>
    /// Stores the DTE before Fill so the solution can be read. A Fill failure is shown, but the
    /// dialog still opens.
    /// </summary>
    public void ShowLicenseInfo(_DTE dte)
    {
      this.dte = dte;
      try
      {
        Fill();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, ProductName);
      }

      ShowDialog();
    }
    #endregion

    #region handlers
    private void LicenseInformationDialog_Load(object sender, EventArgs e)
    {
    }

    private void InternalHelpRequest()
    {
      GetProductName();
    }

    private void basefrm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.InternalHelpRequest();
    }

    private void basefrm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs e)
    {
      this.InternalHelpRequest();
    }
    #endregion
  }
  #endregion
}
