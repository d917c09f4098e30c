using System;
using System.Collections;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace ControlTareas.Clases
{
    /// <summary>
    /// Comments on tasks and projects through control_tareas functions, on the caller's open connection. Errors are
    /// shown in a dialog, as in the other data classes.
    /// </summary>
    public class comentarios
    {
        private PgSqlConnection psConnection;

        public comentarios(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }

        /// <summary>The comments of a task or of a project (all of its tasks'); the adapter is filled by the caller.</summary>
        public PgSqlDataAdapter comentarios_tarea_proyecto(int id, tipoComentario tipo)
        {
            PgSqlCommand command = new PgSqlCommand("SELECT * FROM control_tareas.ft_comentarios_tarea_proyecto(:p_id, :p_tipo)", psConnection);
            command.Parameters.Add("p_id", PgSqlType.Int).Value = id;
            command.Parameters.Add("p_tipo", PgSqlType.Int).Value = (int)tipo;
            return new PgSqlDataAdapter(command);
        }

        /// <summary>The ids of the comments in which the employee was mentioned.</summary>
        public ArrayList comentario_existo(string codigoempleado)
        {
            ArrayList lista = new ArrayList();
            try
            {
                PgSqlCommand command = new PgSqlCommand("SELECT * FROM control_tareas.ft_comentario_existo(:p_codigoempleado)", psConnection);
                command.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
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

        /// <summary>Publishes a comment on the task (null for a project comment) of the project.</summary>
        public void publicarComentario(string codigoempleado, string comentario, bool estado, string tareaid, string proyectoid)
        {
            try
            {
                PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM control_tareas.ft_publicar_comentario(:p_codigoempleado, :p_comentario,
                                                                    :p_estado, :p_tareaid, :p_proyectoid)", psConnection);
                command.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                command.Parameters.Add("p_comentario", PgSqlType.VarChar).Value = comentario;
                command.Parameters.Add("p_estado", PgSqlType.Boolean).Value = estado;
                command.Parameters.Add("p_tareaid", PgSqlType.Int).Value = tareaid;
                command.Parameters.Add("p_proyectoid", PgSqlType.Int).Value = proyectoid;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>The next comment id; the last published comment is this minus one.</summary>
        public int siguienteComentario()
        {
            PgSqlCommand command = new PgSqlCommand("SELECT tb.idsiguiente FROM control_tareas.tablaids tb WHERE tb.tabla = 'comentarios'", psConnection);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>[0] the project's title and [1] the task's title of what an image is attached to.</summary>
        public ArrayList proyecto_tarea_comentario(int id, tipos_imagenes tipo)
        {
            ArrayList titulos = new ArrayList();
            try
            {
                PgSqlCommand command = new PgSqlCommand("SELECT * FROM control_tareas.ft_proyecto_tarea_comentario(:p_id, :p_tipo)", psConnection);
                command.Parameters.Add("p_id", PgSqlType.Int).Value = id;
                command.Parameters.Add("p_tipo", PgSqlType.Int).Value = (int)tipo;
                PgSqlDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    titulos.Add(reader.GetString(0));
                    titulos.Add(reader.GetString(1));
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
            return titulos;
        }
    }
}
