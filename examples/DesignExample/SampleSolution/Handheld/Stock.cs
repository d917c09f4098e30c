/*
 * Counts the rows of table producto over the given PostgreSQL connection.
 */
using Devart.Data.PostgreSql;

class Stock
{
  static object Count(PgSqlConnection connection)
  {
    return new PgSqlCommand("select count(*) from producto", connection).ExecuteScalar();
  }
}
