/*
 * A DataSet whose tables are built when it is constructed from compact text definitions. Tabla
 * parses each definition into int, bool, DateTime, TimeSpan or string columns. tagsgrid is the
 * only table with its own class; it is created by its property's initializer and added first.
 * Every other property looks its table up by name, so the name in a definition and the one in its
 * property must match, or the property returns null. The screens fill these tables with Fill and
 * clear them before reloading.
 */
using System;
using System.Data;

namespace ControlTareas
{
    /// <summary>
    /// Typed DataSet of the ControlTareas lists: one table for each list that the screens bind or fill, with the
    /// columns that the designers' bands and the code read (the rows come from control_tareas functions).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class setusuarios : DataSet
    {
        public setusuarios()
        {
            DataSetName = "setusuarios";
            // The tagsgrid initializer has already run before the constructor body, so the table
            // exists here.
            Tables.Add(tagsgrid);
            // Each string is "name: column column:type"; the text before the first colon becomes
            // the table's name.
            foreach (var t in new[] {
                "proyectos: proyectoid:i titulo descripcion fechacreado:d fechainicio:d fechameta:d estado:b codigoresponsable codigo_creo_proyecto concatenacion proyectovida:i fechacerrado:d emergencia:b",
                "sabados: fecha date:d",
                "todas_tareas: proyectoid:i tareaid:i fechacreada:d fechameta:d titulo estado:i prioridad:i intervalo tiempoestimado tiemporestante abiertocerrado:b ptitulo descripcion essubtarea:b concatenacion secuencia:i proyectocerrado:b fechatrabajo:d ultimolog:d",
                "empleados_registrados_habilitados: codigo nombre habilitado:b",
                "estados: estadoid:i descripcion",
                "prioridad: prioridadid:i descripcion",
                "motivos: motivoid:i descripcion",
                "grupos_tareas: grupo orden:i",
                "tags: tags",
                "logs_tareas: logid:i tareaid:i horainicio:d horafin:d intervalo motivoid:i descripcion asignado",
                "comentarios: comentarioid:i proyectoid:i tareaid:i usuario fecha:d comentario imagenes:b",
                "tareas_historial: h_tareaid:i h_titulo h_asignado h_proyectoid:i h_abiertocerrado:b h_codigoasignado h_estado:i h_tiempoestimado",
                "tareas_terminadas: a_tareaid:i a_titulo a_asignado a_proyectoid:i a_abiertocerrado:b a_codigoasignado a_estado:i a_essubtarea:b a_trabajado",
                "tareas_reasignar: tareaid:i titulo proyectoid:i estadoid:i codigoempleado_asignado asignado tiempoestimado",
                "menciones: mencionid:i tipo tareaid:i titulo proyectoid:i ptitulo comentario crea fecha:d",
                "empleados_no_registrados: codigo nombre",
                "empleados_proyecto: codigo nombre abiertas:i tareas:i trabajado" })
                Tables.Add(Tabla(t));
        }

        /// <summary>"name: column column:type …" with the types i (int), b (bool), d (DateTime), t (TimeSpan), else string.</summary>
        internal static DataTable Tabla(string definicion, DataTable tabla = null)
        {
            // For example, "sabados: fecha date:d" gives partes[0] "sabados"; the rest, " fecha
            // date:d", splits into "fecha" (string) and "date:d" (DateTime).
            var partes = definicion.Split(':');
            // When a table is passed in, the columns are appended to it and the name in the text
            // is not applied.
            tabla = tabla ?? new DataTable(partes[0]);
            // RemoveEmptyEntries drops the space after the colon and any extra spaces. A
            // definition needs a colon after the name, or Substring runs past the end and throws.
            foreach (var columna in definicion.Substring(partes[0].Length + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var c = columna.Split(':');
                // No suffix gives string; any suffix other than i, b or d, not only t, gives
                // TimeSpan.
                var tipo = c.Length == 1 ? typeof(string) : c[1] == "i" ? typeof(int) : c[1] == "b" ? typeof(bool) : c[1] == "d" ? typeof(DateTime) : typeof(TimeSpan);
                // A column name repeated within one definition throws, since a DataTable allows
                // each name only once.
                tabla.Columns.Add(c[0], tipo);
            }
            return tabla;
        }

        /// <summary>
        /// These properties look the table up by name on each access instead of holding a
        /// reference.
        /// </summary>
        public DataTable proyectos => Tables["proyectos"];
        public DataTable sabados => Tables["sabados"];
        public DataTable todas_tareas => Tables["todas_tareas"];
        public DataTable empleados_registrados_habilitados => Tables["empleados_registrados_habilitados"];
        public DataTable estados => Tables["estados"];
        public DataTable prioridad => Tables["prioridad"];
        public DataTable motivos => Tables["motivos"];
        public DataTable grupos_tareas => Tables["grupos_tareas"];
        public DataTable tags => Tables["tags"];
        /// <summary>
        /// Returns the same typed instance every time, the one added first in the constructor.
        /// </summary>
        public tagsgridDataTable tagsgrid { get; } = new tagsgridDataTable();
        public DataTable logs_tareas => Tables["logs_tareas"];
        public DataTable comentarios => Tables["comentarios"];
        public DataTable tareas_historial => Tables["tareas_historial"];
        public DataTable tareas_terminadas => Tables["tareas_terminadas"];
        public DataTable tareas_reasignar => Tables["tareas_reasignar"];
        public DataTable menciones => Tables["menciones"];
        public DataTable empleados_no_registrados => Tables["empleados_no_registrados"];
        public DataTable empleados_proyecto => Tables["empleados_proyecto"];

        /// <summary>The tags shown for a project or task before they are saved.</summary>
        public class tagsgridDataTable : DataTable
        {
            public tagsgridDataTable() : base("tagsgrid") { Columns.Add("tags", typeof(string)); }

            /// <summary>
            /// The single value fills the only column, tags; the new row is returned.
            /// </summary>
            public DataRow AddtagsgridRow(string tags) => Rows.Add(tags);
        }
    }
}
