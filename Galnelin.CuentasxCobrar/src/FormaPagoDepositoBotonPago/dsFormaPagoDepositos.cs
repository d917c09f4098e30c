/*
 * A DataSet built in code with a single table, bancos, whose three columns (an int account id, the
 * bank account and a name) are created in the constructor and exposed through a getter.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    /// <summary>The bank accounts that a payment-button deposit can be credited to (bancos).</summary>
    public class dsFormaPagoDepositos : DataSet
    {
        public DataTable bancos { get; }

        public dsFormaPagoDepositos()
        {
            DataSetName = "dsFormaPagoDepositos";
            bancos = new DataTable("bancos");
            bancos.Columns.Add("id_numero_cuenta", typeof(int));
            bancos.Columns.Add("cuenta_banco", typeof(string));
            bancos.Columns.Add("nombre", typeof(string));
            Tables.Add(bancos);
        }
    }
}
