/*
 * Builds an empty DataSet with two string-only tables that callers fill. categorias holds a code
 * and a description; in clases, each row holds its codigofamilia, its own codigoclase and a
 * description. No DataRelation links the two tables, so any filtering of classes by a chosen code
 * is left to whoever reads them.
 */
using System;
using System.Data;

namespace Galnelin.Bodega.V2.Busqueda.DataSets
{
    /// <summary>The categories and the vehicle classes of a category, for classifying a contribution.</summary>
    public class dsDatosAportaciones : DataSet
    {
        public DataTable categorias { get; private set; }
        public DataTable clases { get; private set; }

        public dsDatosAportaciones()
        {
            DataSetName = "dsDatosAportaciones";
            categorias = Tables.Add("categorias");
            categorias.Columns.Add("codigocategoria", typeof(string));
            categorias.Columns.Add("descripcion", typeof(string));

            clases = Tables.Add("clases");
            clases.Columns.Add("codigofamilia", typeof(string));
            clases.Columns.Add("codigoclase", typeof(string));
            clases.Columns.Add("descripcion", typeof(string));
        }
    }
}
