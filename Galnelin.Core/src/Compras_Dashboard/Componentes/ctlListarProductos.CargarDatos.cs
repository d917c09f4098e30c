/*
 * Loads the product list shown by this control from PostgreSQL, picking one database function by
 * the value of Pro_OrigenFiltro and filling the typed dataset dsAnalizadorPedido1 with its rows.
 * It first makes sure Pro_Conexion is open, then opens a second connection built from the same
 * settings, which most cases query through. After CargarAparienciaDefecto runs, exactly one case
 * executes: it clears the target table, fills it with a PgSqlDataAdapter, adjusts grid columns,
 * buttons and the title when rows came back, raises OnCargaDatos, and rewrites the three counter
 * labels. The second connection is closed and disposed once the switch ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Excel;
using Infragistics.Win;

namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    public partial class ctlListarProductos : UserControl
    {
        /// <summary>
        /// Rebuilds the list from scratch for the current filter. The callers must set the filter's
        /// inputs first: provider and order codes, Pro_TipoVariabilidad, both variability values,
        /// dates, Pro_VerDuplicados, Pro_MostrarTodo, Pro_Usuario or Pro_NumeroCotizacion, as the
        /// chosen case needs. Most cases show a message box when nothing is found. They still reset
        /// the counters, so an empty result shows 0 total and 0 pending. Nothing is returned; all
        /// results go to the dataset, the grid and the labels.
        /// </summary>
        private void CargarDatos()
        {

            // Pro_Conexion is only opened here and never closed by this method. It stays open for
            // later callers and for the two cases that query through it directly.
            if (Pro_Conexion.State != ConnectionState.Open)
                Pro_Conexion.Open();
            // Separate connection for this load, created from Pro_Conexion's connection string. It
            // carries every query except the COTIZACIONES and APORTACIONES_VENTAS_PERDIDAS ones,
            // and it is closed and disposed at the end of the method.
            PgSqlConnection auxConDescuadre1 = new PgSqlConnection(Pro_Conexion.ConnectionString);
            // The password is copied onto the new connection explicitly, before Open, instead of
            // being left to come from the connection string alone.
            auxConDescuadre1.Password = Pro_Conexion.Password;
            auxConDescuadre1.Open();

            // Runs before any case, so the column and visibility changes each case makes are
            // applied on top of whatever this sets.
            CargarAparienciaDefecto();
            // A filter value with no case here, including default, only opens and closes the
            // second connection. The grid, title and counters then keep what the previous load
            // left.
            switch (Pro_OrigenFiltro)
            {
                // Products of one provider. The function takes the trimmed provider code as a
                // varchar parameter.
                case ctlPrincipal.TIPOS_FILTRO.PROVEEDOR:
                    try
                    {
                        // The :name placeholders are bound through Parameters.Add below. The
                        // embedded line breaks and spaces are only layout inside the SQL text.
                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM public.ft_proc_analizador_proveedores_dashboard_compras (\r\n" +
                                                                                          "                                              :p_codigo_proveedor\r\n" +
                                                                                          "                                              )", auxConDescuadre1);
                        // Trim strips surrounding whitespace, so " P01 " is sent as "P01". If
                        // Pro_Proveedor_Consulta were null, Trim would throw, and the catch below
                        // would report it.
                        _CommandConsulta.Parameters.Add("p_codigo_proveedor", PgSqlType.VarChar).Value = Pro_Proveedor_Consulta.Trim();
                        // Cleared before Fill because Fill adds to whatever rows the table already
                        // holds. Without this, the previous load's rows would stay mixed in.
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);
                        // This case tests emptiness on the DataTable itself. Most later cases test
                        // the grid's row count instead.
                        if (dsAnalizadorPedido1.dtListadoProductos.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡Este código de proveedor no devolvio resultados!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // The coloring has its own try. An exception in the loop, such as a
                            // missing es_reemplazo column or a DBNull value that Convert.ToBoolean
                            // rejects, stops coloring the remaining rows. It does not reach the
                            // outer catch, so the counters and title are still set.
                            try
                            {
                                foreach (UltraGridRow _rowActual in grdListadoProductos1.Rows)
                                {
                                    // Rows whose es_reemplazo converts to true are painted
                                    // SkyBlue. Rows with false keep the appearance they already
                                    // had.
                                    if (System.Convert.ToBoolean(_rowActual.Cells["es_reemplazo"].Value))
                                        _rowActual.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                                }
                            }
                            catch (Exception)
                            { }
                        }

                        // Counters: worked is reset to 0, total is the grid's row count, and
                        // pending is total minus worked, parsed back from the two labels. For 37
                        // rows that gives 0 worked, 37 total and 37 pending.
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                        // The title uses the provider code as stored, not the trimmed value sent
                        // to the query.
                        lblTitulo.Text = "LISTA DE PRODUCTOS DEL PROVEEDOR " + Pro_Proveedor_Consulta;

                    }
                    catch (Exception _ex)
                        {
                        // Any failure in this case, from the query, the Fill or the label updates,
                        // is shown with the exception's message appended.
                        System.Windows.Forms.MessageBox.Show("¡No se pudo Cargar el Detalle de Pedido! " + _ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    break;

                // Same flow as the provider case, but the function also takes an order number.
                // Both values are trimmed, and both appear in the title.
                case ctlPrincipal.TIPOS_FILTRO.PEDIDOS_PROVEEDORES:
                    try
                    {
                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM public.ft_proc_analizador_pedidos_dashboard_compras_v2 (\r\n" +
                                                                                          "                                              :p_codigo_proveedor,\r\n" +
                                                                                          "                                              :p_numero_pedido\r\n" +
                                                                                          "                                            )", auxConDescuadre1);
                        // Parameters are added in the order of the placeholders, provider first
                        // and then order number.
                        _CommandConsulta.Parameters.Add("p_codigo_proveedor", PgSqlType.VarChar).Value = Pro_Proveedor_Consulta.Trim();
                        _CommandConsulta.Parameters.Add("p_numero_pedido", PgSqlType.VarChar).Value = Pro_Pedido_Consulta.Trim();
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        // The empty check again uses the DataTable count, and the same SkyBlue
                        // pass on es_reemplazo follows when rows exist.
                        if (dsAnalizadorPedido1.dtListadoProductos.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡Este codigo de Proveedor y Pedido no Devolvio Resultados!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            try
                            {
                                foreach (UltraGridRow _rowActual in grdListadoProductos1.Rows)
                                {
                                    if (System.Convert.ToBoolean(_rowActual.Cells["es_reemplazo"].Value))
                                        _rowActual.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                                }
                            }
                            catch (Exception)
                            { }
                        }

                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                        // The title shows the order first and then the provider, both untrimmed.
                        lblTitulo.Text = "LISTA DE PRODUCTOS DEL PEDIDO " + Pro_Pedido_Consulta + " Y PROVEEDOR " + Pro_Proveedor_Consulta;
                    }
                    catch (Exception _ex)
                    {
                        System.Windows.Forms.MessageBox.Show("¡No se pudo Cargar el Detalle de Pedido! " + _ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    break;
                // Safety-stock products, from a function with no parameters. The column changes,
                // the OnCargaDatos call and the title run only when the grid has rows. After an
                // empty result the previous title stays.
                case ctlPrincipal.TIPOS_FILTRO.STOCK_SEGURIDAD:
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_stock_seguridad_v2();", auxConDescuadre1));
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);
                        // Emptiness is judged by the grid's row count here, not the DataTable
                        // count.
                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No hay productos dentro del inventario de seguridad!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // Shows the last safety-stock entry date and hides ten analysis
                            // columns. Column lookup is by key, so a key the band lacks throws,
                            // and the empty catch then skips the counter updates below.
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ultima_fecha_ingreso_stock_seguridad"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["analizado"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["es_reemplazo"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
                            // Raised with a null sender and null arguments, and only when rows
                            // exist.
                            OnCargaDatos?.Invoke(null, null);
                            lblTitulo.Text = "LISTA PRODUCTOS EN STOCK DE SEGURIDAD";
                        }
                        // The counters run after both branches, so an empty result still shows 0 /
                        // 0 / 0. An exception anywhere in this case is caught without any message.
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                        {
                }
                    break;
                // The over-GAP filter fills the detalle_pedido table instead of
                // dtListadoProductos, and it counts rows on the grDetalle grid. The
                // dtListadoProductos table is not cleared in this case.
                case ctlPrincipal.TIPOS_FILTRO.NIVEL_GAP:
                    try
                    {
                        dsAnalizadorPedido1.detalle_pedido.Clear();
                        PgSqlCommand _Command = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_sobre_nivel_gap(:p_tipo_variabilidad);", auxConDescuadre1);
                        // Pro_TipoVariabilidad is sent as an int. The same value also picks the
                        // title below.
                        _Command.Parameters.Add("p_tipo_variabilidad", PgSqlType.Int).Value = Pro_TipoVariabilidad;

                        PgSqlDataAdapter _Adapter = new PgSqlDataAdapter(_Command);
                        _Adapter.Fill(dsAnalizadorPedido1.detalle_pedido);

                        // Emptiness and the totals come from grDetalle, the grid this case's table
                        // feeds, not from grdListadoProductos1.
                        if (grDetalle.Rows.Count < 1)
                            MessageBox.Show("¡No hay productos dentro del inventario de seguridad!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            OnCargaDatos?.Invoke(null, null);
                        }
                        // The title is chosen by the variability type whether or not rows were
                        // found. Values 1 to 5 each have their own text. Any other value leaves
                        // the title from the previous load.
                        switch (Pro_TipoVariabilidad)
                        {
                            case 1:
                                lblTitulo.Text = "PRODUCTOS SOBRE GAP CON VARIABILIDAD BAJA";
                                break;
                            case 2:
                                lblTitulo.Text = "PRODUCTOS SOBRE GAP CON VARIABILIDAD MEDIA BAJA";
                                break;
                            case 3:
                                lblTitulo.Text = "PRODUCTOS SOBRE GAP CON VARIABILIDAD ALTA";
                                break;
                            case 4:
                                lblTitulo.Text = "PRODUCTOS SOBRE GAP CON VARIABILIDAD MEDIA ALTA";
                                break;
                            case 5:
                                lblTitulo.Text = "PRODUCTOS SOBRE GAP CON VARIABILIDAD EXREMA";
                                break;
                            default:
                                break;
                        }

                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        // The total for this case is grDetalle's row count. The pending count is
                        // derived from it the same way as in the other cases.
                        lblRegistrosTotales.Text = grDetalle.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();

                    }
                    catch (Exception)
                    {

                    }
                    break;

                // The title is set before the try, so it changes even when the query fails or
                // returns nothing.
                case ctlPrincipal.TIPOS_FILTRO.CAMBIO_TENDENCIA:
                    lblTitulo.Text = "LISTA DE PRODUCTOS CON CAMBIOS DE TENDENCIA";
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        // Function with no parameters. Its rows go into dtListadoProductos, which
                        // was cleared just before.
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_cambio_tendencias_v2();", auxConDescuadre1));
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No hay productos que cumplan este filtro!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // This is the only case that passes the grid itself as the sender of
                            // OnCargaDatos; the other cases pass null.
                            OnCargaDatos?.Invoke(grdListadoProductos1, null);
                        }
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {

                    }
                    break;

                // The title is set before the try, as in the trend case. The query compares a
                // current variability level against a previous one.
                case ctlPrincipal.TIPOS_FILTRO.CAMBIO_VARIABILIDAD:
                    lblTitulo.Text = "LISTA DE PRODUCTOS CON CAMBIOS DE VARIABILIDAD";
                    try
                    {
                        
                        // The placeholder order is the new value first, then the previous one,
                        // matching Pro_Variabilidad_Actual and Pro_Variabilidad_Anterior below.
                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_cambio_variabilidad_v2(:p_variabilidad_nuevo,:p_variabilidad_anterior);", auxConDescuadre1);
                        _CommandConsulta.Parameters.Add("p_variabilidad_nuevo", PgSqlType.Int).Value = Pro_Variabilidad_Actual;
                        _CommandConsulta.Parameters.Add("p_variabilidad_anterior", PgSqlType.Int).Value = Pro_Variabilidad_Anterior;
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);

                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        // With no rows, neither event is raised, but the counters below still
                        // reset to zero.
                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No hay productos con cambio de variabilidad!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // OnEncuentraVariabilidad receives the grid as sender and is raised
                            // before OnCargaDatos. Handlers of the second event therefore run
                            // after those of the first.
                            OnEncuentraVariabilidad?.Invoke(grdListadoProductos1, null);
                            OnCargaDatos?.Invoke(null, null);

                        }

                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {

                    }
                    break;
                // Products sold on one date. The title is set only when rows come back.
                case ctlPrincipal.TIPOS_FILTRO.PRODUCTOS_VENDIDOS_X_FECHA:
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_productos_vendidos_por_fecha (\r\n" +
                                                                                          "                                              :p_fecha\r\n" +
                                                                                          "                                          );", auxConDescuadre1);
                        // Sent as a PostgreSQL date, so only the date part of
                        // Pro_Fecha_Ventas_Realizadas is passed.
                        _CommandConsulta.Parameters.Add("p_fecha", PgSqlType.Date).Value = Pro_Fecha_Ventas_Realizadas;
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No se encontraron registros!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            OnCargaDatos?.Invoke(null, null);
                            // ToShortDateString formats by the current culture, so the title's
                            // date layout follows the machine's settings.
                            lblTitulo.Text = "LISTA DE PRODUCTOS VENDIDOS EN LA FECHA " + Pro_Fecha_Ventas_Realizadas.ToShortDateString();
                        }

                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();

                    }
                    catch (Exception)
                    {

                    }
                    break;
                // Products whose first stock entry is under three months old, from a function with
                // no parameters. The title is set only when rows exist.
                case ctlPrincipal.TIPOS_FILTRO.PRODUCTOS_MENOR_3_MESES:
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_sin_sugerencia_cant_pedir();", auxConDescuadre1));
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);
                        if(grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No hay productos con fecha de primer ingreso menor a 3 meses!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            OnCargaDatos?.Invoke(null, null);
                            lblTitulo.Text = "LISTA PRODUCTOS CON PRIMER INGRESO MENOR A 3 MESES";
                        }
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {

                    }
                    break;
                // Contributions between two dates. Pro_VerDuplicados picks between two functions
                // that take the same four values: date from, date to, the show-all flag and the
                // user's employee code.
                case ctlPrincipal.TIPOS_FILTRO.APORTACIONES:
                    try
                    {
                        // In both branches the column layout is applied right after Fill, before
                        // the empty check. So the grid's columns change even when no contributions
                        // are found.
                        if (!Pro_VerDuplicados)
                        {
                            PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_detalle_aportaciones_segun_fecha_v3 (\r\n" +
                                                                                              "                                                                          :p_fecha_desde,\r\n" +
                                                                                              "                                                                          :p_fecha_hasta,\r\n" +
                                                                                              "                                                                          :p_mostrar_todo,\r\n" +
                                                                                              "                                                                          :codigoempleado\r\n" +
                                                                                              "                                                                        );", auxConDescuadre1);
                            _CommandConsulta.Parameters.Add("p_fecha_desde", PgSqlType.Date).Value = Pro_Desde_Aportacion;
                            _CommandConsulta.Parameters.Add("p_fecha_hasta", PgSqlType.Date).Value = Pro_Hasta_Aportacion;
                            _CommandConsulta.Parameters.Add("p_mostrar_todo", PgSqlType.Boolean).Value = Pro_MostrarTodo;
                            // The employee code is read from Pro_Usuario. A null user throws here,
                            // which the catch reports through CajaDialogo.Warning.
                            _CommandConsulta.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;
                            dsAnalizadorPedido1.dtListadoProductos.Clear();

                            PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);

                            _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["analizado"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["es_reemplazo"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["numero_aportacion"].Hidden = false;
                            // marca was hidden just above and is shown again here. The later
                            // assignment wins, so marca ends up visible together with the
                            // contribution number and description.
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["descripcion_aportacion"].Hidden = false;


                        }
                        else
                        {
                            // The duplicates function names its third placeholder p_mostrar_todos,
                            // and the parameter added below uses that same name.
                            PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_detalle_aportaciones_duplicadosv2 (\r\n" +
                                                                                              "                                                                                :p_fecha_desde,\r\n" +
                                                                                              "                                                                                :p_fecha_hasta,\r\n" +
                                                                                              "                                                                                :p_mostrar_todos,\r\n" +
                                                                                              "                                                                                :codigoempleado\r\n" +
                                                                                              "                                                                              );", auxConDescuadre1);
                            _CommandConsulta.Parameters.Add("p_fecha_desde", PgSqlType.Date).Value = Pro_Desde_Aportacion;
                            _CommandConsulta.Parameters.Add("p_fecha_hasta", PgSqlType.Date).Value = Pro_Hasta_Aportacion;
                            _CommandConsulta.Parameters.Add("p_mostrar_todos", PgSqlType.Boolean).Value = Pro_MostrarTodo;
                            _CommandConsulta.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;
                            dsAnalizadorPedido1.dtListadoProductos.Clear();

                            PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                            _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["analizado"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["es_reemplazo"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["numero_aportacion"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = false;
                            // Same final column state as the other branch: marca,
                            // numero_aportacion and descripcion_aportacion visible, and the
                            // analysis columns hidden.
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["descripcion_aportacion"].Hidden = false;
                        }

                        // The message here has no caption or icon, unlike most other cases.
                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No se encontraron registros!");
                        else
                        {
                            OnCargaDatos?.Invoke(null, null);
                            // The title shows both dates, each formatted by the current culture.
                            lblTitulo.Text = "LISTA DE APORTACIONES DESDE: " + Pro_Desde_Aportacion.ToShortDateString() + " HASTA: " + Pro_Hasta_Aportacion.ToShortDateString();

                        }
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception _ex)
                    {
                        // This case reports failures through CajaDialogo.Warning rather than a
                        // MessageBox, and prefixes the exception's message.
                        global::Core.Clases.CajaDialogo.CajaDialogo.Warning("Mensaje de error " + _ex.Message);
                    }
                    break;
                // Products in one quotation. The query runs on Pro_Conexion, opened at the top of
                // the method, not on the second connection.
                case ctlPrincipal.TIPOS_FILTRO.COTIZACIONES:
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();

                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_productos_en_cotizacion (:p_numero_cotizacion);", Pro_Conexion);
                        // The quotation number is sent as an int.
                        _CommandConsulta.Parameters.Add("p_numero_cotizacion", PgSqlType.Int).Value = Pro_NumeroCotizacion;

                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No se encontraron registros!");
                        else
                        {
                            // Order when rows exist: OnCargaDatos handlers run first, then
                            // PintadoListaCotizaciones, then the analysis columns are hidden and
                            // the title is set.
                            OnCargaDatos?.Invoke(null, null);
                            PintadoListaCotizaciones();
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["analizado"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["es_reemplazo"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
                            lblTitulo.Text = "LISTA DE COTIZACION NUMERO " + Pro_NumeroCotizacion;

                        }

                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                // Products contributed by lost sales. This query also runs on Pro_Conexion rather
                // than the second connection.
                case ctlPrincipal.TIPOS_FILTRO.APORTACIONES_VENTAS_PERDIDAS:
                    try
                    {

                        PgSqlCommand _CommandConsulta = new PgSqlCommand("SELECT * FROM punto_reorden.ft_view_bolson_productos_ventas_perdidas();", Pro_Conexion);
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(_CommandConsulta);
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);

                        // Emptiness is judged on the DataTable, while the total below comes from
                        // the grid's row count.
                        if (dsAnalizadorPedido1.dtListadoProductos.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No se encontraron productos aportados por ventas perdidas!");
                        else
                        {
                            OnCargaDatos?.Invoke(null, null);
                            lblTitulo.Text = "LISTA PRODUCTOS APORTADOS POR VENTAS PERDIDAS";

                        }
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                // Reported certification levels awaiting review, read from a function in the
                // lista_precios schema with no parameters.
                case ctlPrincipal.TIPOS_FILTRO.LISTA_CERTIFICACIONES_REPORTADAS:
                    try
                    {
                        dsAnalizadorPedido1.dtListadoProductos.Clear();
                        PgSqlDataAdapter _AdapterDetallePedido = new PgSqlDataAdapter(new PgSqlCommand("SELECT * FROM lista_precios.ft_obtener_lista_certificaciones_reportadas();", auxConDescuadre1));
                        _AdapterDetallePedido.Fill(dsAnalizadorPedido1.dtListadoProductos);
                        if (grdListadoProductos1.Rows.Count < 1)
                            System.Windows.Forms.MessageBox.Show("¡No hay niveles de certificación reportados pendientes de revisar!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        else
                        {
                            // Shows the certification id, level and action columns. It hides the
                            // selection column and the analysis columns, including oem, which no
                            // other case here touches.
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["id_certificacion"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["nivel_certificacion"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["accion_realizada"].Hidden = false;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["seleccionar"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ultima_fecha_ingreso_stock_seguridad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["analizado"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["es_reemplazo"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
                            grdListadoProductos1.DisplayLayout.Bands[0].Columns["oem"].Hidden = true;
                            // Swaps the toolbar to review mode: the analysis, save and
                            // suggested-quantity buttons are hidden and both audit buttons are
                            // shown. Nothing in this method switches them back for the other
                            // filters.
                            cmdAnalizadorPedidos.Visible = false;
                            cmdGuardar.Visible = false;
                            cmdCantidadSugerida.Visible = false;
                            cmdAuditarIncorrecto.Visible = true;
                            cmdAuditarCorrecto.Visible = true;
                            OnCargaDatos?.Invoke(null, null);
                            lblTitulo.Text = "LISTA DE PRODUCTOS CON NIVEL DE CERTIFICACION REPORTADAS";
                        }
                        // As in the other cases, the counters are updated whether or not rows were
                        // found. An exception in this case is caught without any message.
                        lblRegistrosTrabajados.Text = System.Convert.ToString(0);
                        lblRegistrosTotales.Text = grdListadoProductos1.Rows.Count.ToString();
                        lblRegistrosPendientesTrabajar.Text = (System.Convert.ToInt32(lblRegistrosTotales.Text) - System.Convert.ToInt32(lblRegistrosTrabajados.Text)).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                default:
                    break;
            }

            // Reached after every case, because each case catches its own exceptions. Closing and
            // disposing releases the second connection, while Pro_Conexion stays open.
            auxConDescuadre1.Close();
            auxConDescuadre1.Dispose();
            auxConDescuadre1 = null;
        }
    }
}
