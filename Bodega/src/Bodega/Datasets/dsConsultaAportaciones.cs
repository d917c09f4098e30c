/*
 * Builds, in code, the tables of the contributions query. Two are lookup lists, branches and
 * sellers, each a code plus its display text. Three are result tables. Each table is created by
 * name in the constructor and kept in a property that only the DataSet sets, so bindings and fills
 * always reach the same instances.
 */
using System;
using System.Data;

namespace Bodega.Datasets
{
    /// <summary>
    /// The contributions query: its branch and seller lists and the LaserCat, manual and lost-sales results.
    /// </summary>
    public class dsConsultaAportaciones : DataSet
    {
        public DataTable sucursales { get; private set; }
        public DataTable vendedores { get; private set; }
        public DataTable apLaserCat { get; private set; }
        public DataTable apManuales { get; private set; }
        public DataTable apVentasPerdidas { get; private set; }

        public dsConsultaAportaciones()
        {
            DataSetName = "dsConsultaAportaciones";
            sucursales = Tables.Add("sucursales");
            sucursales.Columns.Add("codigo", typeof(string));
            sucursales.Columns.Add("sucursal", typeof(string));

            vendedores = Tables.Add("vendedores");
            vendedores.Columns.Add("codigo", typeof(string));
            vendedores.Columns.Add("nombre", typeof(string));

            // apLaserCat and apManuales share their first four columns. apManuales adds
            // codigo_vendedor, so a manual row carries the seller code next to the contributor
            // text.
            apLaserCat = Tables.Add("apLaserCat");
            apLaserCat.Columns.Add("sucursal", typeof(string));
            apLaserCat.Columns.Add("descripcion", typeof(string));
            apLaserCat.Columns.Add("aportante", typeof(string));
            apLaserCat.Columns.Add("total", typeof(int));

            apManuales = Tables.Add("apManuales");
            apManuales.Columns.Add("sucursal", typeof(string));
            apManuales.Columns.Add("descripcion", typeof(string));
            apManuales.Columns.Add("aportante", typeof(string));
            apManuales.Columns.Add("total", typeof(int));
            apManuales.Columns.Add("codigo_vendedor", typeof(string));

            // Unlike the two contribution tables, lost-sales rows carry a product code and a date
            // for each entry rather than a total per contributor.
            apVentasPerdidas = Tables.Add("apVentasPerdidas");
            apVentasPerdidas.Columns.Add("codigo_producto", typeof(string));
            apVentasPerdidas.Columns.Add("descripcion", typeof(string));
            apVentasPerdidas.Columns.Add("vendedor", typeof(string));
            apVentasPerdidas.Columns.Add("sucursal", typeof(string));
            apVentasPerdidas.Columns.Add("cantidad", typeof(int));
            apVentasPerdidas.Columns.Add("fecha", typeof(DateTime));
            apVentasPerdidas.Columns.Add("codigo_vendedor", typeof(string));
        }
    }
}
