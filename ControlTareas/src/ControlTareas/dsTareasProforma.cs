/*
 * Builds a DataSet with one table, tareas_proforma, whose columns come from the spec string given
 * to setusuarios.Tabla; the tareas_proforma property fetches that table by name.
 */
using System.Data;

namespace ControlTareas
{
    /// <summary>Typed DataSet of the task templates of one group (ft_recuperar_detalle_tareas_proforma).</summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsTareasProforma : DataSet
    {
        public dsTareasProforma()
        {
            DataSetName = "dsTareasProforma";
            Tables.Add(setusuarios.Tabla("tareas_proforma: tareaid:i fechacreada:d codigoempleado_creo tiempoestimado:t tarea_generada:b descripcion gupo_id:i eliminar orden:i"));
        }

        public DataTable tareas_proforma => Tables["tareas_proforma"];
    }
}
