/*
 * Stores and looks up image records attached to other items through control_tareas functions,
 * using public properties as the record's fields. guardarImagen reads properties the caller sets
 * beforehand, while recuperarImagen does the reverse and fills them from one database row, setting
 * recuperado only when a row is found. lista_imagenes builds a list of cImagenesCinta objects from
 * the first two columns of each row, and the last two methods read single configuration values
 * with ExecuteScalar. Errors are turned into a dialog or a fallback value rather than rethrown.
 */
using ControlTareas.Controles_controlTareas;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace ControlTareas.Clases
{
    internal class imagenes_control_tareas
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// Overwritten for each row in lista_imagenes, so after a call it refers to the last image
        /// added, or to nothing if no row came back.
        /// </summary>
        private cImagenesCinta imgCinta;

        public tipos_imagenes tiposImagenes { get; set; }

        public Int32 imagenId { get; set; }
        public DateTime fechaPublicada { get; set; }
        public string urlImgen { get; set; }
        public Int32 adjuntoId { get; set; }
        public Int32 tipoAdjunto { get; set; }
        public string etiqueta { get; set; }
        public string nombre { get; set; }
        public string codigoempleado { get; set; }
        /// <summary>
        /// Becomes true only when recuperarImagen finds a row; that method never sets it to false.
        /// </summary>
        public bool recuperado { get; set; }


        public imagenes_control_tareas(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }

        /// <summary>
        /// Inserts an image record from the current property values, so urlImgen, adjuntoId,
        /// tiposImagenes, nombre and codigoempleado must be set before calling.
        /// </summary>
        public void guardarImagen()
        {
            string cSql = @"SELECT * FROM control_tareas.ft_guardar_imagen(  :p_url,
                                                                              :p_adjuntoid,
                                                                              :p_tipoadjunto,
                                                                              :p_nombre,
                                                                              :p_codigoempleado
                                                                            )";

            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_url", PgSqlType.VarChar).Value = urlImgen;
                pscComando.Parameters.Add("p_adjuntoid", PgSqlType.Integer).Value = adjuntoId;
                // The type sent is tiposImagenes, not the tipoAdjunto property that
                // recuperarImagen fills.
                pscComando.Parameters.Add("p_tipoadjunto", PgSqlType.Integer).Value = tiposImagenes;
                pscComando.Parameters.Add("p_nombre", PgSqlType.VarChar).Value = nombre;
                pscComando.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                pscComando.ExecuteNonQuery();

            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);

            }
        }

        /// <summary>
        /// Loads one image by id into the properties; if no row matches, the properties keep their
        /// previous values and recuperado is not touched.
        /// </summary>
        public void recuperarImagen(String imagenid)
        {
            string cSql = @"SELECT * FROM control_tareas.ft_recuperar_datos_imagen(    :p_imagenid);";

            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_imagenid", PgSqlType.VarChar).Value = imagenid;

                using (PgSqlDataReader pscLector = pscComando.ExecuteReader())
                {

                if (pscLector.Read())
                {
                    // Column order from ft_recuperar_datos_imagen is id, url, attachment id,
                    // attachment type, name, publish date, label; columns 1 and 4 are read with
                    // GetString, which throws on a null value, and that lands in the catch below.
                    imagenId = pscLector.GetInt32(0);
                    urlImgen = pscLector.GetString(1);
                    adjuntoId = pscLector.GetInt32(2);
                    tipoAdjunto = pscLector.GetInt32(3);
                    nombre = pscLector.GetString(4);
                    fechaPublicada = pscLector.GetDateTime(5);
                    // An image with no label gets an empty one.
                    etiqueta = pscLector.IsDBNull(6) ? "" : pscLector.GetString(6);
                    recuperado = true;
                }
                }

            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
        }

        /// <summary>
        /// Returns one cImagenesCinta per row for the given owner id and image type; the list is
        /// empty when nothing matches or when the query fails.
        /// </summary>
        public ArrayList lista_imagenes(Int32 p_id, tipos_imagenes p_tipo)
        {
            ArrayList vect = new ArrayList();

            string cSql = @"SELECT * FROM control_tareas.ft_recuperar_imagenes(    :p_id,
                                                                                    :p_tipo);";

            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("p_id", PgSqlType.Integer).Value = p_id;
                pscComando.Parameters.Add("p_tipo", PgSqlType.Integer).Value = p_tipo;

                using (PgSqlDataReader pscLector = pscComando.ExecuteReader())
                {

                while (pscLector.Read())
                {
                    // Builds each entry from the first two text columns in order.
                    imgCinta = new cImagenesCinta(pscLector.GetString(0), pscLector.GetString(1));
                    vect.Add(imgCinta);
                }
                }

            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }

            return vect;
        }

        /// <summary>
        /// Reads one directory setting with a fixed branch filter and LIMIT 1; only PgSqlException
        /// is caught, which shows a dialog and yields an empty string.
        /// </summary>
        public String DirectorioFoto()
        {

            PgSqlCommand pscComando = new PgSqlCommand("SELECT directoriofoto FROM planilla.configuracionciudades WHERE sucursal = '04' LIMIT 1", psConnection);
            try
            {
                return pscComando.ExecuteScalar().ToString();
            }
            catch (PgSqlException pscError)
            {
                CajaDialogo.Error("No se puedo recuperar el directorio de la fotofgrafias en la base de datos "+pscError.Message);
                return "";
            }
        }

        /// <summary>
        /// Reads the next id recorded for the imagenes table as text; any exception yields "0" with
        /// no dialog.
        /// </summary>
        public String siguienteImagen()
        {
            PgSqlCommand pscComando = new PgSqlCommand(@"SELECT tbi.idsiguiente
                             FROM control_tareas.tablaids tbi
                             WHERE tabla = 'imagenes';", psConnection);
            try
            {
                return pscComando.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
                return "0";
            }
        }

    }

}
