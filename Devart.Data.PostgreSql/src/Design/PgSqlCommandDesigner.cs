/*
 * Gives a shared command designer its PostgreSQL parts: a query builder dialog, a data adapter,
 * parameter derivation and the characters that can start parameter names.
 */
using System.Data;
using System.Windows.Forms;
using Devart.Common.Design;

namespace Devart.Data.PostgreSql.Design {
	class PgSqlCommandDesigner : CommandDesignerBase {

    public PgSqlCommandDesigner() {
		}

		protected override Form CreateQueryBuilderDialog() {
			return new PgSqlQueryBuilderForm();
		}

		protected override IDbDataAdapter CreateDataAdapter() {
			return new PgSqlDataAdapter();
		}

		public override void DeriveParameters(IDbCommand command) {
			// The cast throws InvalidCastException for any command that is not a PgSqlCommand.
			PgSqlCommandBuilder.DeriveParameters((PgSqlCommand)command);
		}

    protected override char[] ParameterPrefixes {
      get {
        // A new array is built on each read, so a caller that changes it affects no other caller.
        return new char[] { ':', '?', '@', '$' };
      }
    }
	}

}
