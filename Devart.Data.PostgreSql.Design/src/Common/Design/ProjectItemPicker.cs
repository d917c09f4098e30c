/*
 * Lets the user pick a certificate from one of the current user's certificate stores. A combo box
 * of store names drives a list box: each change of the selected store reloads the list with that
 * store's certificates. For the Private key type, only certificates that hold a private key are
 * listed. After the dialog closes, the caller reads the chosen store name and the certificate's
 * thumbprint through the properties.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Devart.Common.Design
{
  /// <summary>
  /// The kinds of key files that a connection's SSL and SSH options name.
  /// </summary>
  public enum KeyFileTypes
  {
    Public,
    Private,
    SshPrivateKey,
    SshHostKey
  }

  /// <summary>
  /// Picks a certificate from the current user's certificate stores. The choice is the store's name
  /// (GetObjectID, or GetPrivateObjectID for a certificate with its private key) and the certificate's
  /// thumbprint (FindValue).
  /// </summary>
  internal class ProjectItemPicker : Form
  {
    public ComboBox cbStore;
    private ListBox lbCertificates;
    /// <summary>
    /// Decides the dialog's title and whether LoadCertificates drops certificates without a private
    /// key.
    /// </summary>
    private readonly KeyFileTypes keyType;

    public ProjectItemPicker(KeyFileTypes keyType)
    {
      this.keyType = keyType;
      cbStore = new ComboBox();
      lbCertificates = new ListBox();
      Button btOk = new Button();
      Button btCancel = new Button();
      cbStore.DropDownStyle = ComboBoxStyle.DropDownList;
      cbStore.SetBounds(12, 12, 360, 21);
      // The items are the enum names, such as "My", because LoadCertificates parses the selected
      // text back with Enum.Parse.
      foreach (StoreName store in Enum.GetValues(typeof(StoreName)))
        cbStore.Items.Add(store.ToString());
      cbStore.SelectedIndexChanged += delegate { LoadCertificates(); };
      lbCertificates.SetBounds(12, 42, 360, 160);
      // The list shows each certificate's Subject, while the items stay X509Certificate2 objects
      // for FindValue to read.
      lbCertificates.DisplayMember = "Subject";
      btOk.SetBounds(216, 212, 75, 23);
      btOk.Text = "OK";
      btOk.DialogResult = DialogResult.OK;
      btCancel.SetBounds(297, 212, 75, 23);
      btCancel.Text = "Cancel";
      btCancel.DialogResult = DialogResult.Cancel;
      Controls.AddRange(new Control[] { cbStore, lbCertificates, btOk, btCancel });
      AcceptButton = btOk;
      CancelButton = btCancel;
      ClientSize = new System.Drawing.Size(384, 247);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      Text = keyType == KeyFileTypes.Private ? "Select Certificate with Private Key" : "Select Certificate";
      // This is done after the handler is attached and the list box exists, so the change of
      // selection can fill the list with the My store.
      cbStore.SelectedItem = StoreName.My.ToString();
    }

    private void LoadCertificates()
    {
      lbCertificates.Items.Clear();
      // Every store is opened under CurrentUser and read-only. An exception while opening or
      // reading leaves the list with whatever was added before it, and finally still closes the
      // store.
      X509Store store = new X509Store((StoreName)Enum.Parse(typeof(StoreName), GetObjectID), StoreLocation.CurrentUser);
      try
      {
        store.Open(OpenFlags.ReadOnly);
        foreach (X509Certificate2 certificate in store.Certificates)
          if (keyType != KeyFileTypes.Private || certificate.HasPrivateKey)
            lbCertificates.Items.Add(certificate);
      }
      catch (Exception)
      {
      }
      finally
      {
        store.Close();
      }
    }

    public string GetObjectID
    {
      get { return (string)cbStore.SelectedItem; }
    }

    public string GetPrivateObjectID
    {
      get { return (string)cbStore.SelectedItem; }
    }

    public string FindValue
    {
      get
      {
        X509Certificate2 certificate = lbCertificates.SelectedItem as X509Certificate2;
        // Gives an empty string when no certificate is selected.
        return certificate == null ? "" : certificate.Thumbprint;
      }
    }
  }
}
