/*
 * Wraps the control_tareas project functions and the proyectos table of a PostgreSQL database
 * behind one shared connection, which the constructor opens when needed and every method reuses.
 * recuperarProyecto copies one project row into the public fields and reports success through
 * recuperado. The list methods return adapters whose queries run only when the caller fills them.
 * The other methods each run one command to close, extend, save or activate projects. Most methods
 * catch exceptions, show the message through CajaDialogo.Error and return a default;
 * siguienteProyecto and the update branch of guardar let exceptions reach the caller.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;


namespace ControlTareas.Clases
{
    public class Proyectos
    {
        /// <summary>
        /// Shared by every command in the class; the constructor opens it and no later method
        /// checks or reopens it.
        /// </summary>
        PgSqlConnection psConexion;

        /// <summary>
        /// These public fields mirror one project row; only recuperarProyecto writes them, reading
        /// columns 0 through 10 of ft_recuperar_proyecto, and it also sets recuperado.
        /// </summary>
        public string titulo;
        public string descripcion;
        public string codigoResponsable;
        public DateTime fechaInicio;
        public DateTime fechaMeta;
        public string codigoCreoProyecto;
        public bool estado;
        public int proyectoid;
        public int proyectovida;
        public DateTime fechaCerrado;
        public bool emergencia;
        public bool recuperado;

        /// <summary>
        /// Opens the connection only when it is not already open, so a connection that is already
        /// open is reused as is. A failure to open is shown to the user and swallowed, so the
        /// object is still created and later commands run on the unopened connection.
        /// </summary>
        public Proyectos(PgSqlConnection psConexion)
        {
            this.psConexion = psConexion;

            try
            {
                if (psConexion.State != ConnectionState.Open)
                    psConexion.Open();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Loads the project with the given id through ft_recuperar_proyecto and copies its first
        /// row into the public fields. recuperado becomes true when a row is read and false when
        /// any exception occurs; when the query returns no row, neither the fields nor recuperado
        /// change, so the return value is whatever recuperado held before.
        /// </summary>
        public Boolean recuperarProyecto(int proyectoid)
        {
            try
            {

                PgSqlCommand cmd = new PgSqlCommand("SELECT * FROM control_tareas.ft_recuperar_proyecto(:proyectoid)",
                                                      psConexion);
                cmd.Parameters.Add("proyectoid", PgSqlType.BigInt).Value = proyectoid;
                // The reader is closed once the row has been read, so the connection is free for
                // the next command issued on it.
                using (PgSqlDataReader r = cmd.ExecuteReader())

                if (r.Read())
                {
                    // Reads are by fixed column position, so any change to the column order or
                    // types of ft_recuperar_proyecto changes what lands in each field or makes a
                    // read throw into the catch.
                    titulo = r.GetString(0);
                    descripcion = r.GetString(1);
                    fechaInicio = r.GetDateTime(2);
                    codigoResponsable = r.GetString(3);
                    fechaMeta = r.GetDateTime(4);
                    codigoCreoProyecto = r.GetString(5);
                    estado = r.GetBoolean(6);
                    // Here this.proyectoid is the field; the bare name would be the method
                    // parameter, which hides the field inside this method.
                    this.proyectoid = r.GetInt32(7);
                    proyectovida = r.GetInt32(8);
                    fechaCerrado = r.GetDateTime(9);
                    emergencia = r.GetBoolean(10);
                    recuperado = true;
                }

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
                recuperado = false;
            }
            return recuperado;

        }

        /// <summary>
        /// Builds an adapter over f_lista_proyectos for the employee code and option; no query runs
        /// here, the function executes only when the caller fills the adapter. If construction
        /// fails, the adapter created first is returned, and it has no select command.
        /// </summary>
        public PgSqlDataAdapter recuperarProyectos(int opc, string codigoempleado)
        {

            PgSqlDataAdapter dt = new PgSqlDataAdapter();

            String s = @"SELECT * FROM control_tareas.f_lista_proyectos(:codigoempleado,
                                                                            :p_opcion)";
            PgSqlCommand psComando = new PgSqlCommand(s, psConexion);
            psComando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
            psComando.Parameters.Add("p_opcion", PgSqlType.Int).Value = opc;

            try
            {
                dt = new PgSqlDataAdapter(psComando);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Same pattern as recuperarProyectos but over ft_proyectos_asignados; note the C#
        /// parameters come in the opposite order (code first, option second), while both SQL calls
        /// take the employee code first.
        /// </summary>
        public PgSqlDataAdapter proyectosAsignados(string codigoempleado, int opc)
        {

            PgSqlDataAdapter dt = new PgSqlDataAdapter();

            String s = @"SELECT * FROM control_tareas.ft_proyectos_asignados(   :codigoempleado,
                                                                                    :opcion)";
            try
            {
                PgSqlCommand psComando = new PgSqlCommand(s, psConexion);
                psComando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                psComando.Parameters.Add("opcion", PgSqlType.Int).Value = opc;

                dt = new PgSqlDataAdapter(psComando);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Reads the next project id counter from the control_tareas.tablaids row whose tabla is
        /// 'proyectos'. The counter is only read, not advanced. The method returns 0 when that row
        /// is missing and does not catch exceptions.
        /// </summary>
        public int siguienteProyecto()
        {
            int resultado = 0;
            using (PgSqlDataReader r = new PgSqlCommand(@"SELECT tb.idsiguiente 
                             FROM control_tareas.tablaids tb 
                             WHERE tb.tabla = 'proyectos'", psConexion).ExecuteReader())
            if (r.Read())
            {
                resultado = r.GetInt32(0);
            }

            return resultado;
        }

        /// <summary>
        /// Asks ft_consulta_tareas_pendientes_proyectos whether the project has pending tasks. The
        /// scalar is turned into text and then into a Boolean, so True or False parse. A NULL
        /// result (empty text) or no row at all (null reference) throws, which is caught, shown,
        /// and yields false.
        /// </summary>
        public Boolean tieneTareasAbiertas(string proyectoid)
        {
            Boolean resultado = false;

            String psComando = "SELECT * FROM control_tareas.ft_consulta_tareas_pendientes_proyectos(    :p_proyecto)";

            try
            {

                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_proyecto", PgSqlType.Int).Value = proyectoid;
                resultado = Convert.ToBoolean(cmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return resultado;
        }

        /// <summary>
        /// Runs ft_cerrartareas for the project and discards its result set, since only its effect
        /// in the database matters. Errors are shown and swallowed, so the caller gets no success
        /// signal.
        /// </summary>
        public void cerrarTareas(string proyectoid)
        {

            String psComando = @"SELECT * FROM control_tareas.ft_cerrartareas(  :p_proyecto)";

            try
            {
                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_proyecto", PgSqlType.Int).Value = proyectoid;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }

        /// <summary>
        /// Runs ft_cerrar_proyecto with no check of its own; tieneTareasAbiertas and
        /// condicionCerrarProyecto are separate calls that this method does not make. Errors are
        /// shown and swallowed.
        /// </summary>
        public void cerrarProyecto(string proyectoid)
        {

            String psComando = @"SELECT * FROM control_tareas.ft_cerrar_proyecto(   :p_proyecto)";

            try
            {

                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_proyecto", PgSqlType.Int).Value = proyectoid;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }

        /// <summary>
        /// Returns the Boolean produced by ft_condicion_cerrar_proyectos. Boolean.Parse accepts
        /// only true or false text, in any letter case, so a NULL or missing result throws, shows
        /// an error dialog and ends in the false return below.
        /// </summary>
        public Boolean condicionCerrarProyecto(string proyecto)
        {
            String psComando = @"SELECT * FROM control_tareas.ft_condicion_cerrar_proyectos(    :p_proyecto)";
            try
            {

                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_proyecto", PgSqlType.Int).Value = proyecto;
                return Boolean.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Writes a new fechameta straight into the proyectos table for one project. The parameter
        /// is typed Date, so the time of day in fecha is not kept. The in-memory fechaMeta field is
        /// left unchanged.
        /// </summary>
        public void prolongarfecha(DateTime fecha, string proyectoid)
        {

            String psComando = @"UPDATE control_tareas.proyectos SET fechameta = :fecha
                             WHERE proyectoid = :proyectoid";

            try
            {
                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
                cmd.Parameters.Add("proyectoid", PgSqlType.Int).Value = proyectoid;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }

        /// <summary>
        /// Adapter over ft_proyectoscombo for option tipo, which defaults to 1; as with the other
        /// list methods, the query runs only when the adapter is filled.
        /// </summary>
        public PgSqlDataAdapter listProyectos(int tipo = 1)
        {
            PgSqlDataAdapter dt = new PgSqlDataAdapter();

            String psComando = "SELECT * FROM control_tareas.ft_proyectoscombo(    :p_opc)";

            try
            {
                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_opc", PgSqlType.Int).Value = tipo;

                dt = new PgSqlDataAdapter(cmd);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Inserts a project when iTipoGuardado is 1 and otherwise updates the row whose id is
        /// proyectoid, so calling with both defaults updates project 0. Each branch confirms
        /// success with an information dialog.
        /// </summary>
        public void guardar(string sTitulo, string sDescripcion, DateTime dFechaInicio, string sCodigoresponsable,
            DateTime dFechameta, string sCodigoCreo, Boolean bEstado, int iTipoGuardado = 0, int proyectoid = 0, Boolean emergencia = false)
        {

            // An empty responsible code is sent as NULL instead of an empty string; a null
            // argument passes through unchanged.
            if (sCodigoresponsable == "")
            {
                sCodigoresponsable = null;
            }

            if (iTipoGuardado == 1)
            {


                // f_siguienteproyecto gets every project field but no id, so the new id comes from
                // the database. Its result set is discarded, so the new id is not returned to the
                // caller.
                String s = @"SELECT * FROM control_tareas.f_siguienteproyecto(  :titulo, 
                                                                                        :descripcion, 
                                                                                        :fechainicio, 
                                                                                        :codigoresponsable, 
                                                                                        :fechameta, 
                                                                                        :codigo_creo_proyecto, 
                                                                                        :estado,
                                                                                        :emergencia)";

                try
                {
                    PgSqlCommand psComando = new PgSqlCommand(s, psConexion);
                    psComando.Parameters.Add("titulo", default(PgSqlType)).Value = sTitulo;
                    psComando.Parameters.Add("descripcion", default(PgSqlType)).Value = sDescripcion;
                    psComando.Parameters.Add("fechainicio", default(PgSqlType)).Value = dFechaInicio;
                    psComando.Parameters.Add("codigoresponsable", default(PgSqlType)).Value = sCodigoresponsable;
                    psComando.Parameters.Add("fechameta", default(PgSqlType)).Value = dFechameta;
                    psComando.Parameters.Add("codigo_creo_proyecto", default(PgSqlType)).Value = sCodigoCreo;
                    psComando.Parameters.Add("estado", default(PgSqlType)).Value = bEstado;
                    psComando.Parameters.Add("emergencia", PgSqlType.Boolean).Value = emergencia;

                    psComando.ExecuteNonQuery();
                    CajaDialogo.Information("Proyecto creado con exito");
                }
                catch (Exception ex)
                {
                    CajaDialogo.Error(ex.Message);
                }
            }
            else
            {

                // This branch has no try/catch, so a database error reaches the caller and no
                // dialog is shown. It writes seven columns; the emergencia argument is used only
                // by the insert branch.
                PgSqlCommand cmd = new PgSqlCommand(@"UPDATE control_tareas.proyectos SET    titulo = :titulo,
					                                        descripcion = :descripcion,
                                                            fechainicio = :fechainicio,
                                                            codigoresponsable = :codigoresponsable,
                                                            fechameta = :fechameta,
                                                            codigo_creo_proyecto = :codigo_creo_proyecto,
                                                            estado = :estado
                                        WHERE proyectoid = :proyectoid", psConexion);

                cmd.Parameters.Add("titulo", default(PgSqlType)).Value = sTitulo;
                cmd.Parameters.Add("descripcion", default(PgSqlType)).Value = sDescripcion;
                cmd.Parameters.Add("fechainicio", default(PgSqlType)).Value = dFechaInicio;
                cmd.Parameters.Add("codigoresponsable", default(PgSqlType)).Value = sCodigoresponsable;
                cmd.Parameters.Add("fechameta", default(PgSqlType)).Value = dFechameta;
                cmd.Parameters.Add("codigo_creo_proyecto", default(PgSqlType)).Value = sCodigoCreo;
                cmd.Parameters.Add("estado", default(PgSqlType)).Value = bEstado;
                cmd.Parameters.Add("proyectoid", default(PgSqlType)).Value = proyectoid;

                cmd.ExecuteNonQuery();
                CajaDialogo.Information("Proyecto modificado con exito");
            }
        }

        /// <summary>
        /// Passes a task id, not a project id, to ft_activador_proyectos; what it changes is
        /// decided in the database. Errors are shown and swallowed.
        /// </summary>
        public void activadorDeProyectos(string tareaid)
        {

            String psComando = @"SELECT * FROM control_tareas.ft_activador_proyectos(   :p_tareaid)";

            try
            {
                PgSqlCommand cmd = new PgSqlCommand(psComando, psConexion);
                cmd.Parameters.Add("p_tareaid", PgSqlType.Int).Value = tareaid;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }
    }
}
