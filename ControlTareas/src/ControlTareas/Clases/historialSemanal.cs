/*
 * Records snapshots of tasks into a weekly history and reads that history back, all through
 * PostgreSQL functions in the control_tareas schema over one connection handed in by the caller.
 * The three write methods reload the task into the shared tareas object with recuperarTarea, copy
 * its fields into a parameterised call to a history function, and run it with ExecuteNonQuery;
 * they differ in which function they call and in which values come from the caller rather than
 * from the task. The read methods either return a PgSqlDataAdapter that has not run yet, for the
 * caller to fill a grid from, or, in estadisticas, read a single row of four integers directly.
 * Every method except estadisticas catches exceptions and shows the message with CajaDialogo.Error
 * instead of rethrowing, so those callers get no failure signal beyond the dialog. Nothing here
 * opens or closes the connection, so it must already be open for the methods that execute
 * commands.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Data;

namespace ControlTareas.Clases
{
    /// <summary>
    /// Holds no history data itself; it builds function calls from a task reloaded on demand and
    /// from the caller's arguments.
    /// </summary>
    class historialSemanal
    {
        /// <summary>
        /// The connection every command in this class runs on; it is also the one handed to the
        /// tareas helper, so both work on the same session.
        /// </summary>
        private PgSqlConnection psConnection { get; set; }
        /// <summary>
        /// A single tareas instance reused by all three write methods; each call overwrites its
        /// fields through recuperarTarea, so its contents always reflect the last task loaded.
        /// </summary>
        private tareas tarea { get; set; }

        public historialSemanal(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
            // Creating the helper here means the write methods only need to reload it, not
            // construct it, before reading task fields.
            tarea = new tareas(pscConnection);
        }

        /// <summary>
        /// Registros de historial tareaDetalle
        /// </summary>
        /// <param name="tareaid"></param>
        /// <param name="enplanificasion"></param>
        /// <param name="historialid"></param>
        public void agregarTareaDetalleAdmin(string tareaid, bool enplanificasion, string historialid)
        {

            // Same snapshot as agregarTareaDetalle plus a caller-supplied history date, sent to
            // the v2 function as its eighteenth argument p_historialid.
            string cSql = @"SELECT * FROM control_tareas.ft_nueva_tarea_historialv2(:p_tareaid,
    		                                                                           :p_proyectoid,
                                                                                       :p_fechacreada,
                                                                                       :p_fechaasignada,
                                                                                       :p_codigoempleado_creo,
                                                                                       :p_codigoempleado_asignado,
                                                                                       :p_fechameta,
                                                                                       :p_descripcion,
                                                                                       :p_abiertocerrado,
                                                                                       :p_tiemporestante,
                                                                                       :p_prioridad,
                                                                                       :p_codigoempleado_asigno,
                                                                                       :p_estado,
                                                                                       :p_tiempoestimado,
                                                                                       :p_titulo,
                                                                                       :p_enplanificasion,
                                                                                       :p_secuencia,
                                                                                       :p_historialid)";
            // A failure anywhere inside, from parsing the ids to the database call, ends in the
            // dialog below and the method simply returns.
            try
            {
                // Must run before the parameters are built, because every value except tareaid,
                // enplanificasion and historialid is read from the freshly loaded task; tareaid
                // must be integer text or int.Parse throws FormatException.
                tarea.recuperarTarea(int.Parse(tareaid));

                // Parameters are bound by name to the :p_ placeholders in cSql, so each name added
                // here has to match a placeholder exactly.
                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                // tareaid is bound as the original string under an Integer type, while the reload
                // above used its parsed value.
                pscComando.Parameters.Add("p_tareaid", PgSqlType.Integer).Value = tareaid;
                pscComando.Parameters.Add("p_proyectoid", PgSqlType.Integer).Value = tarea.proyectoid;
                pscComando.Parameters.Add("p_fechacreada", PgSqlType.Date).Value = tarea.fechaCreada;
                pscComando.Parameters.Add("p_fechaasignada", PgSqlType.Date).Value = tarea.fechaAsignada;
                pscComando.Parameters.Add("p_codigoempleado_creo", PgSqlType.VarChar).Value = tarea.codigoEmpleadoCreo;
                pscComando.Parameters.Add("p_codigoempleado_asignado", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsignado;
                pscComando.Parameters.Add("p_fechameta", PgSqlType.Date).Value = tarea.fechaMeta;
                pscComando.Parameters.Add("p_descripcion", PgSqlType.VarChar).Value = tarea.descripcion;
                pscComando.Parameters.Add("p_abiertocerrado", PgSqlType.Boolean).Value = tarea.abiertoCerrado;
                pscComando.Parameters.Add("p_tiemporestante", PgSqlType.Interval).Value = tarea.tiempoRestante;
                pscComando.Parameters.Add("p_prioridad", PgSqlType.Integer).Value = tarea.prioridad;
                pscComando.Parameters.Add("p_codigoempleado_asigno", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsigno;
                pscComando.Parameters.Add("p_estado", PgSqlType.Integer).Value = tarea.estado;
                pscComando.Parameters.Add("p_tiempoestimado", PgSqlType.Interval).Value = tarea.tiempoEstimado;
                pscComando.Parameters.Add("p_titulo", PgSqlType.VarChar).Value = tarea.titulo;
                // The planning flag is the only task attribute taken from the caller rather than
                // from the reloaded task.
                pscComando.Parameters.Add("p_enplanificasion", PgSqlType.Boolean).Value = enplanificasion;
                pscComando.Parameters.Add("p_secuencia", PgSqlType.Integer).Value = tarea.secuencia;
                // historialid is parsed with the current culture and converted back to its short
                // date text, so any time part is dropped; for example "2/3/2024 15:40" becomes
                // "2/3/2024" in an en-US culture. Text that does not parse throws FormatException,
                // which the catch turns into a dialog.
                pscComando.Parameters.Add("p_historialid", PgSqlType.Date).Value = DateTime.Parse(historialid).ToShortDateString();
                // The function's result set is ignored; only its side effect of writing the
                // history row matters here.
                pscComando.ExecuteNonQuery();
            }
            catch (Exception pscError)
            {
                // Only the message is shown; the command is not retried and nothing is returned to
                // signal the failure.
                CajaDialogo.Error(pscError.Message);
            }
        }

        /// <summary>
        /// este es el registro que se manda cuando la tarea debe pasar por el proceso de aceptacion de la solicitud o el de reasignacion
        /// </summary>
        /// <param name="tareaid"></param>
        /// <param name="enplanificasion"></param>
        public void agregarTareaDetalle(string tareaid, bool enplanificasion)
        {

            // Sends the full snapshot of the task, taken as it is in the database, plus the
            // planning flag, to ft_nueva_tarea_historial, with seventeen arguments and no history
            // date.
            string cSql = @"SELECT * FROM control_tareas.ft_nueva_tarea_historial(:p_tareaid,
    		                                                                       :p_proyectoid,
                                                                                   :p_fechacreada,
                                                                                   :p_fechaasignada,
                                                                                   :p_codigoempleado_creo,
                                                                                   :p_codigoempleado_asignado,
                                                                                   :p_fechameta,
                                                                                   :p_descripcion,
                                                                                   :p_abiertocerrado,
                                                                                   :p_tiemporestante,
                                                                                   :p_prioridad,
                                                                                   :p_codigoempleado_asigno,
                                                                                   :p_estado,
                                                                                   :p_tiempoestimado,
                                                                                   :p_titulo,
                                                                                   :p_enplanificasion,
                                                                                   :p_secuencia)";
            try
            {
                // Reloading first is what makes the snapshot current; skipping it would send
                // whatever task the shared helper loaded last.
                tarea.recuperarTarea(int.Parse(tareaid));

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_tareaid", PgSqlType.Integer).Value = tareaid;
                pscComando.Parameters.Add("p_proyectoid", PgSqlType.Integer).Value = tarea.proyectoid;
                pscComando.Parameters.Add("p_fechacreada", PgSqlType.Date).Value = tarea.fechaCreada;
                pscComando.Parameters.Add("p_fechaasignada", PgSqlType.Date).Value = tarea.fechaAsignada;
                pscComando.Parameters.Add("p_codigoempleado_creo", PgSqlType.VarChar).Value = tarea.codigoEmpleadoCreo;
                pscComando.Parameters.Add("p_codigoempleado_asignado", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsignado;
                pscComando.Parameters.Add("p_fechameta", PgSqlType.Date).Value = tarea.fechaMeta;
                pscComando.Parameters.Add("p_descripcion", PgSqlType.VarChar).Value = tarea.descripcion;
                pscComando.Parameters.Add("p_abiertocerrado", PgSqlType.Boolean).Value = tarea.abiertoCerrado;
                pscComando.Parameters.Add("p_tiemporestante", PgSqlType.Interval).Value = tarea.tiempoRestante;
                pscComando.Parameters.Add("p_prioridad", PgSqlType.Integer).Value = tarea.prioridad;
                pscComando.Parameters.Add("p_codigoempleado_asigno", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsigno;
                pscComando.Parameters.Add("p_estado", PgSqlType.Integer).Value = tarea.estado;
                pscComando.Parameters.Add("p_tiempoestimado", PgSqlType.Interval).Value = tarea.tiempoEstimado;
                pscComando.Parameters.Add("p_titulo", PgSqlType.VarChar).Value = tarea.titulo;
                // Comes from the argument, so the same task can be recorded as in or out of
                // planning.
                pscComando.Parameters.Add("p_enplanificasion", PgSqlType.Boolean).Value = enplanificasion;
                pscComando.Parameters.Add("p_secuencia", PgSqlType.Integer).Value = tarea.secuencia;
                pscComando.ExecuteNonQuery();
            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
        }

        /// <summary>
        /// registra la reasignacion de una tarea
        /// </summary>
        /// <param name="tareaid"></param>
        /// <param name="enplanificasion"></param>
        /// <param name="fechaMeta"></param>
        public void reasignarTarea(string tareaid, bool enplanificasion, string fechaMeta)
        {

            // Sends the task snapshot to ft_reasignar_tarea with sixteen arguments; unlike the
            // other writes there is no p_secuencia or p_historialid, and the target date comes
            // from the caller.
            string cSql = @"SELECT * FROM control_tareas.ft_reasignar_tarea  ( :p_tareaid,
    		                                                                    :p_proyectoid,
                                                                                :p_fechacreada,
                                                                                :p_fechaasignada,
                                                                                :p_codigoempleado_creo,
                                                                                :p_codigoempleado_asignado,
                                                                                :p_fechameta,
                                                                                :p_descripcion,
                                                                                :p_abiertocerrado,
                                                                                :p_tiemporestante,
                                                                                :p_prioridad,
                                                                                :p_codigoempleado_asigno,
                                                                                :p_estado,
                                                                                :p_tiempoestimado,
                                                                                :p_titulo,
                                                                                :p_enplanificasion )";
            try
            {
                tarea.recuperarTarea(int.Parse(tareaid));

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_tareaid", PgSqlType.Integer).Value = tareaid;
                pscComando.Parameters.Add("p_proyectoid", PgSqlType.Integer).Value = tarea.proyectoid;
                pscComando.Parameters.Add("p_fechacreada", PgSqlType.Date).Value = tarea.fechaCreada;
                pscComando.Parameters.Add("p_fechaasignada", PgSqlType.Date).Value = tarea.fechaAsignada;
                pscComando.Parameters.Add("p_codigoempleado_creo", PgSqlType.VarChar).Value = tarea.codigoEmpleadoCreo;
                pscComando.Parameters.Add("p_codigoempleado_asignado", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsignado;
                // The new target date replaces tarea.fechaMeta; it is passed as the caller's text,
                // not parsed here.
                pscComando.Parameters.Add("p_fechameta", PgSqlType.Date).Value = fechaMeta;
                pscComando.Parameters.Add("p_descripcion", PgSqlType.VarChar).Value = tarea.descripcion;
                pscComando.Parameters.Add("p_abiertocerrado", PgSqlType.Boolean).Value = tarea.abiertoCerrado;
                pscComando.Parameters.Add("p_tiemporestante", PgSqlType.Interval).Value = tarea.tiempoRestante;
                pscComando.Parameters.Add("p_prioridad", PgSqlType.Integer).Value = tarea.prioridad;
                pscComando.Parameters.Add("p_codigoempleado_asigno", PgSqlType.VarChar).Value = tarea.codigoEmpleadoAsigno;
                pscComando.Parameters.Add("p_estado", PgSqlType.Integer).Value = tarea.estado;
                pscComando.Parameters.Add("p_tiempoestimado", PgSqlType.Interval).Value = tarea.tiempoEstimado;
                pscComando.Parameters.Add("p_titulo", PgSqlType.VarChar).Value = tarea.titulo;
                pscComando.Parameters.Add("p_enplanificasion", PgSqlType.Boolean).Value = true;
                pscComando.ExecuteNonQuery();
            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
        }

        /// <summary>
        /// esta funcion regresa el dataadapter para llenar el historial de las tareas
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="opc"></param>
        /// <param name="codigoempleado"></param>
        /// <returns></returns>
        public PgSqlDataAdapter cargaFotografia(string fecha, int opc, string codigoempleado = null)
        {
            // Starts as an empty adapter so the method returns a non-null object even when the try
            // fails.
            PgSqlDataAdapter psdaAdapter = new PgSqlDataAdapter();

            // Snapshot query over the weekly history; opc selects the mode and codigoempleado may
            // be null, in which case the parameter is bound to null.
            string cSql = @"SELECT * FROM control_tareas.ft_tareas_historial_semanal(  :p_fecha,
                                                                                        :p_opc,
                                                                                        :p_codigoempleado)";
            try
            {

                // Building the command does not run it; the query executes only when the caller
                // fills from the returned adapter, so database errors surface there rather than in
                // this catch.
                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                // The date arrives as text and is bound to a Date parameter for the provider to
                // convert.
                pscComando.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscComando.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
                pscComando.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                // The command becomes the adapter's select command, replacing the empty adapter
                // created above.
                psdaAdapter = new PgSqlDataAdapter(pscComando);

            }
            catch (Exception pscError)
            {
                // If this is reached the caller receives the empty adapter, which has no select
                // command.
                CajaDialogo.Error(pscError.Message);
            }
            // The command keeps a reference to the shared connection, which must still be open
            // when the caller fills.
            return psdaAdapter;
        }
        /// <summary>
        /// recupera un datadapter para cargarlo hacia un grid con el historial semanal por empleado
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="opc"></param>
        /// <param name="codigoempleado"></param>
        /// <returns></returns>
        public PgSqlDataAdapter cargaTrabajadas(string fecha, int opc, string codigoempleado = null)
        {
            // Same pattern as cargaFotografia: an empty adapter first, replaced only if the
            // command is built without error.
            PgSqlDataAdapter psdaAdapter = new PgSqlDataAdapter();

            // Differs from cargaFotografia only in the function called, ft_trabajos_semanal; the
            // three parameters are the same.
            string cSql = @"SELECT * FROM control_tareas.ft_trabajos_semanal(  :p_fecha,
                                                                                :p_opc,
                                                                                :p_codigoempleado)";
            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscComando.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
                pscComando.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                // Nothing has run yet; filling a DataTable or DataSet from this adapter runs the
                // query.
                psdaAdapter = new PgSqlDataAdapter(pscComando);
            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
            return psdaAdapter;
        }
        /// <summary>
        /// regresa las estadisticas del historial semanal
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="opc"></param>
        /// <param name="codigoempleado"></param>
        /// <returns></returns>
        public ArrayList estadisticas(string fecha, int opc, string codigoempleado = null)
        {

            // Stays empty when the function returns no row, so callers must check Count before
            // indexing the four values.
            ArrayList estadisticas = new ArrayList();

            string cSql = @"SELECT * FROM control_tareas.ft_estadisticas_de_historial_semanal( :p_fecha,
                                                                                                :p_opc,
                                                                                                :p_codigoempleado)";
            // Unlike the other methods there is no try here, so connection or query errors
            // propagate to the caller instead of opening a dialog.
            PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
            pscComando.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
            pscComando.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
            pscComando.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

            // The reader is closed when this block ends, even if reading throws.
            using (PgSqlDataReader pscLector = pscComando.ExecuteReader())
            {
                // Only the first row is read; any further rows are ignored.
                if (pscLector.Read())
                {

                    // Columns 0 to 3 are read as 32-bit integers in order, so the list holds four
                    // boxed ints; a null or non-integer column in that row throws.
                    estadisticas.Add(pscLector.GetInt32(0));
                    estadisticas.Add(pscLector.GetInt32(1));
                    estadisticas.Add(pscLector.GetInt32(2));
                    estadisticas.Add(pscLector.GetInt32(3));
                }
            }
            // Returns either zero or exactly four entries, indexed 0 to 3 in the function's column
            // order.
            return estadisticas;
        }

        /// <summary>
        /// regresa un listado de las tareas que no se finalizaron en la semana
        /// </summary>
        /// <param name="fecha"></param>
        /// <param name="asignado"></param>
        /// <param name="opc"></param>
        /// <returns></returns>
        public PgSqlDataAdapter tareasNoFinalizadas(string fecha, string asignado, int opc)
        {
            // Unexecuted adapter over the tasks not finished in the week, filtered by date,
            // assignee and opc; the argument order differs from the other readers, with asignado
            // second.
            PgSqlDataAdapter psdaAdapter = new PgSqlDataAdapter();

            // The trailing semicolon inside the statement is part of the text sent to the server.
            string cSql = @"SELECT * FROM control_tareas.ft_tareas_no_finalizadas_semana(   :p_fecha,
                                                                                             :p_asignado,
                                                                                             :p_opc);";
            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscComando.Parameters.Add("p_asignado", PgSqlType.VarChar).Value = asignado;
                pscComando.Parameters.Add("p_opc", PgSqlType.VarChar).Value = opc;

                // As in the other readers, the query waits for the caller's Fill on the still-open
                // shared connection.
                psdaAdapter = new PgSqlDataAdapter(pscComando);

            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
            // On error this is the empty adapter created at the start.
            return psdaAdapter;
        }

    }
}
