using System;
using System.Runtime.InteropServices;

namespace Devart.Common.Addin
{
  /// <summary>
  /// What an add-in tells of its product: names, version tags, links, its registry key and its toolbox
  /// items ("type, assembly[,assembly]").
  /// </summary>
  internal class AddinInfo
  {
    public string ShortVersionTag;
    public string VersionTag;
    public string ProductName;
    public string AssemblyFullName;
    public string HomePageLink;
    public string FeedbackUrl;
    public string ProductPageLink;
    public string PurchaseLink;
    public string RegistryPath;
    public string ToolboxCategory;
    public string MenuCaption;
    public string[] ToolboxItems;
  }

  /// <summary>
  /// The OLE service provider of the IDE's automation object, which hands out the IDE's services by GUID.
  /// </summary>
  [ComImport, Guid("6D5140C1-7436-11CE-8034-00AA006009FA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ServiceProvider
  {
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object QueryService(ref Guid guidService, ref Guid riid);
  }
}
