/*
 * Loads one raffle draw from lealtad.sorteo into public fields, then loads the ids of its prizes
 * from lealtad.sorteo_premios into ListaPremios. RecuperarRegistro is the only public entry point.
 * It reads the draw row and closes that reader, then calls the private prize loader. The prize
 * loader clears the list and refills it, filtering by the SorteoID field. Both queries run one
 * after the other on the connection given to the constructor.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.Sorteos
{
    public class Sorteo
    {
        private PgSqlConnection PscConnection;
        /// <summary>
        /// This is an untyped list of boxed premio_id ints, so callers must cast each element back
        /// to int.
        /// </summary>
        public ArrayList ListaPremios;
        public bool Recuperado;
        public int SorteoID;
        public string SorteoDescripcion;
        public DateTime FechaInicio;
        public DateTime FechaFin;
        public decimal MontoParaParticipar;
        public DateTime FechaSorteo;
        public byte[] Imagen;
        public bool AplicaAExperto;
        public bool AplicaAExclusivo;
        /// <summary>
        /// Starts as an empty string, so it is not null before a successful load.
        /// </summary>
        public string Fechas_Sorteo = "";
        public bool AplicaATodos;
        public bool SorteoActivo;

        public Sorteo(PgSqlConnection psConnection)
        {
            PscConnection = psConnection;
            ListaPremios = new ArrayList();
        }

        /// <summary>
        /// Returns true when at least one prize row exists. A false result leaves ListaPremios
        /// empty.
        /// </summary>
        private bool RecuperarPremiosSorteo()
        {
            ListaPremios.Clear();
            bool result = false;
            PgSqlCommand cmd = new PgSqlCommand(@"SELECT premio_id FROM lealtad.sorteo_premios sp where sp.sorteo_id = :par;", PscConnection);
            cmd.Parameters.Add("par", PgSqlType.Int).Value = SorteoID;
            PgSqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ListaPremios.Add(dr.GetInt32(0));
                result = true;
            }
            dr.Close();
            return result;
        }

        public bool RecuperarRegistro(int Sorteo_ID)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"SELECT 
                                  s.sorteo_id,
                                  s.sorteo_descripcion,
                                  s.fecha_inicio,
                                  s.fecha_fin,
                                  s.monto_para_participar,
                                  s.fecha_sorteo,
                                  s.imagen,
                                  s.aplica_exclusivo,
                                  s.aplica_experto,
                                  s.sorteo_activo,
                                  s.fechas_sorteo,
                                  s.aplica_todos_clientes
                            FROM 
                              lealtad.sorteo s
                            where s.sorteo_id = :sorteoid;", PscConnection);
            cmd.Parameters.Add("sorteoid", PgSqlType.Int).Value = Sorteo_ID;

            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                SorteoID = dr.GetInt32(0);
                SorteoDescripcion = dr.GetString(1);
                FechaInicio = dr.GetDateTime(2);
                FechaFin = dr.GetDateTime(3);
                MontoParaParticipar = dr.GetDecimal(4);
                FechaSorteo = dr.GetDateTime(5);
                // Any failure when casting column 6 to a byte array is caught and treated as no
                // image. One such case is a database NULL, which arrives as DBNull.
                byte[] IMAGEN;
                try
                {
                    IMAGEN = (byte[])dr[6];
                }
                catch
                {
                    IMAGEN = null;
                }
                // A missing image leaves Imagen untouched, so a picture loaded earlier on this
                // same instance stays in place.
                if (IMAGEN != null)
                {
                    Imagen = IMAGEN;
                }
                // Column 7 is aplica_exclusivo and column 8 is aplica_experto, which is the
                // reverse of the field declaration order. These ordinals must keep matching the
                // select list.
                AplicaAExclusivo = dr.GetBoolean(7);
                AplicaAExperto = dr.GetBoolean(8);
                SorteoActivo = dr.GetBoolean(9);
                Fechas_Sorteo = dr.GetString(10);
                AplicaATodos = dr.GetBoolean(11);
                Recuperado = true;
            }
            dr.Close();
            // Runs even when no draw row was found, using the SorteoID already held, after the
            // first reader is closed.
            RecuperarPremiosSorteo();
            return Recuperado;
        }
    }
}
