/*
 * Loads one prize row from lealtad.sorteo_premios by premio_id into public fields, using the
 * connection supplied at construction. The reader sits in a using block, so it is closed even when
 * reading a column throws.
 */
using System.Text;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.Sorteos
{
    public class SorteoPremio
    {
        private PgSqlConnection psConnection;
        public bool Recuperado;
        public int PremioID;
        public string PremioDescripcion;
        public int Cantidad;
        public bool Entregado;
        public int SorteoId;
        public bool Activo;

        public SorteoPremio(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }

        /// <summary>
        /// Returns true only when a row matches. Otherwise Recuperado is false and the other fields
        /// keep whatever they held before. Columns are read by position in select-list order.
        /// </summary>
        public bool RecuperarRegistro(int Premio_id)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"SELECT 
                              p.premio_id,
                              p.descripcion_premio,
                              p.cantidad,
                              p.entregado,
                              p.sorteo_id,
                              p.activo
                            FROM 
                              lealtad.sorteo_premios p
                              where p.premio_id = :premio_id;", psConnection);
            cmd.Parameters.Add("premio_id", PgSqlType.Int).Value = Premio_id;
            using (PgSqlDataReader dr = cmd.ExecuteReader())
            {
                if (dr.Read())
                {
                    PremioID = dr.GetInt32(0);
                    PremioDescripcion = dr.GetString(1);
                    Cantidad = dr.GetInt32(2);
                    Entregado = dr.GetBoolean(3);
                    SorteoId = dr.GetInt32(4);
                    Activo = dr.GetBoolean(5);
                    Recuperado = true;
                }
            }
            return Recuperado;
        }
    }
}
