/*
 * Renames legacy provider identifiers inside a project file's text and saves the file only when
 * something changed. ConvertFile reads the whole file while detecting its encoding, runs
 * ReplaceProviderNames over it, and writes it back with that same encoding. SolutionUpgradeWizard
 * also calls the static read, write and rename methods directly.
 */
using System;
using System.Text;
using System.IO;

namespace Devart.Common.Wizards
{
  #region ProjectFileConverter

  internal class ProjectFileConverter
  {
    private const int cBufferSize = 4096;
    /// <summary>
    /// The system's code page, read and written without a byte order mark. Under Mono that code page is
    /// UTF-8, whose default form would add a mark to files that had none.
    /// </summary>
    private static readonly Encoding cSystemEncoding = Encoding.Default is UTF8Encoding ? new UTF8Encoding(false) : Encoding.Default;
    /// <summary>
    /// Even entries are search strings and the odd entry after each is its replacement, applied in
    /// array order. Longer names must therefore precede names they contain: "PgSqlDirectFactory" is
    /// replaced before "SqlDirectFactory" can match inside it, and "JallaRel.MySql" becomes
    /// "Devart.Data.MySql" before the bare "JallaRel" pair runs.
    /// </summary>
    private static string[] cReplaceFromPatterns = new string[] {
      "PgSqlDirectFactory", "PgSqlProviderFactory",
      "MySqlDirectFactory", "MySqlProviderFactory",
      "SqlDirectFactory", "SqlServerProviderFactory",
      "JallaRel.MySql", "Devart.Data.MySql",
      "JallaRel.PostgreSql", "Devart.Data.PostgreSql",
      "JallaRel.Oracle", "Devart.Data.Oracle",
      "JallaRel.SqlDirect", "Devart.Data.SqlServer",
      "JallaRel.SQLite", "Devart.Data.SQLite",
      "JallaRel.UniDirect", "Devart.Data.Universal",
      "JallaRel", "Devart"
    };

    /// <summary>
    /// Each pair works on the output of the pairs before it. The out flag becomes true if at least
    /// one search string occurred.
    /// </summary>
    public static string ReplaceProviderNames(string contents, out bool what)
    {
      what = false;
      for (int i = 0; i < cReplaceFromPatterns.Length; i += 2)
      {
        if (contents.IndexOf(cReplaceFromPatterns[i]) != -1)
        {
          what = true;
          contents = contents.Replace(cReplaceFromPatterns[i], cReplaceFromPatterns[i + 1]);
        }
      }
      return contents;
    }

    public bool ConvertFile(string path)
    {
      Encoding currentEncoding;
      bool result;
      string contents = ReadFileText(path, out currentEncoding);
      contents = ReplaceProviderNames(contents, out result);
      if (result)
      {
        WriteFileText(path, contents, currentEncoding);
      }
      return result;
    }

    public static string ReadFileText(string fileName, out Encoding currentEncoding)
    {
      // The reader uses a byte order mark when one is present and otherwise decodes with
      // cSystemEncoding.
      StreamReader textReader = new StreamReader(File.OpenRead(fileName), cSystemEncoding, true);
      textReader.BaseStream.Seek(0, SeekOrigin.Begin);

      StringBuilder text = new StringBuilder(cBufferSize);
      int v;
      char[] arr = new char[cBufferSize];
      do
      {
        v = textReader.Read(arr, 0, arr.Length);
        text.Append(arr, 0, v);
      } while (v != 0);

      // Read after the loop, because the reader settles on its encoding only after inspecting the
      // first bytes.
      currentEncoding = textReader.CurrentEncoding;
      textReader.DiscardBufferedData();
      textReader.Close();
      return text.ToString();
    }

    public static void WriteFileText(string fileName, string text, Encoding encoding)
    {
      StreamWriter textWriter = new StreamWriter(fileName, false, encoding, cBufferSize);
      textWriter.Write(text);
      textWriter.Close();
    }
  }
  #endregion ProjectFileConverter
}
