/*
 * Loads one programmer's record from PostgreSQL and runs control_tareas database functions for
 * that programmer. These functions save annotations, register and update users, and build user
 * lists. The constructor keeps the given connection and fills the four public properties from the
 * first row returned for the employee code. Every later method reuses that connection, and some
 * send sCodigo as the acting user's code, so they rely on the constructor having found a row. Each
 * method catches any exception and shows its message with CajaDialogo.Error instead of rethrowing
 * it, so callers get defaults or partial results on failure.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;
using System.Collections;
using System.Data.Common;

namespace ControlTareas
{
    public class Programador
    {
        public string sNombreCompleto { get; set; }
        public string sCodigo { get; set; }
        /// <summary>
        /// Read from column 2 of the lookup row; it stays 0 when no row is found.
        /// </summary>
        public int iNivelAutorizacion { get; set; }
        /// <summary>
        /// Read from column 3 of the lookup row.
        /// </summary>
        public string anotaciones { get; set; }
        /// <summary>
        /// Supplied by the caller and shared by every command this object creates; the class never
        /// opens or closes it.
        /// </summary>
        private PgSqlConnection psConnection { get; set; }

        /// <summary>
        /// Runs the lookup in the constructor itself, so a failed query still yields an object,
        /// with the properties left null or 0.
        /// </summary>
        public Programador(string codigo, PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
            string query = "SELECT * FROM control_tareas.ft_recuperar_programador(:codigoempleado)";
            PgSqlCommand pscCommand = new PgSqlCommand(query, psConnection);
            pscCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value= codigo;

            try
            {
                // Only the first row is read; if the function returns no rows, nothing is
                // assigned. The reader is disposed when the if block ends.
                using (PgSqlDataReader pdrData = pscCommand.ExecuteReader())
                if (pdrData.Read())
                {
                    // Columns are read by position, so the order here must match the column order
                    // the database function returns.
                    this.sNombreCompleto = pdrData.GetString(0);
                    this.sCodigo = pdrData.GetString(1);
                    this.iNivelAutorizacion = pdrData.GetInt32(2);
                    this.anotaciones = pdrData.GetString(3);
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// The anotaciones argument is the one sent; the anotaciones property is not read or
        /// updated here.
        /// </summary>
        public void insertarAnotaciones(string codigoempleado, string anotaciones)
        {
            string query = @"SELECT * FROM control_tareas.ft_insertar_anotaciones(  :p_codigoempleado,
                                                                                    :p_anotacion)";

            try
            {
                PgSqlCommand psCommand = new PgSqlCommand(query, psConnection);
                psCommand.Parameters.Add("p_anotacion", PgSqlType.VarChar).Value = anotaciones;
                psCommand.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                // The SELECT is run only for its side effect; any rows it returns are ignored.
                psCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Registers the employee with this programmer's sCodigo as the registering code.
        /// </summary>
        public void insertarProgramador(string codigoempleado)
        {
            string query = @"SELECT * FROM control_tareas.ft_insertar_programador(  :codigoempleado,
                                                                                    :codigoregistro,
                                                                                    :nivelaccesso)";

            try
            {
                PgSqlCommand psCommand = new PgSqlCommand(query, psConnection);
                psCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                psCommand.Parameters.Add("codigoregistro", PgSqlType.VarChar).Value = this.sCodigo;
                // The access level is fixed at 2 for every user registered through this method.
                psCommand.Parameters.Add("nivelaccesso", PgSqlType.Int).Value = 2;

                psCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// The success message appears only when ExecuteNonQuery returns without throwing;
        /// otherwise only the error dialog is shown.
        /// </summary>
        public void actualizarUsuario(string codigoempleado, bool habilitado, int nivelaccesso)
        {
            string query = @"SELECT * FROM control_tareas.ft_actualizar_datos_usuario(  :p_nivel_acceso,
                                                                                        :p_habilitado,
                                                                                        :p_codigoactualizo,
                                                                                        :p_codigoempleado);";
            try
            {
                PgSqlCommand psCommand = new PgSqlCommand(query, psConnection);
                psCommand.Parameters.Add("p_nivel_acceso", PgSqlType.Int).Value = nivelaccesso;
                psCommand.Parameters.Add("p_habilitado", PgSqlType.Boolean).Value = habilitado;
                // The acting user's code comes from the constructor lookup, not from an argument.
                psCommand.Parameters.Add("p_codigoactualizo", PgSqlType.VarChar).Value = this.sCodigo;
                psCommand.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                psCommand.ExecuteNonQuery();

                CajaDialogo.Information("Usuario actualizado con exito");
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds an adapter but does not run the query; the function executes only when the caller
        /// fills from the adapter, and errors at that point are not caught here.
        /// </summary>
        public PgSqlDataAdapter cargarGridUsuariosRegistrados(tipoListaUsuarios tipo)
        {
            // This empty adapter is returned if building the command fails, so the result is never
            // null.
            PgSqlDataAdapter psData = new PgSqlDataAdapter();
            try
            {
                string query = "SELECT * FROM control_tareas.ft_usuarios_registrados(  :p_opcion)";
                PgSqlCommand psCommand = new PgSqlCommand(query, psConnection);
                // The enum value is passed as the parameter, typed as Int, so it selects the list
                // option.
                psCommand.Parameters.Add("p_opcion", PgSqlType.Int).Value = tipo;
                psData = new PgSqlDataAdapter(psCommand);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return psData;
        }

        /// <summary>
        /// Collects column 0 of each row as a string. It returns an empty list on no rows or on an
        /// early error, and the rows read so far if reading fails partway.
        /// </summary>
        public ArrayList cargarGridUsuariosLogin()
        {
            ArrayList alLista = new ArrayList();

            // The option is fixed at 1 here rather than taken from tipoListaUsuarios.
            string query = "SELECT * FROM control_tareas.ft_usuarios_registrados(1)";

            try
            {
                PgSqlCommand psCommand = new PgSqlCommand(query, psConnection);

                using (PgSqlDataReader pdrDatareader = psCommand.ExecuteReader())

                while (pdrDatareader.Read())
                {
                    alLista.Add(pdrDatareader.GetString(0));
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return alLista;
        }

        public PgSqlDataAdapter cargarGridUsuariosNoRegistrados()
        {
            PgSqlDataAdapter psData = new PgSqlDataAdapter();

            try
            {
                // Same deferred execution as the other adapter methods: the function runs only
                // when the adapter is filled.
                psData = new PgSqlDataAdapter(new PgSqlCommand("SELECT * FROM control_tareas.ft_cargar_usuarios_no_registrados();", psConnection));
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return psData;
        }

        public PgSqlDataAdapter empleadosEnProyecto(int proyectoid)
        {
            PgSqlDataAdapter psData = new PgSqlDataAdapter();
            string query = "SELECT * FROM control_tareas.ft_empleados_en_proyectos(:proyectoid)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(query, psConnection);
                // This parameter name includes the colon prefix, unlike the other methods.
                pscCommand.Parameters.Add(":proyectoid", PgSqlType.Int).Value= proyectoid;
                psData = new PgSqlDataAdapter(pscCommand);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return psData;
        }
    }
}
