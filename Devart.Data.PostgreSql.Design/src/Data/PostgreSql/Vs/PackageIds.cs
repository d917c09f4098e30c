/*
 * Holds the package's identifiers, one as a string constant and one as a Guid.
 */
namespace Devart.Data.PostgreSql.Vs
{
  internal static class PackageIds
  {
    public const string PackageGuidString = "181FCF98-A22E-4f1c-B21B-FF1317E3C10D";
    public static readonly System.Guid PackageGuid = new System.Guid("9302C47E-696C-4eaa-AE09-CF42F1F347E5");
  }
}
