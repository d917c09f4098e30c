/*
 * Loads one raffle ticket through the lealtad.ft_obtener_boleto database function into public
 * fields, then fills the Sucursal object it owns with a second lookup by branch code. Both methods
 * run on the connection passed to the constructor, and each closes its reader before returning.
 * BoletoYaGanoAlgo separately asks lealtad.sp_devuelve_premio_ganado for a prize value tied to a
 * ticket id.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.Sorteos
{
    public class BoletoSorteo
    {
         private PgSqlConnection pscConnection;
         public string NumeroBoleto;
         public int NumeroSorteo;
         public Sucursal Sucursal;
         public int PremioId;
         public string PremioDescripcion;
         public bool Recuperado;
         public int ClienteID;
         public string NumeroDocumento;
         public bool Nulo;
         public DateTime FechaEmision;
         public int id_contacto;

         private Sorteo sorteo1;

        public BoletoSorteo(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
            // The branch object gets the same connection, so its lookup runs on the connection
            // this class uses.
            this.Sucursal = new Sucursal(psConnection);
        }

        /// <summary>
        /// Returns true only when the function yields a row. Fields are read by position, so the
        /// columns must come back in this order: ticket, client, branch code, document, draw
        /// number, void flag, issue date, contact. The ticket number is trimmed before binding.
        /// When no row comes back, the fields keep their earlier values and only Recuperado is
        /// reset.
        /// </summary>
        public bool RecuperarRegistro(string Numero_Boleto, int SorteoId)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select * from lealtad.ft_obtener_boleto(:numboleto , :sorteo_id );", pscConnection);
            cmd.Parameters.Add("numboleto", PgSqlType.VarChar).Value = Numero_Boleto.Trim();
            cmd.Parameters.Add("sorteo_id", PgSqlType.Int).Value = SorteoId;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string codigoSucursal = null;
            if (dr.Read())
            {
                NumeroBoleto = dr.GetString(0);
                ClienteID = dr.GetInt32(1);
                // The branch is loaded by a second command once this reader is closed on the
                // same connection.
                codigoSucursal = dr.GetString(2);
                NumeroDocumento = dr.GetString(3);
                NumeroSorteo = dr.GetInt32(4);
                Nulo = dr.GetBoolean(5);
                FechaEmision = dr.GetDateTime(6);
                id_contacto = dr.GetInt32(7);
                Recuperado = true;
            }
            dr.Close();
            if (Recuperado)
                Sucursal.RecuperarRegistro(codigoSucursal);
            return Recuperado;
        }
        /// <summary>
        /// Returns the first column of the first row, or 0 when the function returns no row.
        /// </summary>
        public int BoletoYaGanoAlgo(int boleto_id)
        {
            int result = 0;
            PgSqlCommand cmd = new PgSqlCommand(@"select * from lealtad.sp_devuelve_premio_ganado(:p_numboleto);", pscConnection);
            cmd.Parameters.Add("p_numboleto", PgSqlType.Int).Value = boleto_id;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                result = dr.GetInt32(0);
            }
            dr.Close();
            return result;
        }

    }
}
