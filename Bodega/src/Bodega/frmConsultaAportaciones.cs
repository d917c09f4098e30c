/*
 * A query screen that lists contributions for a date range across three tabs, optionally narrowed
 * by branch and contributor. The constructor fills the branch and contributor lookup tables, and
 * each branch change refills the contributor list. Pressing the load button or switching tabs runs
 * the selected tab's PostgreSQL function, and the result refills that tab's table in the shared
 * typed dataset, which the bound grid then shows. The detail button cells in two grids open a
 * detail window that gets the same connection and the current date filters. Every loader catches
 * any exception and shows it in a message box instead of letting it propagate.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;

namespace Bodega
{
    /// <summary>
    /// Query window built on one dataset. The branch and contributor combos and the three tab grids
    /// are all bound to tables of dsConsultaAportaciones1, and each loader refills one of those
    /// tables.
    /// </summary>
    public class frmConsultaAportaciones : Form
    {
        /// <summary>
        /// Supplied by the caller and shared with every detail window opened from here. This form
        /// never opens, closes or disposes it. The data adapters open and close it around each Fill
        /// when it is closed.
        /// </summary>
        PgSqlConnection psConnection;
        string sSucursal;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtFechaDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtFechaHasta;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxVendedor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.TabControl tabDetalle;
        private System.Windows.Forms.TabPage tabApLaserCat;
        private System.Windows.Forms.TabPage tabApManual;
        private Infragistics.Win.UltraWinGrid.UltraGrid grLaserCat;
        private Infragistics.Win.UltraWinGrid.UltraGrid grManual;
        private System.Windows.Forms.TabPage tabApVentaPerdida;
        private Infragistics.Win.UltraWinGrid.UltraGrid grVentaPerdida;
        private Bodega.Datasets.dsConsultaAportaciones dsConsultaAportaciones1;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxSucursal;

        public frmConsultaAportaciones(PgSqlConnection pscConneccion, string sucursal)
        {
            // This must run before the loaders, because it creates the dataset and the filter
            // controls they read. Calling a loader before it would dereference null fields.
            InitializeComponent();
            psConnection = pscConneccion;
            sSucursal = sucursal;                       
            // Branches must load before contributors, since CargarVendedores reads the branch
            // combo's text to decide whether to filter by branch.
            CargarSucursales();
            CargarVendedores();
        }
      
        //Funcion para cargar los datos hacia el grid
        private void CargarAportacionesLaserCat()
        {
            try
            {
                PgSqlCommand Cmd = new PgSqlCommand(
                    @"select * from  aportaciones.ft_carga_data_consulta_aportaciones_laserv2 (:p_fecha_i,
                                                                                                      :p_fecha_f,
                                                                                                      :p_sucursal,
                                                                                                      :p_vendedor);",
                    psConnection);

                // This function takes both dates first, then branch and contributor. The other two
                // lookup functions take branch and contributor first, so keep each placeholder
                // list in its own function's order.
                Cmd.Parameters.Add("p_fecha_i", PgSqlType.TimeStamp).Value = dtFechaDesde.Value;
                // The two dates are not compared with each other here. The range goes to the
                // function exactly as the boxes hold it.
                Cmd.Parameters.Add("p_fecha_f", PgSqlType.TimeStamp).Value = dtFechaHasta.Value;
                
                // An empty branch box or the literal text "Todas" sends SQL NULL. Any other text
                // sends the combo's Value, which is the codigo column (ValueMember), not the
                // displayed name. For example, a picked branch shows its sucursal name but passes
                // its trimmed code. If Value is null, ToString throws and the catch below reports
                // it.
                if (string.IsNullOrEmpty(cbxSucursal.Text) || cbxSucursal.Text == "Todas")
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = cbxSucursal.Value.ToString().Trim();
                if (string.IsNullOrEmpty(cbxVendedor.Text) || cbxVendedor.Text == "Todos")
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = cbxVendedor.Value.ToString().Trim();

                PgSqlDataAdapter PsDaDetalle = new PgSqlDataAdapter(Cmd);
                // Fill adds to or merges with rows already in the table, so clearing first keeps
                // earlier searches out of the grid. If the query fails after this point, the tab
                // is left empty or partly filled. A failure before it keeps the old rows.
                dsConsultaAportaciones1.apLaserCat.Clear();
                // Result columns are matched to apLaserCat by name. The grid band expects
                // sucursal, descripcion, aportante and total, and the detail button reads
                // aportante and sucursal from the row.
                PsDaDetalle.Fill(dsConsultaAportaciones1.apLaserCat);        

            }
            catch (Exception Ex)
            {
                // The exception is swallowed after the message. Callers continue, so, for example,
                // a failed branch load in the constructor is still followed by the contributor
                // load.
                MessageBox.Show("No se pudo efectuar la busqueda de los datos" + "\n" + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        //Funcion para cargar los datos hacia el grid
        private void CargarAportacionesVentaPerdida()
        {
            try
            {
                // The filter rules match the catalog loader. Only the function and its placeholder
                // order (branch, contributor, start, end) differ.
                PgSqlCommand Cmd = new PgSqlCommand(
                    @"select * from aportaciones.ft_carga_aportaciones_venta_perdida (:p_sucursal,
                                                                                               :p_vendedor,
                                                                                               :p_fecha_i,
                                                                                               :p_fecha_f);",
                    psConnection);

                if (string.IsNullOrEmpty(cbxSucursal.Text) || cbxSucursal.Text == "Todas")
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = cbxSucursal.Value.ToString().Trim();
                if (string.IsNullOrEmpty(cbxVendedor.Text) || cbxVendedor.Text == "Todos")
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = cbxVendedor.Value.ToString().Trim();
                Cmd.Parameters.Add("p_fecha_i", PgSqlType.TimeStamp).Value = dtFechaDesde.Value;
                Cmd.Parameters.Add("p_fecha_f", PgSqlType.TimeStamp).Value = dtFechaHasta.Value;

                PgSqlDataAdapter PsDaDetalle = new PgSqlDataAdapter(Cmd);
                // grVentaPerdida is bound to this table, so clearing it empties that grid at once,
                // before the query returns.
                dsConsultaAportaciones1.apVentasPerdidas.Clear();
                PsDaDetalle.Fill(dsConsultaAportaciones1.apVentasPerdidas);

            }
            catch (Exception Ex)
            {
                MessageBox.Show("No se pudo efectuar la busqueda de los datos" + "\n" + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        //Funcion para cargar los datos hacia el grid
        private void CargarAportacionesManual()
        {
            try
            {
                // The spaces inside the concatenated pieces are only padding inside the SQL text.
                // The resulting call lists branch, contributor, start date and end date.
                PgSqlCommand Cmd = new PgSqlCommand(
                    "select * from  aportaciones.ft_carga_aportaciones_manual (" +
                    "                          :p_sucursal," +
                    "                          :p_vendedor," +
                    "                          :p_fecha_i," +
                    "                          :p_fecha_f);",
                    psConnection);

                // Parameters are added dates first, while the placeholders list branch first. Each
                // parameter is added under its placeholder's name.
                Cmd.Parameters.Add("p_fecha_i", PgSqlType.TimeStamp).Value = dtFechaDesde.Value;
                Cmd.Parameters.Add("p_fecha_f", PgSqlType.TimeStamp).Value = dtFechaHasta.Value;
                if (string.IsNullOrEmpty(cbxSucursal.Text) || cbxSucursal.Text == "Todas")
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = cbxSucursal.Value.ToString().Trim();
                if (string.IsNullOrEmpty(cbxVendedor.Text) || cbxVendedor.Text == "Todos")
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_vendedor", PgSqlType.VarChar).Value = cbxVendedor.Value.ToString().Trim();

                PgSqlDataAdapter PsDaDetalle = new PgSqlDataAdapter(Cmd);
                dsConsultaAportaciones1.apManuales.Clear();

                // apManuales carries the codigo_vendedor column. The grid hides it, but its detail
                // button reads it.
                PsDaDetalle.Fill(dsConsultaAportaciones1.apManuales);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("No se pudo efectuar la busqueda de los datos" + "\n" + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        //Funcion para cargar las sucursales activas
        private void CargarSucursales()
        {
            try
            {
                // This function takes no parameters, so the branch list does not depend on any
                // filter.
                PgSqlCommand Cmd = new PgSqlCommand(
                    "select * from aportaciones.ft_carga_sucursales_activas();",
                    psConnection);

                PgSqlDataAdapter Ds = new PgSqlDataAdapter(Cmd);
                // No Clear here: this runs only from the constructor, so the table is still empty.
                Ds.Fill(dsConsultaAportaciones1.sucursales);

            }
            catch (Exception Ex)
            {
                // If this fails, the branches table stays empty. The branch box then has no text,
                // so CargarVendedores sends a NULL branch.
                MessageBox.Show("No se pudo efectuar la busqueda de los datos" + "\n" + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CargarVendedores()
        {
            try
            {
                PgSqlCommand Cmd = new PgSqlCommand(
                    "select * from aportaciones.ft_carga_vendedores_consulta_aportaciones (:p_sucursal);",
                    psConnection);

                // This uses the same empty-or-"Todas" rule as the grid loaders, so an unfiltered
                // branch box requests contributors for a NULL branch.
                if (string.IsNullOrEmpty(cbxSucursal.Text) || cbxSucursal.Text == "Todas")
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = DBNull.Value;
                else
                    Cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = cbxSucursal.Value.ToString().Trim();

                PgSqlDataAdapter PgDs = new PgSqlDataAdapter(Cmd);
                // Cleared on every call because the contributor list is reloaded each time the
                // branch changes.
                dsConsultaAportaciones1.vendedores.Clear();
                // The contributor combo is bound to this table. Any choice already shown in it is
                // rebuilt from the new rows.
                PgDs.Fill(dsConsultaAportaciones1.vendedores);
            }
            catch (Exception Ex)
            {
                MessageBox.Show("No se pudo efectuar la busqueda de los datos" + "\n" + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Keeps the contributor list limited to the chosen branch. The grids are not requeried
        /// until the tab changes or the button is pressed.
        /// </summary>
        private void cbxSucursal_ValueChanged(object sender, EventArgs e)
        {
            // This runs on every value change, including when the box is cleared, which reloads
            // contributors with a NULL branch.
            CargarVendedores();
        }

        private void cmdCargarDatos_Click(object sender, EventArgs e)
        {
            // Dispatches on the tab page Name set in InitializeComponent. If a page is renamed,
            // both this and the tab-change handler load nothing for it, as there is no default
            // case.
            switch (tabDetalle.SelectedTab.Name)
            {
                case "tabApLaserCat":
                    CargarAportacionesLaserCat();
                    break;
                case "tabApManual":
                    CargarAportacionesManual();
                    break;
                case "tabApVentaPerdida":
                    CargarAportacionesVentaPerdida();
                    break;
            }
        }

        /// <summary>
        /// InitializeComponent sets SelectedIndex to 0 before it attaches this handler. As a
        /// result, the first tab starts empty until the button is pressed or the tab changes.
        /// </summary>
        private void tabDetalle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch requeries that tab with the current filters. Results reflect the
            // filters at the time of switching, not those of the last button press.
            switch (tabDetalle.SelectedTab.Name)
            {
                case "tabApLaserCat":
                    CargarAportacionesLaserCat();
                    break;
                case "tabApManual":
                    CargarAportacionesManual();
                    break;
                case "tabApVentaPerdida":
                    CargarAportacionesVentaPerdida();
                    break;
            }
        }

        private void grLaserCat_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the catalog and manual grids have a ver_detalle button column. The lost-sale
            // grid has no handler.
            if (e.Cell.Column.Key == "ver_detalle")
            {
                // Passes the aportante text as the contributor and false as the last argument. The
                // manual grid passes its hidden codigo_vendedor and true instead. The dates come
                // from the filter boxes, not from the row.
                frmDetalleAportaciones frm = new frmDetalleAportaciones(psConnection, Convert.ToDateTime(dtFechaDesde.Value), Convert.ToDateTime(dtFechaHasta.Value), e.Cell.Row.Cells["aportante"].Value.ToString().Trim(), e.Cell.Row.Cells["sucursal"].Value.ToString().Trim(), false);
                // Opens as a sibling under the same MDI parent rather than as a child of this
                // window. If this form has no MDI parent, the detail opens as a top-level window.
                frm.MdiParent = this.MdiParent;
                // Show is modeless. Each click opens another detail window, and this form stays
                // usable behind it.
                frm.Show();
            }
        }

        private void grManual_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "ver_detalle")
            {
                // Cells from a DataRow hold DBNull for missing values, and DBNull.ToString gives
                // an empty string. A row without a code therefore sends an empty contributor code
                // to the detail window.
                frmDetalleAportaciones frm = new frmDetalleAportaciones(psConnection, Convert.ToDateTime(dtFechaDesde.Value), Convert.ToDateTime(dtFechaHasta.Value), (e.Cell.Row.Cells["codigo_vendedor"].Value.ToString().Trim()), (e.Cell.Row.Cells["sucursal"].Value.ToString().Trim()), true);
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Enter walks the filters in tab order: start date, end date, branch, contributor, then
        /// the load button.
        /// </summary>
        private void dtFechaDesde_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        dtFechaHasta.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Only Return is handled. e.Handled is not set, so the control still receives the key
        /// after focus moves.
        /// </summary>
        private void dtFechaHasta_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        cbxSucursal.Focus();
                        break;
                    }
            }
        }

        private void cbxSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        cbxVendedor.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// The chain ends by focusing the button. It does not start a load by itself.
        /// </summary>
        private void cbxVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        cmdCargarDatos.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// base.Dispose also disposes the child controls, including the grids, combos and tab
        /// pages.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bindings set here tie each combo and grid to a dataset table through DataMember.
        /// ValueMember "codigo" is what the loaders read from cbxSucursal.Value and
        /// cbxVendedor.Value. The column keys must match the result column names the functions
        /// return, or those columns lose their captions and widths. The handlers also depend on the
        /// keys ver_detalle, aportante, sucursal and codigo_vendedor, so renaming any of them
        /// breaks the detail buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("sucursales", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("vendedores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("apLaserCat", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportante");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("total");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ver_detalle", 0);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaAportaciones));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("apManuales", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aportante");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("total");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_vendedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ver_detalle", 0);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("apVentasPerdidas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_producto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vendedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_vendedor");
            this.dtFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.dtFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbxSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsConsultaAportaciones1 = new Bodega.Datasets.dsConsultaAportaciones();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cbxVendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tabDetalle = new System.Windows.Forms.TabControl();
            this.tabApLaserCat = new System.Windows.Forms.TabPage();
            this.grLaserCat = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabApManual = new System.Windows.Forms.TabPage();
            this.grManual = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tabApVentaPerdida = new System.Windows.Forms.TabPage();
            this.grVentaPerdida = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaAportaciones1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVendedor)).BeginInit();
            this.tabDetalle.SuspendLayout();
            this.tabApLaserCat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grLaserCat)).BeginInit();
            this.tabApManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grManual)).BeginInit();
            this.tabApVentaPerdida.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grVentaPerdida)).BeginInit();
            this.SuspendLayout();
            // 
            // dtFechaDesde
            // 
            this.dtFechaDesde.DateButtons.Add(dateButton1);
            this.dtFechaDesde.Location = new System.Drawing.Point(94, 21);
            this.dtFechaDesde.Name = "dtFechaDesde";
            this.dtFechaDesde.NonAutoSizeHeight = 21;
            this.dtFechaDesde.Size = new System.Drawing.Size(121, 21);
            this.dtFechaDesde.TabIndex = 0;
            this.dtFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaDesde_KeyDown);
            // 
            // dtFechaHasta
            // 
            this.dtFechaHasta.DateButtons.Add(dateButton2);
            this.dtFechaHasta.Location = new System.Drawing.Point(94, 49);
            this.dtFechaHasta.Name = "dtFechaHasta";
            this.dtFechaHasta.NonAutoSizeHeight = 21;
            this.dtFechaHasta.Size = new System.Drawing.Size(121, 21);
            this.dtFechaHasta.TabIndex = 1;
            this.dtFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFechaHasta_KeyDown);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(15, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Fecha desde:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(182, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(260, 30);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Consulta de Aportaciones";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(15, 50);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Fecha hasta:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(276, 21);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel4.TabIndex = 9;
            this.ultraLabel4.Text = "Sucursal:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(276, 50);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "Aportante:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cbxSucursal);
            this.ultraGroupBox1.Controls.Add(this.cmdCargarDatos);
            this.ultraGroupBox1.Controls.Add(this.dtFechaHasta);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.cbxVendedor);
            this.ultraGroupBox1.Controls.Add(this.dtFechaDesde);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(2, 41);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(618, 115);
            this.ultraGroupBox1.TabIndex = 11;
            // 
            // cbxSucursal
            // 
            this.cbxSucursal.CheckedListSettings.CheckStateMember = "";
            this.cbxSucursal.DataMember = "sucursales";
            this.cbxSucursal.DataSource = this.dsConsultaAportaciones1;
            ultraGridColumn1.Header.Caption = "Código";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 34;
            ultraGridColumn2.Header.Caption = "Sucursal";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 160;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cbxSucursal.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbxSucursal.DisplayMember = "sucursal";
            this.cbxSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSucursal.Location = new System.Drawing.Point(340, 20);
            this.cbxSucursal.Name = "cbxSucursal";
            this.cbxSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxSucursal.Size = new System.Drawing.Size(272, 22);
            this.cbxSucursal.TabIndex = 2;
            this.cbxSucursal.ValueMember = "codigo";
            this.cbxSucursal.ValueChanged += new System.EventHandler(this.cbxSucursal_ValueChanged);
            this.cbxSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxSucursal_KeyDown);
            // 
            // dsConsultaAportaciones1
            // 
            this.dsConsultaAportaciones1.DataSetName = "dsConsultaAportaciones";
            this.dsConsultaAportaciones1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdCargarDatos
            // 
            this.cmdCargarDatos.Location = new System.Drawing.Point(260, 76);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(91, 30);
            this.cmdCargarDatos.TabIndex = 4;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cbxVendedor
            // 
            this.cbxVendedor.CheckedListSettings.CheckStateMember = "";
            this.cbxVendedor.DataMember = "vendedores";
            this.cbxVendedor.DataSource = this.dsConsultaAportaciones1;
            ultraGridColumn3.Header.Caption = "Código";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 39;
            ultraGridColumn4.Header.Caption = "Nombre";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 171;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.cbxVendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbxVendedor.DisplayMember = "nombre";
            this.cbxVendedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxVendedor.Location = new System.Drawing.Point(340, 48);
            this.cbxVendedor.Name = "cbxVendedor";
            this.cbxVendedor.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxVendedor.Size = new System.Drawing.Size(272, 22);
            this.cbxVendedor.TabIndex = 3;
            this.cbxVendedor.ValueMember = "codigo";
            this.cbxVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxVendedor_KeyDown);
            // 
            // tabDetalle
            // 
            this.tabDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabDetalle.Controls.Add(this.tabApLaserCat);
            this.tabDetalle.Controls.Add(this.tabApManual);
            this.tabDetalle.Controls.Add(this.tabApVentaPerdida);
            this.tabDetalle.Location = new System.Drawing.Point(2, 162);
            this.tabDetalle.Name = "tabDetalle";
            this.tabDetalle.SelectedIndex = 0;
            this.tabDetalle.Size = new System.Drawing.Size(621, 252);
            this.tabDetalle.TabIndex = 2;
            this.tabDetalle.SelectedIndexChanged += new System.EventHandler(this.tabDetalle_SelectedIndexChanged);
            // 
            // tabApLaserCat
            // 
            this.tabApLaserCat.Controls.Add(this.grLaserCat);
            this.tabApLaserCat.Location = new System.Drawing.Point(4, 22);
            this.tabApLaserCat.Name = "tabApLaserCat";
            this.tabApLaserCat.Padding = new System.Windows.Forms.Padding(3);
            this.tabApLaserCat.Size = new System.Drawing.Size(613, 226);
            this.tabApLaserCat.TabIndex = 0;
            this.tabApLaserCat.Text = "Apor. LaserCat";
            this.tabApLaserCat.UseVisualStyleBackColor = true;
            // 
            // grLaserCat
            // 
            this.grLaserCat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grLaserCat.DataMember = "apLaserCat";
            this.grLaserCat.DataSource = this.dsConsultaAportaciones1;
            ultraGridColumn5.Header.Caption = "Suc";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 37;
            ultraGridColumn6.Header.Caption = "Descripción";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 202;
            ultraGridColumn7.Header.Caption = "Aportante";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 179;
            ultraGridColumn8.Header.Caption = "Total";
            ultraGridColumn8.Header.VisiblePosition = 3;
            appearance5.Image = resources.GetObject("appearance5.Image");
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn9.CellAppearance = appearance5;
            appearance6.Image = resources.GetObject("appearance6.Image");
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance6.TextHAlignAsString = "Left";
            ultraGridColumn9.CellButtonAppearance = appearance6;
            ultraGridColumn9.Header.Caption = "Ver Detalle";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn9.Width = 63;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand3.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grLaserCat.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grLaserCat.Location = new System.Drawing.Point(3, 2);
            this.grLaserCat.Name = "grLaserCat";
            this.grLaserCat.Size = new System.Drawing.Size(607, 222);
            this.grLaserCat.TabIndex = 3;
            this.grLaserCat.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grLaserCat_ClickCellButton);
            // 
            // tabApManual
            // 
            this.tabApManual.Controls.Add(this.grManual);
            this.tabApManual.Location = new System.Drawing.Point(4, 22);
            this.tabApManual.Name = "tabApManual";
            this.tabApManual.Padding = new System.Windows.Forms.Padding(3);
            this.tabApManual.Size = new System.Drawing.Size(613, 226);
            this.tabApManual.TabIndex = 1;
            this.tabApManual.Text = "Apor. Manual";
            this.tabApManual.UseVisualStyleBackColor = true;
            // 
            // grManual
            // 
            this.grManual.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grManual.DataMember = "apManuales";
            this.grManual.DataSource = this.dsConsultaAportaciones1;
            ultraGridColumn10.Header.Caption = "Suc";
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Width = 37;
            ultraGridColumn11.Header.Caption = "Descripción";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 202;
            ultraGridColumn12.Header.Caption = "Aportante";
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn12.Width = 179;
            ultraGridColumn13.Header.Caption = "Total";
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn13.Width = 69;
            ultraGridColumn14.Header.VisiblePosition = 4;
            ultraGridColumn14.Hidden = true;
            appearance7.Image = resources.GetObject("appearance7.Image");
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn15.CellAppearance = appearance7;
            appearance8.Image = resources.GetObject("appearance8.Image");
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance8.TextHAlignAsString = "Left";
            ultraGridColumn15.CellButtonAppearance = appearance8;
            ultraGridColumn15.Header.Caption = "Ver Detalle";
            ultraGridColumn15.Header.VisiblePosition = 5;
            ultraGridColumn15.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn15.Width = 63;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            ultraGridBand4.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand4.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grManual.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grManual.Location = new System.Drawing.Point(3, 2);
            this.grManual.Name = "grManual";
            this.grManual.Size = new System.Drawing.Size(607, 222);
            this.grManual.TabIndex = 2;
            this.grManual.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grManual_ClickCellButton);
            // 
            // tabApVentaPerdida
            // 
            this.tabApVentaPerdida.Controls.Add(this.grVentaPerdida);
            this.tabApVentaPerdida.Location = new System.Drawing.Point(4, 22);
            this.tabApVentaPerdida.Name = "tabApVentaPerdida";
            this.tabApVentaPerdida.Padding = new System.Windows.Forms.Padding(3);
            this.tabApVentaPerdida.Size = new System.Drawing.Size(613, 226);
            this.tabApVentaPerdida.TabIndex = 2;
            this.tabApVentaPerdida.Text = "Apor. Venta Perdida";
            this.tabApVentaPerdida.UseVisualStyleBackColor = true;
            // 
            // grVentaPerdida
            // 
            this.grVentaPerdida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grVentaPerdida.DataMember = "apVentasPerdidas";
            this.grVentaPerdida.DataSource = this.dsConsultaAportaciones1;
            ultraGridColumn16.Header.Caption = "Código Producto";
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Width = 112;
            ultraGridColumn17.Header.Caption = "Descripción";
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 165;
            ultraGridColumn18.Header.Caption = "Vendedor";
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Width = 147;
            ultraGridColumn19.Header.Caption = "Suc.";
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.Width = 27;
            ultraGridColumn20.Header.Caption = "Cant";
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn20.Width = 31;
            ultraGridColumn21.Header.Caption = "Fecha";
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn21.Width = 83;
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.Hidden = true;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            this.grVentaPerdida.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grVentaPerdida.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grVentaPerdida.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grVentaPerdida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grVentaPerdida.Location = new System.Drawing.Point(3, 2);
            this.grVentaPerdida.Name = "grVentaPerdida";
            this.grVentaPerdida.Size = new System.Drawing.Size(607, 222);
            this.grVentaPerdida.TabIndex = 2;
            // 
            // frmConsultaAportaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 411);
            this.Controls.Add(this.tabDetalle);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraLabel2);
            this.Name = "frmConsultaAportaciones";
            this.Text = "Consulta Aportaciones";
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaAportaciones1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVendedor)).EndInit();
            this.tabDetalle.ResumeLayout(false);
            this.tabApLaserCat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grLaserCat)).EndInit();
            this.tabApManual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grManual)).EndInit();
            this.tabApVentaPerdida.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grVentaPerdida)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
