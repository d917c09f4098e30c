using System;
using System.Collections.Generic;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Bodega.Base
{
    public enum OperacionSql
    {
        Insert
    }

    /// <summary>
    /// A requisition: products that the destination branch asks the origin branch to send (public.requisiciones).
    /// SalvarBaseDatos runs on the given connection and opens no transaction of its own, so the caller's
    /// transaction covers it.
    /// </summary>
    public class Requisicion
    {
        private PgSqlConnection pscConnection;
        public OperacionSql OperacionSql;
        public int NumeroRequisicion;
        public string SucursalOrigen;
        public string SucursalDestino;
        public string CodigoSolicitante;
        public string CodigoJefe;
        /// <summary>Product code and quantity.</summary>
        public Dictionary<string, int> DetalleRequisicion = new Dictionary<string, int>();

        public Requisicion(PgSqlConnection psConnection, string sucursalOrigen, string sucursalDestino)
        {
            pscConnection = psConnection;
            SucursalOrigen = sucursalOrigen;
            SucursalDestino = sucursalDestino;
        }

        /// <summary>Adds the quantity to the product's line.</summary>
        public void AgregarProducto(string codigoProducto, int cantidad)
        {
            int anterior;
            DetalleRequisicion.TryGetValue(codigoProducto, out anterior);
            DetalleRequisicion[codigoProducto] = anterior + cantidad;
        }

        /// <summary>Inserts the requisition and its lines, and takes the number the database gave it.</summary>
        public void SalvarBaseDatos()
        {
            if (OperacionSql != OperacionSql.Insert)
                return;
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.requisiciones (sucursal_origen, sucursal_destino, codigo_solicitante, codigo_jefe)
                                                  values (:origen, :destino, :solicitante, :jefe) returning numero_requisicion", pscConnection);
            cmd.Parameters.Add("origen", PgSqlType.VarChar).Value = SucursalOrigen;
            cmd.Parameters.Add("destino", PgSqlType.VarChar).Value = SucursalDestino;
            cmd.Parameters.Add("solicitante", PgSqlType.VarChar).Value = CodigoSolicitante;
            cmd.Parameters.Add("jefe", PgSqlType.VarChar).Value = CodigoJefe;
            NumeroRequisicion = Convert.ToInt32(cmd.ExecuteScalar());

            foreach (KeyValuePair<string, int> linea in DetalleRequisicion)
            {
                PgSqlCommand cmdLinea = new PgSqlCommand(@"insert into public.requisiciones_detalle (numero_requisicion, codigoproducto, cantidad)
                                                           values (:numero, :codigo, :cantidad)", pscConnection);
                cmdLinea.Parameters.Add("numero", PgSqlType.Int).Value = NumeroRequisicion;
                cmdLinea.Parameters.Add("codigo", PgSqlType.VarChar).Value = linea.Key;
                cmdLinea.Parameters.Add("cantidad", PgSqlType.Int).Value = linea.Value;
                cmdLinea.ExecuteNonQuery();
            }
        }
    }
}
