namespace Devart.Common
{
  /// <summary>
  /// The product's registration and licence checks. This build holds no registration: the state it reads
  /// is "not registered", no key is made, and no licence file passes.
  /// </summary>
  internal class DbMessagesBase
  {
    private const int NotRegistered = 4;
    private const int LicenseNotValid = 2;
    private static readonly DbMessagesBase instance = new DbMessagesBase();

    public static DbMessagesBase GetInstance()
    {
      return instance;
    }

    public int GetRegistrationResult(out string deviceId, out string licenseStr)
    {
      deviceId = "";
      licenseStr = null;
      return NotRegistered;
    }

    public string GetRegistrationResultText(int result, string licenseStr)
    {
      return result == NotRegistered ? "The product is not registered." : "The licence check failed (" + result + ").";
    }

    public int GetAssemblyInformation(string licenseText, string assemblyName, bool checkExpiration, out string key)
    {
      key = null;
      return LicenseNotValid;
    }
  }
}
