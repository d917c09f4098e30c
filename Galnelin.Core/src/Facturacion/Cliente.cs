using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A customer (public.clientes). A new one is empty, which is how a cash sale bills a name typed at the
    /// counter.
    /// </summary>
    public class Cliente
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CodigoCliente = "";
        public string Nombre = "";
        public string Telefono = "";
        public string Telefono2 = "";
        public string Fax = "";
        public string Celular = "";
        public string Correo = "";
        public string Rtn = "";

        public Cliente(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the customer with this code; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string codigoCliente)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select c.codigocliente, c.nombre, c.telefono, c.telefono2, c.fax, c.celular, c.correo, c.rtn
                                                  from public.clientes c where c.codigocliente = :codigo", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoCliente ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CodigoCliente = dr.GetString(0);
                Nombre = dr.GetString(1);
                Telefono = dr.GetString(2);
                Telefono2 = dr.GetString(3);
                Fax = dr.GetString(4);
                Celular = dr.GetString(5);
                Correo = dr.GetString(6);
                Rtn = dr.GetString(7);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }

        /// <summary>The customer that the branch bills when its sales need no loyalty card.</summary>
        public bool RecuperarClienteTiendaSucursal(string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigocliente from public.clientes_tienda_sucursal where sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            object codigo = cmd.ExecuteScalar();
            return codigo != null && codigo != DBNull.Value && RecuperarRegistro(codigo.ToString());
        }

        public Cliente Clone()
        {
            return (Cliente)MemberwiseClone();
        }
    }
}
