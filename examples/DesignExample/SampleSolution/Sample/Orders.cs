/*
 * Opens and returns a connection to a PostgreSQL server on the local host.
 */
using JallaRel.PostgreSql;

class Orders
{
  static PgSqlConnection Open()
  {
    PgSqlConnection connection = new PgSqlConnection("Host=127.0.0.1;User Id=galnelin;Password=galnelin");
    connection.Open();
    return connection;
  }
}
