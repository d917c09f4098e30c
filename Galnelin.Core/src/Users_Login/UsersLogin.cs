using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Users_Login
{
    /// <summary>
    /// The employee who uses the program (public.empleados), loaded by employee code.
    /// </summary>
    public class UsersLogin
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CodigoEmpleado;
        public Empleado EmpleadoObj;

        public UsersLogin(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the employee with this code; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string codigoEmpleado)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select e.codigo_empleado, e.alias, e.codigo_cajero
                                                  from public.empleados e where e.codigo_empleado = :codigo", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = codigoEmpleado;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CodigoEmpleado = dr.GetString(0);
                EmpleadoObj = new Empleado
                {
                    CodigoEmpleado = CodigoEmpleado,
                    Alias = dr.GetString(1),
                    CodigoCajero = dr.GetString(2)
                };
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }

        /// <summary>
        /// Whether the employee holds the authorization level in the branch
        /// (public.empleados_autorizaciones).
        /// </summary>
        public bool TieneAutorizacionEnEsteNivel(string codigoEmpleado, int nivel, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select count(*) from public.empleados_autorizaciones
                                                  where codigo_empleado = :codigo and nivel = :nivel and sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = codigoEmpleado;
            cmd.Parameters.Add("nivel", PgSqlType.Int).Value = nivel;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
    }

    /// <summary>The employee record behind a UsersLogin.</summary>
    public class Empleado
    {
        public string CodigoEmpleado;
        public string Alias;
        public string CodigoCajero;
    }
}
