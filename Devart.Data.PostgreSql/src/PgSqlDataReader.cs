/*
 * Reads every result set of an NpgsqlDataReader in its constructor and then serves them from
 * memory. The constructor copies each result's column names, CLR types, server type names and row
 * values into Result objects. Read, NextResult and the getters only move indexes over that list,
 * so the Npgsql reader can be disposed as soon as construction ends. Typed getters go through
 * NotNull and Convert with the current culture: a NULL throws InvalidCastException, and a value of
 * another type is converted wherever Convert allows it. Close closes the connection given at
 * construction, if there is one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// The rows of a command, read in full when the command ran: the connection is free for other commands
    /// while this reader stays open. Getters take an ordinal or a column name (of any case) and convert loosely.
    /// </summary>
    public class PgSqlDataReader : DbDataReader
    {
        /// <summary>
        /// One buffered result set. The three arrays are parallel and indexed by ordinal, and each
        /// row is an object array holding FieldCount values in the same order.
        /// </summary>
        private sealed class Result
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        private readonly List<Result> results = new List<Result>();
        private readonly int recordsAffected;
        /// <summary>
        /// Close closes this connection when it is non-null; when it is null, the connection stays
        /// open.
        /// </summary>
        private readonly PgSqlConnection connectionToClose;
        private int resultIndex;
        /// <summary>
        /// The value -1 means before the first row, and Rows.Count means past the last row; Row
        /// accepts only the values in between.
        /// </summary>
        private int rowIndex = -1;
        private bool closed;

        internal PgSqlDataReader(NpgsqlDataReader reader, PgSqlConnection connectionToClose)
        {
            this.connectionToClose = connectionToClose;
            // A do-while loop reads the first result before NextResult is asked for the next one.
            do
            {
                var result = new Result
                {
                    Names = new string[reader.FieldCount],
                    Types = new Type[reader.FieldCount],
                    TypeNames = new string[reader.FieldCount],
                };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    result.Names[i] = reader.GetName(i);
                    result.Types[i] = reader.GetFieldType(i);
                    result.TypeNames[i] = reader.GetDataTypeName(i);
                }
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    result.Rows.Add(row);
                }
                // Statements that return no rows (an INSERT before a SELECT) give no result to read.
                if (reader.FieldCount > 0) results.Add(result);
            } while (reader.NextResult());
            // If no statement returned columns, an empty result with zero columns and zero rows is
            // added, so Current, FieldCount and HasRows need no index check.
            if (results.Count == 0) results.Add(new Result { Names = new string[0], Types = new Type[0], TypeNames = new string[0] });
            // This is taken after the loop, once every result has been read.
            recordsAffected = reader.RecordsAffected;
        }

        private Result Current => results[resultIndex];

        private object[] Row
        {
            get
            {
                if (closed) throw new InvalidOperationException("The reader is closed.");
                // Every getter passes through this guard. It throws once the reader is closed,
                // before the first Read and after the last one.
                if (rowIndex < 0 || rowIndex >= Current.Rows.Count) throw new InvalidOperationException("No row is current: call Read first.");
                return Current.Rows[rowIndex];
            }
        }

        public override bool Read()
        {
            if (closed) return false;
            // rowIndex stops at Rows.Count, so later calls keep returning false. With 2 rows the
            // steps are: -1→0 true, 0→1 true, 1→2 false, and then it stays at 2 and returns false.
            if (rowIndex < Current.Rows.Count) rowIndex++;
            return rowIndex < Current.Rows.Count;
        }

        public override bool NextResult()
        {
            // Asking for a result past the last one returns false and leaves the position
            // unchanged.
            if (closed || resultIndex + 1 >= results.Count) return false;
            resultIndex++;
            rowIndex = -1;
            return true;
        }

        public override void Close()
        {
            // A second Close does nothing, so this reader closes the connection at most once.
            if (closed) return;
            closed = true;
            connectionToClose?.Close();
        }

        public override bool IsClosed => closed;

        /// <summary>
        /// This counts all rows of the current result, including rows already read, and does not
        /// check whether the reader is closed.
        /// </summary>
        public override bool HasRows => Current.Rows.Count > 0;

        public override int Depth => 0;

        public override int RecordsAffected => recordsAffected;

        public override int FieldCount => Current.Names.Length;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override string GetName(int ordinal) => Current.Names[ordinal];

        public override string GetDataTypeName(int ordinal) => Current.TypeNames[ordinal];

        public override Type GetFieldType(int ordinal) => Current.Types[ordinal];

        /// <summary>The column's ordinal: the exact name first, else the name in any case.</summary>
        public override int GetOrdinal(string name)
        {
            // An exact match wins. With columns "id" and "ID", asking for "ID" gives the second
            // column, and asking for "Id" gives the first match found ignoring case.
            int ordinal = Array.IndexOf(Current.Names, name);
            if (ordinal < 0) ordinal = Array.FindIndex(Current.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (ordinal < 0) throw new IndexOutOfRangeException("No column named " + name + ".");
            return ordinal;
        }

        public override object GetValue(int ordinal) => Row[ordinal];

        public override int GetValues(object[] values)
        {
            // Copies only as many values as both the array and the column count allow, and returns
            // that count.
            int count = Math.Min(values.Length, FieldCount);
            Array.Copy(Row, values, count);
            return count;
        }

        public override bool IsDBNull(int ordinal) => Row[ordinal] is DBNull;

        private object NotNull(int ordinal)
        {
            object value = Row[ordinal];
            if (value is DBNull) throw new InvalidCastException("Column " + GetName(ordinal) + " is NULL.");
            return value;
        }

        /// <summary>The column's text: a string as it is, any other value as text in the user's culture; NULL gives "".</summary>
        public override string GetString(int ordinal)
        {
            object value = Row[ordinal];
            switch (value)
            {
                case string s: return s;
                // Date columns arrive as DateTime values. The short date pattern drops their
                // midnight time part.
                case DateTime d when GetDataTypeName(ordinal) == "date": return d.ToString("d", CultureInfo.CurrentCulture);
                // Whole hours come from TotalHours and are padded to at least two digits; minutes
                // and seconds come from the TimeSpan itself. Fractions of a second are dropped.
                case TimeSpan t:
                    // As the server writes an interval: hours may pass 24 ("25:30:00").
                    return (t < TimeSpan.Zero ? "-" : "") + ((long)Math.Abs(t.TotalHours)).ToString("00") + t.ToString(@"\:mm\:ss");
                default: return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        public override bool GetBoolean(int ordinal)
        {
            object value = NotNull(ordinal);
            // A string is true when it is "1" or starts with t or T (for example "true", "t" or
            // "TRUE"); any other string is false. Values that are not strings go to
            // Convert.ToBoolean.
            return value is string s ? s == "1" || s.StartsWith("t", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(value);
        }

        public override byte GetByte(int ordinal) => Convert.ToByte(NotNull(ordinal));

        public override char GetChar(int ordinal) => Convert.ToChar(NotNull(ordinal));

        public override short GetInt16(int ordinal) => Convert.ToInt16(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override int GetInt32(int ordinal) => Convert.ToInt32(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override long GetInt64(int ordinal) => Convert.ToInt64(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override float GetFloat(int ordinal) => Convert.ToSingle(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override double GetDouble(int ordinal) => Convert.ToDouble(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(NotNull(ordinal), CultureInfo.CurrentCulture);

        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(NotNull(ordinal), CultureInfo.CurrentCulture);

        public TimeSpan GetTimeSpan(int ordinal)
        {
            object value = NotNull(ordinal);
            // Strings are parsed in the current culture. Any other value is cast, so a value that
            // is not a TimeSpan throws InvalidCastException.
            return value is string s ? TimeSpan.Parse(s, CultureInfo.CurrentCulture) : (TimeSpan)value;
        }

        public override Guid GetGuid(int ordinal)
        {
            object value = NotNull(ordinal);
            return value is string s ? new Guid(s) : (Guid)value;
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            // A null buffer asks for the length: the full byte count is returned and nothing is
            // copied. Otherwise the count is clipped to what remains after dataOffset. For
            // example, 10 bytes with offset 8 and length 5 gives 2, and an offset past the end
            // gives 0.
            var bytes = (byte[])NotNull(ordinal);
            if (buffer == null) return bytes.Length;
            int count = (int)Math.Max(0, Math.Min(length, bytes.Length - dataOffset));
            Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            // Uses the same scheme as GetBytes, applied to the GetString text. Non-string columns
            // are therefore read in their text form, and NULL reads as empty text.
            string text = GetString(ordinal) ?? "";
            if (buffer == null) return text.Length;
            int count = (int)Math.Max(0, Math.Min(length, text.Length - dataOffset));
            text.CopyTo((int)dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public string GetString(string name) => GetString(GetOrdinal(name));

        public int GetInt32(string name) => GetInt32(GetOrdinal(name));

        public decimal GetDecimal(string name) => GetDecimal(GetOrdinal(name));

        public DateTime GetDateTime(string name) => GetDateTime(GetOrdinal(name));

        /// <summary>
        /// DbEnumerator walks the rows by calling Read, so enumerating moves this reader's own
        /// position.
        /// </summary>
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
