/*
 * Builds an empty DataSet with one table, tipo_suspencion. Each row pairs an integer
 * tipo_suspencion_id and a modelomotorid with the type's text. The table and its text column share
 * the name tipo_suspencion, so that name means the table on Tables and the column on a row.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.V2.Busqueda.Catalogo.Datasets
{
    /// <summary>The suspension types of a vehicle's engine.</summary>
    public class dsVehiculosTiposSuspencion : DataSet
    {
        public DataTable tipo_suspencion { get; private set; }

        public dsVehiculosTiposSuspencion()
        {
            DataSetName = "dsVehiculosTiposSuspencion";
            tipo_suspencion = Tables.Add("tipo_suspencion");
            tipo_suspencion.Columns.Add("tipo_suspencion_id", typeof(int));
            tipo_suspencion.Columns.Add("modelomotorid", typeof(int));
            tipo_suspencion.Columns.Add("tipo_suspencion", typeof(string));
        }
    }
}
