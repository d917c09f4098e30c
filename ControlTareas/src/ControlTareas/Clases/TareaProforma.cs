/*
 * Loads a proforma task row and turns it into a tareas record. RecuperarRegistro copies a row into
 * the properties. GenerarTarea calls it, creates a tareas record from those values when the row
 * was found and not yet generated, then calls ft_generar_tarea_proforma. InsertTarea and
 * EliminarTarea create and delete proforma rows through database functions.
 */
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace ControlTareas.Clases
{
    public class TareaProforma
    {
        PgSqlConnection psConnection;

        /// <summary>
        /// Stores the connection without opening it, so every method relies on the caller having
        /// opened it.
        /// </summary>
        public TareaProforma(PgSqlConnection pConnection)       {            psConnection = pConnection;        }

        #region //------------------ P R O P I E T A R I O S ------------------

        public int TareaProformaID { get; set; }
        public string Descrpcion { get; set; }
        public DateTime FechaCreada { get; set; }
        public int GrupoID { get; set; }
        public string TiempoEstimado { get; set; }
        public string CodigoEmpleadoCreo { get; set; }
        public bool TareaGenerada { get; set; }
        public bool Recuperado { get; set; }
        public int Orden { get; set; }
        public int proyectoid { get; set; }

        #endregion
        #region //------------------ M E T O D O S ---------------------------

        /// <summary>
        /// Loads proforma task pTareaId through ft_recuperar_registro into the properties, by fixed
        /// column position; proyectoid is not among the columns read. Recuperado is set to true
        /// when a row is read and false on an exception; with no row it keeps its earlier value.
        /// </summary>
        public bool RecuperarRegistro(int pTareaId)
        {
            try
            {
                using (PgSqlCommand cmd = new PgSqlCommand( @"SELECT * FROM control_tareas.ft_recuperar_registro(   :p_tarea_id);",
                                                      psConnection))
                {
                cmd.Parameters.Add("p_tarea_id", PgSqlType.Int).Value = pTareaId;
                using (PgSqlDataReader r = cmd.ExecuteReader())
                {

                if (r.Read())
                {
                    TareaProformaID = r.GetInt32(0);
                    FechaCreada = r.GetDateTime(1);
                    CodigoEmpleadoCreo = r.GetString(2);
                    TiempoEstimado = r.GetString(3);
                    TareaGenerada = r.GetBoolean(4);
                    Descrpcion = r.GetString(5);
                    GrupoID = r.GetInt32(6);
                    Orden = r.GetInt32(7);
                    Recuperado = true;
                }
                }
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
                Recuperado = false;
            }
            return Recuperado;

        }


        public bool GenerarTarea(int pTareaID_proforma)
        {
            try
            {

                if (RecuperarRegistro(pTareaID_proforma) && !TareaGenerada)
                {
                    // The new task takes both title and description from Descrpcion, status Nuevo
                    // and enplanificacion true. proyectoid comes from this object's property,
                    // which RecuperarRegistro does not fill, so it carries whatever the caller
                    // assigned, or 0.
                    tareas nTarea = new tareas(psConnection)
                    {
                        codigoEmpleadoCreo = CodigoEmpleadoCreo,
                        descripcion = Descrpcion,
                        fechaCreada = FechaCreada,
                        EstadoTarea = tareas.EstadosTarea.Nuevo,
                        titulo = Descrpcion,
                        enplanificacion = true,
                        tiempoEstimado =TiempoEstimado,
                        proyectoid = proyectoid
                    };
                    nTarea.InsertarDesdeTareaProforma(); 
                }

                // Runs whether or not a task was created above, so it also runs for a proforma
                // already generated or not found. The method returns true whenever nothing throws.
                PgSqlCommand cmd = new PgSqlCommand(@"select * from control_tareas.ft_generar_tarea_proforma (:ptareaid);", psConnection);
                cmd.Parameters.Add("ptareaid", PgSqlType.Int).Value = pTareaID_proforma;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch ( Exception ex)
            {
                CajaDialogo.Error(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Deletes a proforma task through ft_eliminar_tarea_proforma. Unlike the other methods, an
        /// error shows no dialog; the false return is the only signal.
        /// </summary>
        public bool EliminarTarea(int pTareaiD)
        {
            try
            {

                PgSqlCommand cmd = new PgSqlCommand(@"select * from control_tareas.ft_eliminar_tarea_proforma (:ptareaid);", psConnection);
                cmd.Parameters.Add("ptareaid", PgSqlType.Int).Value = pTareaiD;
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception )
            {
                return false;
            }

        }

        #endregion

        /// <summary>
        /// Creates a proforma task: p1 is the description, p2 and p3 form the estimated time, pTab
        /// is sent as the group id.
        /// </summary>
        public bool InsertTarea(string p1,  decimal p2, decimal p3, string pCodigoempleado, int pTab)
        {
            try
            {

                Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(
                                                                            @"select * from control_tareas.ft_crear_tarea_proforma (
                                                                                      :p_codigoempleado_creo,
                                                                                      :p_tiempoestimado,
                                                                                      :p_descripcion,
                                                                                      :p_gupo_id);", psConnection);
                cmd.Parameters.Add("p_codigoempleado_creo", PgSqlType.VarChar).Value = pCodigoempleado;
                // Builds interval text as p2:p3:00; for example, p2 = 2 and p3 = 30 give
                // "2:30:00", which PostgreSQL reads as 2 hours 30 minutes.
                String x = p2.ToString() + ":" + p3.ToString() + ":00";
                cmd.Parameters.Add("p_tiempoestimado", PgSqlType.Interval).Value = x;
                cmd.Parameters.Add("p_descripcion", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = p1;
                cmd.Parameters.Add("p_gupo_id", PgSqlType.Int).Value = pTab;
                cmd.ExecuteNonQuery();

                return true;

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
                return false;
            }
        }
    }
}
