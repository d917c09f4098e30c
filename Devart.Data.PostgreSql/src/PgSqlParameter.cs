/*
 * Turns a value handed to a command into the value and NpgsqlDbType of an NpgsqlParameter.
 * ToNpgsql strips the name's prefix, runs Convert with the declared PgSqlType, then sets the
 * Npgsql type from NpgsqlTypeOf; with no declared type, or one without a mapping, Npgsql's own
 * inference picks the type from the value. Convert trims strings and reads a blank one as NULL for
 * every type except the text types, and parses numbers, dates and times in the current culture.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// A named parameter of a PgSqlCommand, written <c>:name</c> in the SQL. Its value is converted to the
    /// declared PgSqlType from whatever the code passes; with no PgSqlType the value's own type decides.
    /// </summary>
    public partial class PgSqlParameter : DbParameter
    {
        /// <summary>
        /// Never null: the setter turns null into an empty string, so BareName and name matching
        /// can trim it without a check.
        /// </summary>
        private string parameterName = "";
        private object value;

        public PgSqlParameter() { }

        public PgSqlParameter(string parameterName, PgSqlType type)
        {
            ParameterName = parameterName;
            PgSqlType = type;
        }

        public PgSqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// Drives both the conversion in Convert and the NpgsqlDbType in ToNpgsql; ToNpgsql reads
        /// this, not DbType.
        /// </summary>
        public PgSqlType PgSqlType { get; set; }

        public override DbType DbType { get; set; } = DbType.Object;

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        /// <summary>The name as given; a leading <c>:</c> or <c>@</c> is not part of it when matching.</summary>
        public override string ParameterName
        {
            get => parameterName;
            set => parameterName = value ?? "";
        }

        internal string BareName => parameterName.TrimStart(':', '@');

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value
        {
            get => value;
            set => this.value = value;
        }

        /// <summary>
        /// Also clears PgSqlType, so the next ToNpgsql passes the value nearly as given (enums
        /// become Int32, strings stay untrimmed).
        /// </summary>
        public override void ResetDbType()
        {
            DbType = DbType.Object;
            PgSqlType = default(PgSqlType);
        }

        /// <summary>The Npgsql parameter that carries this one: the value converted to the declared type.</summary>
        internal NpgsqlParameter ToNpgsql()
        {
            // Only the bare name, direction and size are carried over; SourceColumn, nullability
            // and DbType stay on this object.
            var result = new NpgsqlParameter { ParameterName = BareName, Direction = Direction, Size = Size };
            object converted = Convert(value, PgSqlType);
            // Tested on the converted value: a TimeSpan interval keeps the Interval type and only
            // a string goes as Unknown. When NpgsqlTypeOf gives null, NpgsqlDbType is left unset.
            if (PgSqlType == PgSqlType.Interval && converted is string text)
                // The server reads an interval's text by its own rules ("25:30:00", "1 day 02:00", …).
                result.NpgsqlDbType = NpgsqlDbType.Unknown;
            else if (NpgsqlTypeOf(PgSqlType) is NpgsqlDbType type)
                result.NpgsqlDbType = type;
            result.Value = converted;
            return result;
        }

        private static object Convert(object value, PgSqlType type)
        {
            // Null and DBNull both become DBNull.Value, which Npgsql sends as SQL NULL, whatever
            // the declared type.
            if (value == null || value is DBNull) return DBNull.Value;
            var culture = CultureInfo.CurrentCulture;
            switch (type)
            {
                // Checked before trimming and before the empty test: a string goes as it is,
                // spaces and all, and '' stays '' rather than NULL; any other value, an enum
                // included, is formatted in the current culture, so 1.5 under a comma culture
                // becomes '1,5' and an enum gives its name.
                case PgSqlType.Char: case PgSqlType.VarChar: case PgSqlType.Text: case PgSqlType.Xml:
                    return value as string ?? System.Convert.ToString(value, culture);
            }
            // Every other enum goes through as its Int32 value, for an undeclared type as well.
            if (value is Enum) value = System.Convert.ToInt32(value);
            if (type == default(PgSqlType)) return value;
            if (value is string s)
            {
                // For each declared non-text type a string is trimmed and a blank one means NULL,
                // so '  ' for an Int parameter sends NULL rather than failing to parse.
                s = s.Trim();
                if (s.Length == 0) return DBNull.Value;
                value = s;
            }
            switch (type)
            {
                // Numeric strings are parsed as decimal first, then narrowed; the narrowing rounds
                // half to even, so 2.5 for Int sends 2, and a value out of range throws
                // OverflowException.
                case PgSqlType.Int: return System.Convert.ToInt32(Number(value, culture));
                case PgSqlType.BigInt: return System.Convert.ToInt64(Number(value, culture));
                case PgSqlType.SmallInt: return System.Convert.ToInt16(Number(value, culture));
                case PgSqlType.Numeric: case PgSqlType.Money: return System.Convert.ToDecimal(Number(value, culture));
                case PgSqlType.Real: return System.Convert.ToSingle(Number(value, culture));
                case PgSqlType.Double: return System.Convert.ToDouble(Number(value, culture));
                case PgSqlType.Boolean:
                    // '1' or any string starting with t or y, in any case, is true ('True', 'yes',
                    // 'Y'); every other string, '0' and 'no' included, is false.
                    if (value is string b) return b == "1" || b.StartsWith("t", StringComparison.OrdinalIgnoreCase) || b.StartsWith("y", StringComparison.OrdinalIgnoreCase);
                    return System.Convert.ToBoolean(value, culture);
                case PgSqlType.Date: case PgSqlType.TimeStamp: case PgSqlType.TimeStampTZ:
                    // A DateTimeOffset is moved to local time and loses its offset, for
                    // TimeStampTZ as well.
                    if (value is DateTimeOffset offset) return offset.LocalDateTime;
                    return System.Convert.ToDateTime(value, culture);
                case PgSqlType.Time: case PgSqlType.TimeTZ:
                    // A DateTime keeps only its time of day; a string is read by TimeSpan.Parse in
                    // the current culture, so '14:30' gives 14:30:00.
                    if (value is DateTime time) return time.TimeOfDay;
                    return value is string t ? TimeSpan.Parse(t, culture) : value;
                case PgSqlType.Uuid:
                    // A string must be in a form the Guid constructor accepts, else it throws
                    // FormatException.
                    return value is string g ? new Guid(g) : value;
                default:
                    // Interval, binary, bit, geometric, range and Row values pass through as
                    // given, strings already trimmed.
                    return value;
            }
        }

        // Strings are read as numbers in the user's culture; other values go to Convert as they are.
        private static object Number(object value, CultureInfo culture) =>
            value is string s ? decimal.Parse(s, NumberStyles.Number, culture) : value;

        /// <summary>
        /// Null for no declared type and for Row, leaving the Npgsql type unset; each range
        /// combines the Range flag with its element type.
        /// </summary>
        private static NpgsqlDbType? NpgsqlTypeOf(PgSqlType type)
        {
            switch (type)
            {
                case PgSqlType.BigInt: return NpgsqlDbType.Bigint;
                case PgSqlType.Int: return NpgsqlDbType.Integer;
                case PgSqlType.SmallInt: return NpgsqlDbType.Smallint;
                case PgSqlType.Numeric: return NpgsqlDbType.Numeric;
                case PgSqlType.Money: return NpgsqlDbType.Money;
                case PgSqlType.Real: return NpgsqlDbType.Real;
                case PgSqlType.Double: return NpgsqlDbType.Double;
                case PgSqlType.Boolean: return NpgsqlDbType.Boolean;
                case PgSqlType.Char: return NpgsqlDbType.Char;
                case PgSqlType.VarChar: return NpgsqlDbType.Varchar;
                case PgSqlType.Text: return NpgsqlDbType.Text;
                case PgSqlType.Xml: return NpgsqlDbType.Xml;
                case PgSqlType.Bit: return NpgsqlDbType.Bit;
                case PgSqlType.VarBit: return NpgsqlDbType.Varbit;
                case PgSqlType.Uuid: return NpgsqlDbType.Uuid;
                case PgSqlType.ByteA: return NpgsqlDbType.Bytea;
                case PgSqlType.Date: return NpgsqlDbType.Date;
                case PgSqlType.Time: return NpgsqlDbType.Time;
                case PgSqlType.TimeTZ: return NpgsqlDbType.TimeTz;
                case PgSqlType.TimeStamp: return NpgsqlDbType.Timestamp;
                case PgSqlType.TimeStampTZ: return NpgsqlDbType.TimestampTz;
                case PgSqlType.Interval: return NpgsqlDbType.Interval;
                case PgSqlType.Box: return NpgsqlDbType.Box;
                case PgSqlType.Circle: return NpgsqlDbType.Circle;
                case PgSqlType.Line: return NpgsqlDbType.Line;
                case PgSqlType.LSeg: return NpgsqlDbType.LSeg;
                case PgSqlType.Path: return NpgsqlDbType.Path;
                case PgSqlType.Point: return NpgsqlDbType.Point;
                case PgSqlType.Polygon: return NpgsqlDbType.Polygon;
                case PgSqlType.Int4Range: return NpgsqlDbType.Range | NpgsqlDbType.Integer;
                case PgSqlType.Int8Range: return NpgsqlDbType.Range | NpgsqlDbType.Bigint;
                case PgSqlType.NumRange: return NpgsqlDbType.Range | NpgsqlDbType.Numeric;
                case PgSqlType.TsRange: return NpgsqlDbType.Range | NpgsqlDbType.Timestamp;
                case PgSqlType.TsTzRange: return NpgsqlDbType.Range | NpgsqlDbType.TimestampTz;
                case PgSqlType.DateRange: return NpgsqlDbType.Range | NpgsqlDbType.Date;
                default: return null;
            }
        }
    }
}
