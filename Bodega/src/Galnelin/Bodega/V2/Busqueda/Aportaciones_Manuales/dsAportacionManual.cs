/*
 * Builds an empty DataSet with one table, aportador, that has two string columns, codigo and
 * nombre. Callers fill it and bind to it through the aportador property.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.V2.Busqueda.Aportaciones_Manuales
{
    /// <summary>The sellers who can make a manual contribution.</summary>
    public class dsAportacionManual : DataSet
    {
        public DataTable aportador { get; private set; }

        public dsAportacionManual()
        {
            DataSetName = "dsAportacionManual";
            aportador = Tables.Add("aportador");
            aportador.Columns.Add("codigo", typeof(string));
            aportador.Columns.Add("nombre", typeof(string));
        }
    }
}
