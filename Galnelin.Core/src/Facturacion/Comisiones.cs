/*
 * Two record types for an invoice's commissions. Each keeps one row's values in public fields and
 * writes them with a parameterized insert on the connection it was given. AgregarRegistro only
 * copies its arguments into the fields, so it has to run before SalvarBaseDatos, which inserts
 * whatever the fields hold at that moment. Only the mechanic's record can be read back, by invoice
 * number. Neither class opens, closes or begins a transaction on its connection.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A seller's commission on an invoice (public.comisiones_vendedor). It is saved on Connection, so that it
    /// falls inside the invoice's transaction.
    /// </summary>
    public class ComisionVendedor
    {
        /// <summary>
        /// Set from the constructor's ref argument, but reassigning the caller's variable later
        /// does not change this field; to move the record to another connection, assign this field
        /// directly.
        /// </summary>
        public PgSqlConnection Connection;
        public string NumeroFactura = "";
        public string CodigoVendedor = "";
        public decimal Comision;
        public DateTime Fecha;
        public bool Cero;

        public ComisionVendedor(ref PgSqlConnection psConnection)
        {
            Connection = psConnection;
        }

        /// <summary>
        /// Stores the values without touching the database, and a second call before
        /// SalvarBaseDatos overwrites them; the invoice and seller are not looked up here.
        /// </summary>
        public void AgregarRegistro(string numeroFactura, string codigoVendedor, decimal comision, DateTime fecha, bool cero)
        {
            NumeroFactura = numeroFactura;
            CodigoVendedor = codigoVendedor;
            Comision = comision;
            Fecha = fecha;
            Cero = cero;
        }

        public bool SalvarBaseDatos()
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.comisiones_vendedor (numerofactura, codigovendedor, comision, fecha, cero)
                                                  values (:numerofactura, :codigovendedor, :comision, :fecha, :cero)", Connection);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor;
            cmd.Parameters.Add("comision", PgSqlType.Numeric).Value = Comision;
            cmd.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = Fecha;
            cmd.Parameters.Add("cero", PgSqlType.Boolean).Value = Cero;
            // True only when exactly one row went in; a database error surfaces as an exception
            // rather than false.
            return cmd.ExecuteNonQuery() == 1;
        }
    }

    /// <summary>A mechanic's commission on an invoice (public.comisiones_mecanico).</summary>
    public class ComisionMecanico
    {
        public PgSqlConnection Connection;
        public bool Recuperado;
        public string NumeroFactura = "";
        public string CodigoMecanico = "";
        public DateTime Fecha;
        public decimal Comision;
        public bool Cero;
        public string Sucursal = "";

        public ComisionMecanico(ref PgSqlConnection psConnection)
        {
            Connection = psConnection;
        }

        /// <summary>
        /// The argument order differs from ComisionVendedor.AgregarRegistro: here the date comes
        /// before the amount, and the branch comes last.
        /// </summary>
        public void AgregarRegistro(string numeroFactura, string codigoMecanico, DateTime fecha, decimal comision, bool cero, string sucursal)
        {
            NumeroFactura = numeroFactura;
            CodigoMecanico = codigoMecanico;
            Fecha = fecha;
            Comision = comision;
            Cero = cero;
            Sucursal = sucursal;
        }

        public bool SalvarBaseDatos()
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.comisiones_mecanico (numerofactura, codigomecanico, fecha, comision, cero, sucursal)
                                                  values (:numerofactura, :codigomecanico, :fecha, :comision, :cero, :sucursal)", Connection);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("codigomecanico", PgSqlType.VarChar).Value = CodigoMecanico;
            cmd.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = Fecha;
            cmd.Parameters.Add("comision", PgSqlType.Numeric).Value = Comision;
            cmd.Parameters.Add("cero", PgSqlType.Boolean).Value = Cero;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            return cmd.ExecuteNonQuery() == 1;
        }

        /// <summary>Loads the mechanic's commission of an invoice.</summary>
        public bool RecuperarRegistro(string numeroFactura)
        {
            Recuperado = false;
            // When an invoice has several mechanic rows, order by id desc limit 1 loads only the
            // one with the highest id.
            PgSqlCommand cmd = new PgSqlCommand(@"select numerofactura, codigomecanico, fecha, comision, cero, sucursal
                                                  from public.comisiones_mecanico where numerofactura = :numerofactura order by id desc limit 1", Connection);
            // The number is trimmed and a null becomes an empty string, so "  F-1 " looks up
            // "F-1".
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = (numeroFactura ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            // With no row the fields keep whatever they held before, so check the return value or
            // Recuperado, not the fields.
            if (dr.Read())
            {
                NumeroFactura = dr.GetString(0);
                CodigoMecanico = dr.GetString(1);
                Fecha = dr.GetDateTime(2);
                Comision = dr.GetDecimal(3);
                Cero = dr.GetBoolean(4);
                Sucursal = dr.GetString(5);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
