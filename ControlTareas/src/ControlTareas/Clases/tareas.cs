/*
 * Reads and changes task records in the control_tareas schema of a PostgreSQL database through one
 * connection passed in at construction. Most methods bind named parameters and call a server
 * function or run an UPDATE. Reads come back in four forms: recuperarTarea fills the instance
 * fields, some methods return a value or array, two return ArrayLists of ids, and many return a
 * PgSqlDataAdapter whose query runs only when the caller fills it. Where a try/catch is present,
 * the exception message goes to CajaDialogo.Error and the method returns its default result.
 * insertarNuevoLog depends on recuperarTarea and then activarTarea, in that order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace ControlTareas.Clases
{
    /// <summary>
    /// Acts both as a task record and as its data-access gateway. recuperarTarea fills the
    /// properties below. InsertarDesdeTareaProforma reads some of them back as parameter values, so
    /// that instance must be populated before it is called.
    /// </summary>
    class tareas
    {
        #region atributos
        /// <summary>
        /// Every command in the class runs on this connection. No method here opens, closes or
        /// disposes it, so its lifetime and state belong to the caller that passed it to the
        /// constructor.
        /// </summary>
        private PgSqlConnection psConnection { get; set; }
        public int proyectoid { get; set; }
        public DateTime fechaCreada { get; set; }
        public DateTime fechaAsignada { get; set; }
        public string codigoEmpleadoCreo { get; set; }
        public string codigoEmpleadoAsigno { get; set; }
        public DateTime fechaMeta { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Filled from column 7 of ft_recuperar_tarea. cerrar_AbrirTarea writes the matching
        /// abiertocerrado column directly, not through this property.
        /// </summary>
        public Boolean abiertoCerrado { get; set; }
        /// <summary>
        /// Kept as the string the server function returns for column 8; it is not parsed into a
        /// TimeSpan here.
        /// </summary>
        public string tiempoRestante { get; set; }
        public int prioridad { get; set; }
        public string codigoEmpleadoAsignado { get; set; }
        /// <summary>
        /// Holds the raw integer state read by recuperarTarea. InsertarDesdeTareaProforma does not
        /// use it; it sends the EstadoTarea enum field instead.
        /// </summary>
        public int estado { get; set; }
        /// <summary>
        /// Stored as a string. InsertarDesdeTareaProforma binds it as an Interval parameter, so its
        /// text must be in a form the server accepts as an interval.
        /// </summary>
        public string tiempoEstimado { get; set; }
        public string titulo { get; set; }
        /// <summary>
        /// Start of the current work period, read from column 15. insertarNuevoLog reads it through
        /// a fresh instance to compute the logged interval.
        /// </summary>
        public DateTime horainiciotrabajo { get; set; }
        /// <summary>
        /// Set to true by recuperarTarea once a row has been read up to column 15. A new instance
        /// starts with false, so a lookup that finds no row returns false.
        /// </summary>
        public bool recuperado { get; set; }
        public bool tareaActiva { get; set; }
        public bool enplanificacion { get; set; }
        public int secuencia { get; set; }
        public bool proyectocerrado { get; set; }
        public DateTime fechaTrabajo { get; set; }
        public String grupo { get; set; }

        #endregion

        #region enum
        /// <summary>
        /// Numbering starts at 1, so the members map to 1 through 5 in declaration order; for
        /// example, EnProceso is 3 and Asignado is 5.
        /// </summary>
        public enum EstadosTarea
        {
            Nuevo = 1,
            EnPausa,
            EnProceso,
            Finalizado,
            Asignado
        }
        /// <summary>
        /// Cast to int as the pestado argument in InsertarDesdeTareaProforma. Left unset, it is 0,
        /// which matches no named member because Nuevo starts at 1.
        /// </summary>
        public EstadosTarea EstadoTarea;
        #endregion

        #region constructor
        /// <summary>
        /// Only stores the connection; no query runs until a method is called.
        /// </summary>
        public tareas(PgSqlConnection pscConnetion)
        {
            psConnection = pscConnetion;
        }
        #endregion

        /// <summary>
        /// Loads one task by id into this instance's properties and reports whether a row was
        /// found. Only the first row is read; any further rows from the function are ignored.
        /// </summary>
        public Boolean recuperarTarea(int tareaid)
        {
            // Columns are read by ordinal, so the order of the function's result columns must
            // match the indexes below; reordering the function's output shifts every assignment.
            var nombreBase = "SELECT * FROM control_tareas.ft_recuperar_tarea (:tareaid)";
            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;

                // The using statement disposes the reader after the if block, which returns the
                // connection to a state where the next command can run.
                using (PgSqlDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    proyectoid = reader.GetInt32(0);
                    fechaCreada = reader.GetDateTime(1);
                    fechaAsignada = reader.GetDateTime(2);
                    codigoEmpleadoCreo = reader.GetString(3);
                    codigoEmpleadoAsigno = reader.GetString(4);
                    fechaMeta = reader.GetDateTime(5);
                    descripcion = reader.GetString(6);
                    abiertoCerrado = reader.GetBoolean(7);
                    tiempoRestante = reader.GetString(8);
                    prioridad = reader.GetInt32(9);
                    codigoEmpleadoAsignado = reader.GetString(10);
                    estado = reader.GetInt32(11);
                    tiempoEstimado = reader.GetString(12);
                    titulo = reader.GetString(13);
                    tareaid = reader.GetInt32(14);
                    horainiciotrabajo = reader.GetDateTime(15);
                    // This flag is assigned between columns 15 and 16. An error while reading
                    // columns 16 to 20 still leaves it true, with the remaining properties
                    // unchanged.
                    recuperado = true;
                    enplanificacion = reader.GetBoolean(16);
                    secuencia= reader.GetInt32(17);
                    proyectocerrado = reader.GetBoolean(18);
                    fechaTrabajo = reader.GetDateTime(19);
                    grupo = reader.GetString(20);
                }

            }
            catch (Exception ex)
            {
                // Any failure, from executing the command or from reading a column, is passed to
                // CajaDialogo.Error. Properties assigned before the failing column keep their new
                // values.
                CajaDialogo.Error(ex.Message);
            }
            // Returns the property, not a local, so the result reflects whatever recuperado holds
            // after this call.
            return recuperado;
        }

        /// <summary>
        /// Creates a task from the values already held in fechaCreada, codigoEmpleadoCreo,
        /// descripcion, EstadoTarea, tiempoEstimado and proyectoid. It returns true once
        /// ExecuteNonQuery completes, or false after passing the error to CajaDialogo.Error.
        /// </summary>
        public Boolean InsertarDesdeTareaProforma()
        {
            var nombreBase = @"select * from control_tareas.ft_generar_tarea_desde_proforma (
                                                                                              :pfechacreada,
                                                                                              :pcodigoempleado_creo,
                                                                                              :pdescripcion,
                                                                                              :pestado,
                                                                                              :ptiempoestimado,
                                                                                              :proyecto_id);";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("pfechacreada", PgSqlType.Date).Value = fechaCreada;
                command.Parameters.Add("pcodigoempleado_creo", PgSqlType.VarChar).Value = codigoEmpleadoCreo;
                command.Parameters.Add("pdescripcion", PgSqlType.VarChar).Value = descripcion;
                // The enum is cast to its number, for example EnPausa becomes 2. The int property
                // estado plays no part here.
                command.Parameters.Add("pestado", PgSqlType.Int).Value = (int)EstadoTarea;
                // A string is handed to an Interval parameter, so tiempoEstimado's text format
                // decides whether the call succeeds.
                command.Parameters.Add("ptiempoestimado", PgSqlType.Interval).Value = tiempoEstimado;
                command.Parameters.Add("proyecto_id", PgSqlType.Int).Value = proyectoid;

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends a task id and a sequence value, both received as strings, to f_actualizar_indices
        /// as Int parameters. Errors go to CajaDialogo.Error and nothing is returned.
        /// </summary>
        public void actualizarIndices(string tareaid, string secuencia)
        {
            var nombreBase = @"SELECT * FROM control_tareas.f_actualizar_indices(:secuencia,
                                                                               :tareaid)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("secuencia", PgSqlType.Int).Value = secuencia;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Calls ft_insertargrupo to store a group name with an order value for the task. The
        /// command is built outside the try, and only parameter binding and execution are guarded.
        /// </summary>
        public void insertarGrupoTarea(int tareaid, string grupo,int orden)
        {
            PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM control_tareas.ft_insertargrupo(   :p_tareaid,
                                                                            :p_grupo,
                                                                            :p_orden)", psConnection);
            try
            {
                command.Parameters.Add("p_tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("p_grupo", PgSqlType.VarChar).Value = grupo;
                command.Parameters.Add("p_orden", PgSqlType.Int).Value = orden;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }
        /// <summary>
        /// Creates or updates a task depending on opcion. A value of 1 calls f_siguientetarea with
        /// 14 arguments; any other value calls ft_updatetareas, which also takes abiertocerrado and
        /// tareaid. Nothing is returned, and failures go only to CajaDialogo.Error.
        /// </summary>
        public void insertarTarea(string cproyectoid, DateTime cfechaasignada, String ccodigoempleado_creo, String ccodigoEmpleado_asigno,
                                    DateTime cfechaMeta, string cdescripcion, int cprioridad, string ccodigoEmpleado_asignado, int cestado,
                                    string ctiempoEstimado, string ctitulo, int opcion, bool enplanificacion, bool abiertoCerrado = true, int tareaid = 0,Boolean esSubtarea = false,string fechatrabajo = null)
        {
            // Normalises the estimate by appending a seconds part. Null or empty becomes "00:00",
            // and "08:30" becomes "08:30:00".
            if (string.IsNullOrEmpty(ctiempoEstimado)) ctiempoEstimado = "00:00";
            else ctiempoEstimado = ctiempoEstimado + ":00";

            // An input of "00:00:00" picks up the extra ":00" above and becomes "00:00:00:00";
            // this line turns that result back into "00:00".
            ctiempoEstimado = ctiempoEstimado == "00:00:00:00" ? "00:00" : ctiempoEstimado;
            string tsqAlta;
            // Only the exact value 1 selects the creation function; every other value takes the
            // update branch.
            if (opcion == 1)
            {
                tsqAlta = @"SELECT * FROM control_tareas.f_siguientetarea(    :proyectoid,
  									                                        :fechaasignada,
                                                                            :codigoempleado_creo,
                                                                            :codigoempleado_asigno,
                                                                            :fechameta,
                                                                            :descripcion,
                                                                            :prioridad,
                                                                            :codigoempleado_asignado,
                                                                            :estado,
                                                                            :tiempoestimado,
                                                                            :titulo,
                                                                            :enplanificacion,
                                                                            :essubtarea,
                                                                            :fechatrabajo)";
            }
            else
            {
                // This statement has two placeholders more than the creation one, abiertocerrado
                // and tareaid, which are bound further down only when opcion is 2.
                tsqAlta = @"SELECT * FROM control_tareas.ft_updatetareas (    :proyectoid,
                                                                            :fechaasignada,
                                                                            :codigoempleado_creo ,
                                                                            :codigoempleado_asigno ,
                                                                            :fechameta,
                                                                            :descripcion,
                                                                            :prioridad,
                                                                            :codigoempleado_asignado,
                                                                            :estado,
                                                                            :tiempoestimado,
                                                                            :titulo,
                                                                            :abiertocerrado,
                                                                            :enplanificacion,
                                                                            :essubtarea,
                                                                            :fechatrabajo,
                                                                            :tareaid 
                                                                            );";
            }
            try
            {
                PgSqlCommand command = new PgSqlCommand(tsqAlta, psConnection);
                command.Parameters.Add("proyectoid", PgSqlType.Int).Value = cproyectoid;
                command.Parameters.Add("fechaasignada", PgSqlType.Date).Value = cfechaasignada;
                command.Parameters.Add("codigoempleado_creo", PgSqlType.VarChar).Value = ccodigoempleado_creo;
                command.Parameters.Add("codigoempleado_asigno", PgSqlType.VarChar).Value = ccodigoEmpleado_asigno;
                command.Parameters.Add("fechameta", PgSqlType.Date).Value = cfechaMeta;
                command.Parameters.Add("descripcion", PgSqlType.VarChar).Value = cdescripcion;
                command.Parameters.Add("prioridad", PgSqlType.Int).Value = cprioridad;
                command.Parameters.Add("codigoempleado_asignado", PgSqlType.VarChar).Value = ccodigoEmpleado_asignado;
                command.Parameters.Add("estado", PgSqlType.Int).Value = cestado;
                command.Parameters.Add("tiempoestimado", PgSqlType.VarChar).Value = ctiempoEstimado;
                command.Parameters.Add("titulo", PgSqlType.VarChar).Value = ctitulo;
                command.Parameters.Add("enplanificacion", PgSqlType.Boolean).Value = enplanificacion;
                command.Parameters.Add("essubtarea", PgSqlType.Boolean).Value = esSubtarea;
                // fechatrabajo is passed as a string (null by default) in a VarChar parameter, so
                // any date conversion happens on the server side.
                command.Parameters.Add("fechatrabajo", PgSqlType.VarChar).Value = fechatrabajo;

                // The two extra parameters are added only for opcion 2. The creation statement has
                // no placeholders for them.
                if (opcion == 2)
                {
                    command.Parameters.Add("abiertocerrado", PgSqlType.Boolean).Value = abiertoCerrado;
                    command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                }

                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first column of f_tiempotrabajado's first row. If there is no row or an
        /// error occurs, it returns a zero TimeSpan.
        /// </summary>
        public TimeSpan tiempoTrabajado(int tareaid)
        {
            TimeSpan horasTrabajadas = new TimeSpan();
            var nombreBase = "SELECT * FROM control_tareas.f_tiempotrabajado(    :tareaid)";
            PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
            command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
            
            try
            {
                using (PgSqlDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    // The column is read directly as a TimeSpan, so the function must return an
                    // interval-typed value in position 0.
                    horasTrabajadas = reader.GetTimeSpan(0);
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return horasTrabajadas;
        }

        /// <summary>
        /// Builds, but does not run, an adapter for one employee's task list. The query executes
        /// when the caller fills the adapter, so database errors surface there rather than in this
        /// catch.
        /// </summary>
        public PgSqlDataAdapter listaTareas(String codigoEmpleado)
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.ft_lista_tarea_usuarios (:codigoempleado)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoEmpleado;
                // Replaces the empty adapter created above. If building the command throws, that
                // empty adapter with no select command is what gets returned.
                psDataAdapter = new PgSqlDataAdapter(command);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Same pattern as listaTareas, backed by f_lista_tareas_usuario_secuencia; it returns an
        /// adapter the caller must fill.
        /// </summary>
        public PgSqlDataAdapter listaTareasSecuencia(String codigoEmpleado)
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.f_lista_tareas_usuario_secuencia(   :codigoempleado)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoEmpleado;
                psDataAdapter = new PgSqlDataAdapter(command);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Returns an unfilled adapter over ft_tareas_proyecto for one project id.
        /// </summary>
        public PgSqlDataAdapter tareasProyecto(int proyectoid)
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.ft_tareas_proyecto(    :p_proyectoid);";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("p_proyectoid", PgSqlType.Int).Value = proyectoid;
                psDataAdapter = new PgSqlDataAdapter(command);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Returns an unfilled adapter over ft_tareas_asignadas. The optional proyectoid string
        /// defaults to null and is bound to an Int parameter.
        /// </summary>
        public PgSqlDataAdapter tareasAsignadas(String codigoempleado, int opcion, String proyectoid = null)
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = @"SELECT * FROM control_tareas.ft_tareas_asignadas(  :p_codigoempleado,
                                                                                :p_opc,
                                                                                :p_proyectoid)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                // The parameters are added in a different order from the placeholders in the SQL
                // text; each one is tied to its placeholder by its name.
                command.Parameters.Add("p_proyectoid", PgSqlType.Int).Value = proyectoid;
                command.Parameters.Add("p_opc", PgSqlType.Int).Value = opcion;
                psDataAdapter = new PgSqlDataAdapter(command);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Reads idsiguiente from the tablaids row for 'tareas'. It returns 0 when no row exists.
        /// There is no try/catch, so a database error reaches the caller as an exception.
        /// </summary>
        public int siguienteTarea()
        {
            int nextid = 0;
            var nombreBase = @"SELECT tb.idsiguiente 
                             FROM control_tareas.tablaids tb
                             WHERE tb.tabla = 'tareas'";
            PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
            using (PgSqlDataReader reader = command.ExecuteReader())
            if (reader.Read())
            {
                nextid = reader.GetInt32(0);
            }

            return nextid;
        }

        /// <summary>
        /// Returns an unfilled adapter over ft_list_motivos, which takes no arguments.
        /// </summary>
        public PgSqlDataAdapter listaMotivos()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.ft_list_motivos();";
            try
            {
                psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(nombreBase, psConnection));

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Returns the first three integer columns of ft_tareas_abiertas_cerradas's first row, in
        /// column order. If there is no row, the result is {0, 0, 0}. Errors are not caught here
        /// and propagate to the caller.
        /// </summary>
        public int[] tareasAbiertas_Cerradas_Total(int proyectoid)
        {
            int[] veces = new int[3];

            PgSqlCommand command = new PgSqlCommand(@"SELECT *FROM control_tareas.ft_tareas_abiertas_cerradas(:proyectoid)", psConnection);
            command.Parameters.Add("proyectoid", PgSqlType.Int).Value = proyectoid;
            using (PgSqlDataReader reader = command.ExecuteReader())
            if (reader.Read())
            {
                veces[0] = reader.GetInt32(0);
                veces[1] = reader.GetInt32(1);
                veces[2] = reader.GetInt32(2);
            }
            return veces;
        }

        /// <summary>
        /// Returns an unfilled adapter selecting estadoid and descripcion from the estados table.
        /// </summary>
        public PgSqlDataAdapter listaEstados()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = @"SELECT es.estadoid,
		                            es.descripcion
                             FROM control_tareas.estados es";
            try
            {
                psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(nombreBase, psConnection));

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Returns an unfilled adapter selecting prioridadid and descripcion from the prioridad
        /// table.
        /// </summary>
        public PgSqlDataAdapter listaPrioridades()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = @"SELECT es.prioridadid,
		                            es.descripcion
                             FROM control_tareas.prioridad es";
            try
            {
                psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(nombreBase, psConnection));

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Returns five TimeSpans built from f_horas's three columns. Index 0 takes column 0, index
        /// 1 takes column 1 and index 3 takes column 2; indexes 4 and 2 are derived. With no row or
        /// after an error, all five stay zero.
        /// </summary>
        public TimeSpan[] horas(int id, int opcion, string codigo)
        {
            TimeSpan[] horas = new TimeSpan[5];
            var nombreBase = @"SELECT * FROM control_tareas.f_horas( :opcion,
                                                                :id,
                                                                :codigoempleado);";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("id", PgSqlType.Int).Value = id;
                command.Parameters.Add("opcion", PgSqlType.Int).Value = opcion;
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigo;
                using (PgSqlDataReader reader = command.ExecuteReader())
                if (reader.Read())
                {
                    horas[0] = reader.GetTimeSpan(0);
                    horas[1] = reader.GetTimeSpan(1);
                    // Column 2 goes to index 3, not index 2. Index 2 is filled by the subtraction
                    // below.
                    horas[3] = reader.GetTimeSpan(2);
                    // Example: columns 2h, 5h and 1h give horas[0] = 2h and horas[3] = 1h, so
                    // horas[4] = 3h.
                    horas[4] = horas[0] + horas[3];
                    // Continuing the example, horas[2] = 3h − 5h = −2h. The result goes negative
                    // whenever column 1 exceeds the sum of columns 0 and 2.
                    horas[2] = horas[4] - horas[1];
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return horas;
        }

        /// <summary>
        /// Closes a work period. It records a log entry running from the task's stored start time
        /// to Tools.Now, then deactivates the task. The start time must be read before activarTarea
        /// runs, because deactivation sets horainiciotrabajo to null.
        /// </summary>
        public void insertarNuevoLog(int tareaid, int motivoid, string codigo)
        {
            // A separate instance is used so this object's own properties are left unchanged. Its
            // errors are reported inside recuperarTarea and do not stop this method.
            tareas recuperarData = new tareas(psConnection);
            recuperarData.recuperarTarea(tareaid);

            var nombreBase = @"SELECT * FROM control_tareas.f_nuevologs(   :tareaid,
                                                                        :horainicio,
                                                                        :horafin,
                                                                        :motivoid,
                                                                        :intervalo,
                                                                        :codigoempleado)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("motivoid", PgSqlType.Int).Value = motivoid;
                // If the lookup found no row, this is the default DateTime, and the interval below
                // is measured from that value.
                command.Parameters.Add("horainicio", PgSqlType.TimeStamp).Value = recuperarData.horainiciotrabajo;
                command.Parameters.Add("horafin", PgSqlType.TimeStamp).Value = Galnelin.Core.Tools.Now(psConnection);
                // Tools.Now is called again here, separately from horafin, so the two values come
                // from different calls.
                command.Parameters.Add("intervalo", PgSqlType.Interval).Value = (Galnelin.Core.Tools.Now(psConnection) - recuperarData.horainiciotrabajo);
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigo;

                command.ExecuteNonQuery();

                // Runs only after the log insert succeeds; an exception from ExecuteNonQuery skips
                // it, and the task stays active.
                activarTarea(tareaid.ToString(), false);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Calls f_insertar_logs_espera with the task, reason and employee. Unlike
        /// insertarNuevoLog, it neither reads the task first nor changes the task's active state.
        /// </summary>
        public void insertarNuevoLogPausa(int tareaid, int motivo, string codigoempleado)
        {
            var nombreBase = @"SELECT * FROM control_tareas.f_insertar_logs_espera(    :tareaid,
                                                                                    :motivoid,
                                                                                    :codigoempleado)";
            PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
            try
            {
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("motivoid", PgSqlType.Int).Value = motivo;
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Calls f_update_log for one task id. The command is built outside the try, and only
        /// execution is guarded.
        /// </summary>
        public void actualizarLog(int tareaid)
        {
            PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM control_tareas.f_update_log( :tareaid);", psConnection);
            command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns an unfilled adapter over f_logs_de_tarea for one task id.
        /// </summary>
        public PgSqlDataAdapter longTareas(int tareaid)
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = @"SELECT *FROM control_tareas.f_logs_de_tarea(   :tareaid);";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                psDataAdapter = new PgSqlDataAdapter(command);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataAdapter;
        }

        /// <summary>
        /// Sets the task's activa flag. Activation stamps horainiciotrabajo and horaenproceso with
        /// the server's now(). Deactivation sets both columns to null, which is why
        /// insertarNuevoLog must read the start time before calling this.
        /// </summary>
        public void activarTarea(String tareaid, Boolean activar)
        {
            var nombreBase = "";
            if (activar)
            {
                // Uses PostgreSQL's now(), the current transaction's start time on the server, not
                // a client-side clock.
                nombreBase = @"UPDATE control_tareas.tareas SET activa = :activar,
                                                           horainiciotrabajo = now(),
                                                           horaenproceso = now()
                          WHERE tareaid = :tareaid";
            }
            else
            {
                nombreBase = @"UPDATE control_tareas.tareas SET activa = :activar,
                                                           horainiciotrabajo = null,
                                                           horaenproceso = null
                          WHERE tareaid = :tareaid";
            }

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("activar", PgSqlType.Boolean).Value = activar;

                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Calls ft_descartar_tarea for one task id; failures go to CajaDialogo.Error.
        /// </summary>
        public void descartarTarea(int tareaid)
        {
            PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM control_tareas.ft_descartar_tarea(    :p_tareaid)", psConnection);
            command.Parameters.Add("p_tareaid", PgSqlType.Int).Value = tareaid;
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes cerrarAbir straight into the abiertocerrado column for the given task id, without
        /// going through a server function.
        /// </summary>
        public void cerrar_AbrirTarea(String tareaid, Boolean cerrarAbir)
        {
            var nombreBase = @"UPDATE control_tareas.tareas SET abiertocerrado = :cerrarabrir
                            WHERE tareaid = :tareaid";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("cerrarabrir", PgSqlType.Boolean).Value = cerrarAbir;

                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }

        /// <summary>
        /// Marks one mention as seen by setting visto from a Boolean parameter.
        /// </summary>
        public void quitarMenicion(string mencionid)
        {
            var nombreBase = @"UPDATE control_tareas.menciones SET visto = :true
                             WHERE mencionid = :mencionid";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("mencionid", PgSqlType.Int).Value = mencionid;
                // The parameter is named "true" to match the :true placeholder in the UPDATE, and
                // its value is the Boolean true.
                command.Parameters.Add("true", PgSqlType.Boolean).Value = true;

                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns an unfilled adapter over f_noasignadas, which takes no arguments.
        /// </summary>
        public PgSqlDataAdapter tareasNoAsignadas()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.f_noasignadas();";
            try
            {
                psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(nombreBase, psConnection));
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return psDataAdapter;
        }

        /// <summary>
        /// Collects column 0 of every row from f_tareasid_asignadas into an ArrayList of boxed
        /// ints. It returns an empty list when there are no rows, and the ids read so far if an
        /// error occurs mid-read.
        /// </summary>
        public ArrayList tareasActivasUsuarios(String codigoempleado)
        {
            ArrayList lista = new ArrayList();
            PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM control_tareas.f_tareasid_asignadas( :codigoempleado)", psConnection);
            try
            {
                command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                PgSqlDataReader reader = command.ExecuteReader();


                // The reader is advanced until exhausted, so every row contributes one id in the
                // order the function returns them.
                while (reader.Read())
                {
                    lista.Add(reader.GetInt32(0));
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return lista;
        }

        /// <summary>
        /// Writes valor to one column of a task: estado when opcion is 1, prioridad when opcion is
        /// 2.
        /// </summary>
        public void updatePrioridad_Estado(int valor, string tareaid, int opcion)
        {
            var nombreBase = "";
            if (opcion == 1)
            {
                nombreBase = @"UPDATE control_tareas.tareas SET estado = :valor
                          WHERE tareaid = :tareaid";
            }
            else if (opcion == 2)
            {
                nombreBase = @"UPDATE control_tareas.tareas SET prioridad = :valor
                          WHERE tareaid = :tareaid";
            }

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("valor", PgSqlType.Int).Value = valor;
                command.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns an unfilled adapter over ft_sabadosyear. Here the command is built outside the
        /// try, and only the adapter construction is guarded.
        /// </summary>
        public PgSqlDataAdapter sabadosDelAnio()
        {
            PgSqlDataAdapter psDataadapter = new PgSqlDataAdapter();
            PgSqlCommand command = new PgSqlCommand("SELECT * FROM control_tareas.ft_sabadosyear();", psConnection);
            try
            {
                psDataadapter = new PgSqlDataAdapter(command);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return psDataadapter;
        }

        /// <summary>
        /// Calls ft_reasignar_tarea_movimineto with an employee code and task id, both received as
        /// strings.
        /// </summary>
        public void reasignarTarea(String codigo, String tareaid)
        {
            var nombreBase = @"SELECT * FROM control_tareas.ft_reasignar_tarea_movimineto( :p_codigo,
                                                            :p_tareaid)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                // A null or empty code is bound as a null value, so an empty string is never sent
                // as the employee code.
                if (string.IsNullOrEmpty(codigo))
                {
                    command.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = null;
                }
                else
                    command.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = codigo;

                command.Parameters.Add("p_tareaid", PgSqlType.Int).Value = tareaid;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Gathers column 0 of every row from ft_tareas_en_progreso_proyecto_cerrar into an
        /// ArrayList of boxed ints. On error it returns whatever was read before the failure.
        /// </summary>
        public ArrayList tareas_ActivasProyecto(String proyectoid)
        {
            ArrayList lista = new ArrayList();
            var nombreBase = "SELECT * FROM control_tareas.ft_tareas_en_progreso_proyecto_cerrar(    :p_proyectoid)";

            try
            {
                PgSqlCommand command = new PgSqlCommand(nombreBase, psConnection);
                command.Parameters.Add("p_proyectoid", PgSqlType.Int).Value = proyectoid;


                PgSqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    lista.Add(reader.GetInt32(0));
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return lista;
        }

        /// <summary>
        /// Returns an unfilled adapter over ft_devuelve_grupos_tareas, which takes no arguments.
        /// </summary>
        public PgSqlDataAdapter gruposTareas()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter();
            var nombreBase = "SELECT * FROM control_tareas.ft_devuelve_grupos_tareas();";
            try
            {
                psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(nombreBase, psConnection));
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return psDataAdapter;
        }
    }
}
