using System.Data.Common;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// Fills DataSets and DataTables (typed ones too, column by name) from a PgSqlCommand. A closed connection is
    /// opened for the Fill and closed again after it.
    /// </summary>
    public partial class PgSqlDataAdapter : DbDataAdapter
    {
        public PgSqlDataAdapter() { }

        public PgSqlDataAdapter(PgSqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public PgSqlDataAdapter(string selectCommandText, PgSqlConnection selectConnection)
            : this(new PgSqlCommand(selectCommandText, selectConnection)) { }

        public new PgSqlCommand SelectCommand
        {
            get => (PgSqlCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
