namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// The PostgreSQL type of a parameter. The default value (0) names no type: the value's own type decides.
    /// </summary>
    public enum PgSqlType
    {
        BigInt = 1,
        Int,
        Integer = Int,
        SmallInt,
        Numeric,
        Money,
        Real,
        Double,
        Boolean,
        Char,
        VarChar,
        Text,
        Xml,
        Bit,
        VarBit,
        Uuid,
        ByteA,
        Date,
        Time,
        TimeTZ,
        TimeStamp,
        TimeStampTZ,
        Interval,
        Box,
        Circle,
        Line,
        LSeg,
        Path,
        Point,
        Polygon,
        Int4Range,
        Int8Range,
        NumRange,
        TsRange,
        TsTzRange,
        DateRange,
        Row,
    }
}
