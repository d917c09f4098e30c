using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A branch (public.localidades), loaded by its code through the given connection.
    /// </summary>
    public class Sucursal
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string NumSucursal;
        public string Descripcion;
        public bool habilitar_descuentos_sin_tarjeta_lealtad;

        public Sucursal(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the branch with this code; false, with the fields unchanged, when there is none.</summary>
        public bool RecuperarRegistro(string sucursal)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select l.sucursal, l.descripcion, l.habilitar_descuentos_sin_tarjeta_lealtad
                                                  from public.localidades l where l.sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                NumSucursal = dr.GetString(0);
                Descripcion = dr.GetString(1);
                habilitar_descuentos_sin_tarjeta_lealtad = dr.GetBoolean(2);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
