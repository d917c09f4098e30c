/*
 * Builds a weekly task-history report as an ActiveReports section report, with its data and totals
 * read from PostgreSQL functions over one shared connection. The constructor stores the report
 * date, user code, option and connection, and loads the two category labels. At report start the
 * engine gets a table from ft_reporte_historial_semanalv2, which it groups by category, employee
 * and project. Each employee and category footer compares the current category text in textBox9
 * with those labels. It then queries totals and counts for that category and writes them into the
 * footer's controls. The category footers add task counts to two fields, which the closing footer
 * reads once all categories have printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;
using System.Resources;
using System.Data;
using Core.Clases.CajaDialogo;

namespace ControlTareas.Reportes_Control_Tareas
{
    /// <summary>
    /// Summary description for rptReporteHistorialSemanal.
    /// </summary>
    public class rptReporteHistorialSemanalV2 : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// A null usuario makes the report cover everyone. That null is passed unchanged to every
        /// report-wide query.
        /// </summary>
        public rptReporteHistorialSemanalV2(PgSqlConnection pscConnection, DateTime fecha, String usuario, tipoReporte p_opc, String nombre)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.fecha = fecha;
            this.usuario = usuario;
            this.opc = p_opc;
            psConnection = pscConnection;
            // Only nombre is shown, appended straight after the designer text "Usuario:" with no
            // separator. The usuario code itself never appears in the header.
            lbUsuario.Text = usuario==null?lbUsuario.Text + " Todos":lbUsuario.Text + nombre;
            // This runs in the constructor, so psConnection must be assigned before it and the
            // connection must already be open. The category labels are loaded before any footer
            // prints.
            tipos_reportesc = tipos_reportes();
        }

        /// <summary>
        /// Replaced in the constructor by the list tipos_reportes returns.
        /// </summary>
        ArrayList tipos_reportesc = new ArrayList();
        /// <summary>
        /// Running task counts, only ever increased by groupFooter1 during a report run.
        /// </summary>
        private int tareasPlan = 0;
        /// <summary>
        /// Nothing resets these counters, so they hold the sum of every category footer this
        /// instance has printed.
        /// </summary>
        private int tareasNoPlan = 0;

        /// <summary>
        /// The last day of the reported week. All six queries send it as p_fecha.
        /// </summary>
        private DateTime fecha { get; set; }

        /// <summary>
        /// The employee code for the report-wide queries. The per-employee footer queries use
        /// textBox11 instead.
        /// </summary>
        private String usuario { get; set; }

        /// <summary>
        /// Every command in the class runs on this connection. Each reader is closed by its using
        /// block before the next query starts.
        /// </summary>
        private PgSqlConnection psConnection { get; set; }

        /// <summary>
        /// Sent as the report-wide p_opc. It also decides which pair of numeric options
        /// groupFooter1 passes to cantidadproyectos.
        /// </summary>
        private tipoReporte opc { get; set; }

        /// <summary>
        /// Reads only the first row of ft_devuelve_tipos_reporte. Column 0 becomes the planned
        /// category label and column 1 the unplanned one, matching how the footers index this list.
        /// If no row is returned the list stays empty, and any later indexing throws.
        /// </summary>
        public ArrayList tipos_reportes()
        {
            ArrayList retorno = new ArrayList();

            // ExecuteReader runs outside the try block, so a query error propagates to the
            // constructor's caller. Only errors from reading the row reach the dialog below.
            PgSqlCommand pscCommand = new PgSqlCommand("SELECT * FROM control_tareas.ft_devuelve_tipos_reporte()",psConnection);
            using (PgSqlDataReader pdrReader = pscCommand.ExecuteReader())

            try
            {
                // When there are no rows, the empty list is returned as is.
                if (pdrReader.Read())
                {
                    retorno.Add(pdrReader.GetString(0));
                    retorno.Add(pdrReader.GetString(1));                   
                }

            }
            catch (Exception e)
            {
                // If the second GetString throws, the list is returned holding only the planned
                // label. In that case the unplanned comparison in the footers throws and is
                // swallowed.
                CajaDialogo.Error("Error al generar tipos de reporte", e);
            }

            return retorno;
        }

        /// <summary>
        /// Loads the hour totals for the planned category, for the report-wide user and option.
        /// This method has no try block of its own, so any error goes to groupFooter1's catch.
        /// </summary>
        private void cargarTotalesPlaneado()
        {
            // Shares txtAcumuladoSemana and txtTrabajadoSemana with cargarTotalesTrabajado.
            // Whichever runs last for a category footer decides what is shown.
            PgSqlCommand pscCommnad = new PgSqlCommand("SELECT * FROM control_tareas.ft_reporte_totales_tiempo_planeado(   :p_fecha,\r\n" +
                                                                                                "                                :p_opc,\r\n" +
                                                                                                "                                :p_codigo)",psConnection);
            // Here the date is sent as a culture-formatted string, whereas cargarReporte sends the
            // DateTime itself.
            pscCommnad.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha.ToShortDateString();
            // opc is an enum and is sent as its integer value. The database function interprets
            // that number.
            pscCommnad.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
            // usuario is null for all-user reports and is sent as given.
            pscCommnad.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = usuario;

            // Only the first row is used. Column 0 goes to the box under "Hrs. Inv. acumuladas"
            // and column 1 to the one near "Hrs. Inv. semana".
            using (PgSqlDataReader pdrReader = pscCommnad.ExecuteReader())

            if (pdrReader.Read())
            {
                txtAcumuladoSemana.Value = pdrReader.GetString(0);
                txtTrabajadoSemana.Value = pdrReader.GetString(1);
            }
        }

        /// <summary>
        /// The unplanned-category twin of cargarTotalesPlaneado, with the same parameters and
        /// column mapping but calling ft_reporte_totales_tiempos. An error here also goes to
        /// groupFooter1's catch.
        /// </summary>
        private void cargarTotalesTrabajado()
        {
            PgSqlCommand pscCommnad = new PgSqlCommand("SELECT * FROM control_tareas.ft_reporte_totales_tiempos(   :p_fecha,\r\n" +
																								"                    :p_opc,\r\n" +
																								"                    :p_codigo)", psConnection);
            pscCommnad.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha.ToShortDateString();
            pscCommnad.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
            pscCommnad.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = usuario;

            // If no row comes back, both boxes keep the values from the previous category footer.
            using (PgSqlDataReader pdrReader = pscCommnad.ExecuteReader())

            if (pdrReader.Read())
            {
                txtAcumuladoSemana.Value = pdrReader.GetString(0);
                txtTrabajadoSemana.Value = pdrReader.GetString(1);
            }
        }

        /// <summary>
        /// Called once per run from ReportStart. The labels are extended with +=, so running the
        /// report again on the same instance appends the week and date a second time.
        /// </summary>
        private void cargarReporte()
        {
            // The generation date is the machine's current date, in the current culture's short
            // format, not the chosen report date.
            lbFecha.Text = lbFecha.Text + " " + DateTime.Now.ToShortDateString();
            // The week runs from five days before fecha up to fecha. For example, a fecha falling
            // on day 13 prints "8 al 13".
            lbSemana.Text += fecha.AddDays(-5).ToShortDateString() + " al " + fecha.ToShortDateString();

            // This function takes the user as p_usuario, while the totals and count functions name
            // it p_codigo.
            String sbSQL = "SELECT * FROM control_tareas.ft_reporte_historial_semanalv2(   :p_fecha,\r\n" +
                                                                                            "                    :p_opc,\r\n" +
                                                                                            "                    :p_usuario)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(sbSQL,psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscCommand.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
                pscCommand.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = usuario;


                DataSet  dtsDataSet = new DataSet();

                // Fill puts the function's result set into Tables[0]. That is the only table used.
                new PgSqlDataAdapter(pscCommand).Fill(dtsDataSet);

                // ActiveReports starts a new group each time a group field changes between
                // consecutive rows. The function's rows must therefore come ordered by
                // planificada, then asignada, then ptitulo, or one category, employee or project
                // is split across several groups.
                this.DataSource = dtsDataSet.Tables[0];

            }
            catch (Exception e)
            {
                // On failure only the message is shown, and DataSource is left as it was.
                CajaDialogo.Error(e.Message);
            }
            
        }

        /// <summary>
        /// Loads one employee's planned-category totals for the employee footer. A null
        /// textBox11.Value makes ToString throw, and the error ends in the dialog.
        /// </summary>
        private void cargarTotalesUsuario()
        {
            String sbSQL = "SELECT * FROM control_tareas.ft_reporte_totales_tiempo_planeado(:p_fecha,\r\n" +
                                                                                             "                                :p_opc,\r\n" +
                                                                                             "                                :p_codigo)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(sbSQL,psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                // The option is fixed at 2 and the employee comes from the hidden textBox11. This
                // gives per-employee totals regardless of the report-wide opc.
                pscCommand.Parameters.Add("p_opc", PgSqlType.Integer).Value = 2;
                // textBox11 is bound to codigoempleado in the employee header, so it holds the
                // code of the employee whose footer is printing.
                pscCommand.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = textBox11.Value.ToString();

                using (PgSqlDataReader pdrReader = pscCommand.ExecuteReader())

                if (pdrReader.Read())
                {
                    // Column 2 goes to the hidden textBox16, column 1 to textBox13 and column 0 to
                    // textBox15. The values written here replace what those controls show for this
                    // footer.
                    textBox16.Value = pdrReader.GetString(2);
                    textBox13.Value = pdrReader.GetString(1);
                    textBox15.Value = pdrReader.GetString(0);
                }

            }
            catch (Exception e)
            {
                CajaDialogo.Error(e.Message);
            }
        }

        /// <summary>
        /// Loads one employee's totals for the unplanned category. It uses the same fixed option 2,
        /// the same employee code and the same column layout as cargarTotalesUsuario, but calls
        /// ft_reporte_totales_tiempos.
        /// </summary>
        private void cargarTotalesUsuarioT()
        {
            String sbSQL = "SELECT * FROM control_tareas.ft_reporte_totales_tiempos(:p_fecha,\r\n" +
                                                                                    "                    :p_opc,\r\n" +
                                                                                    "                    :p_codigo)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(sbSQL, psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscCommand.Parameters.Add("p_opc", PgSqlType.Integer).Value = 2;
                pscCommand.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = textBox11.Value.ToString();

                using (PgSqlDataReader pdrReader = pscCommand.ExecuteReader())

                if (pdrReader.Read())
                {
                    // Column 2 goes to the hidden textBox16, so only columns 1 and 0 are visible
                    // in the employee footer.
                    textBox16.Value = pdrReader.GetString(2);
                    textBox13.Value = pdrReader.GetString(1);
                    textBox15.Value = pdrReader.GetString(0);
                }
            }
            catch (Exception e)
            {
                CajaDialogo.Error(e.Message);
            }
        }

        /// <summary>
        /// This opc parameter shadows the opc property, so the caller's explicit option is what
        /// gets sent.
        /// </summary>
        private void cargarCantidadProyectosPlaneados(int opc)
        {
            // Writes column 0 of cantidadproyectos into textBox10, beside "Total proyectos:". When
            // it runs from the category footer, textBox11 still holds the code of the last
            // employee header printed in that category.
            String sbSQL = "SELECT * FROM control_tareas.cantidadproyectos(  :p_fecha,\r\n" +
                                                                            "                        :p_opc,\r\n" +
                                                                            "                        :p_codigo)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(sbSQL, psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscCommand.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
                pscCommand.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = textBox11.Value.ToString();

                using (PgSqlDataReader pdrReader = pscCommand.ExecuteReader())

                if (pdrReader.Read())
                {
                    textBox10.Value = pdrReader.GetString(0);
                }

            }
            catch (Exception e)
            {
                CajaDialogo.Error(e.Message);
            }
        }

        /// <summary>
        /// Calls the same function as the project count and differs only in the option passed.
        /// Column 0 is shown as text and also read as an integer. It returns 0 when no row comes
        /// back or the query fails, so a failure adds nothing to the running totals.
        /// </summary>
        private int cargarCantidadTareassPlaneados(int opc)
        {

            // Stays 0 if no row comes back or the query throws.
            int cantidad = 0;
            String sbSQL = "SELECT * FROM control_tareas.cantidadproyectos(  :p_fecha,\r\n" +
                                                                            "                        :p_opc,\r\n" +
                                                                            "                        :p_codigo)";
            try
            {
                PgSqlCommand pscCommand = new PgSqlCommand(sbSQL, psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = fecha;
                pscCommand.Parameters.Add("p_opc", PgSqlType.Integer).Value = opc;
                pscCommand.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = textBox11.Value.ToString();

                using (PgSqlDataReader pdrReader = pscCommand.ExecuteReader())

                if (pdrReader.Read())
                {
                    // Both reads use column 0, so the column must hold a value convertible to
                    // Int32.
                    textBox12.Value = pdrReader.GetString(0);
                    cantidad = pdrReader.GetInt32(0);
                }

            }
            catch (Exception e)
            {
                CajaDialogo.Error(e.Message);
            }

            return cantidad;
        }

        /// <summary>
        /// The designer code attaches this handler to ReportStart.
        /// </summary>
        public void rptReporteHistorialSemanal_ReportStart(object sender, EventArgs eArgs)
        {
            // The data source is set here, at report start, so it is in place before the engine
            // reads any row.
            cargarReporte();
        }

        /// <summary>
        /// Prints after each employee group. textBox9 still holds that group's category, and
        /// textBox11 that employee's code. These values pick which totals function to call and for
        /// whom.
        /// </summary>
        private void groupFooter2_BeforePrint(object sender, EventArgs e)
        {
            try
            {
                // Any exception here, including an empty category list, is swallowed. The footer
                // then prints with whatever values its controls already hold.
                if (textBox9.Value.ToString() == tipos_reportesc[0].ToString())
                {
                    // A category text matching neither label leads to no query, and the footer
                    // keeps its previous values.
                    cargarTotalesUsuario();
                }
                else if (textBox9.Value.ToString() == tipos_reportesc[1].ToString())
                {
                    cargarTotalesUsuarioT();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints after each planned/unplanned category group and fills in the category's hour
        /// totals and project and task counts.
        /// </summary>
        private void groupFooter1_BeforePrint(object sender, EventArgs e)
        {
            // If textBox9 matches neither label, nothing is loaded and the footer prints whatever
            // the previous category left.
            try
            {
                if (textBox9.Value.ToString() == tipos_reportesc[0].ToString())
                {
                    // Because this call has no try block of its own, a database error here jumps
                    // to the empty catch. The project and task counts below are then skipped.
                    cargarTotalesPlaneado();


                    // The numeric options select which count cantidadproyectos returns. Planned
                    // categories use 1 and 5 for all employees, or 3 and 7 for one. Unplanned
                    // categories use 2 and 6, or 4 and 8.
                    if (opc == tipoReporte.TODOS)
                    {

                        cargarCantidadProyectosPlaneados(1);
                        // The task count is added to tareasPlan, so the field accumulates across
                        // every planned footer printed during the run.
                        tareasPlan += cargarCantidadTareassPlaneados(5);
                    }
                    else
                    {

                        cargarCantidadProyectosPlaneados(3);
                        tareasPlan += cargarCantidadTareassPlaneados(7);
                    }

                }
                else if (textBox9.Value.ToString() == tipos_reportesc[1].ToString())
                {
                    // The unplanned path mirrors the planned one, with options 2/6 or 4/8.
                    cargarTotalesTrabajado();


                    if (opc == tipoReporte.TODOS)
                    {

                        cargarCantidadProyectosPlaneados(2);
                        // Same as above for unplanned tasks, accumulated in tareasNoPlan.
                        tareasNoPlan += cargarCantidadTareassPlaneados(6);
                    }
                    else
                    {

                        cargarCantidadProyectosPlaneados(4);
                        tareasNoPlan += cargarCantidadTareassPlaneados(8);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// grpTotal has no DataField, so it forms a single group around all rows. This footer
        /// therefore prints once, after every category footer has added to the counters.
        /// </summary>
        private void groupFooter4_BeforePrint(object sender, EventArgs e)
        {
             // The controls receiving these totals are set not visible in the layout, so the
             // values are assigned but not printed.
             textBox14.Value = tareasPlan;
             textBox17.Value = tareasNoPlan;
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Only delegates to the base. psConnection is not closed or disposed here, so the caller
        /// keeps ownership of the connection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox8;
        /// <summary>
        /// Group header whose DataField is planificada. A new category group starts whenever that
        /// value changes from one row to the next.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpPlaneado;
        /// <summary>
        /// Category footer. Its BeforePrint handler fills the hour totals, the project count and
        /// the task count.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbSemana;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbUsuario;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbFecha;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        /// <summary>
        /// Bound to planificada. Its text is what the footers compare with the two labels from
        /// tipos_reportes.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox9;
        /// <summary>
        /// Employee group on asignada. The employee code used by the footer queries comes from the
        /// hidden textBox11 in this header.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpUsuario;
        /// <summary>
        /// Employee footer. Its BeforePrint handler loads the per-employee totals.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;
        /// <summary>
        /// Project group on ptitulo. Its footer, groupFooter3, has zero height and no handler.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpProyecto;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter3;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        /// <summary>
        /// textBox13, textBox15 and textBox16 are set up as SubTotal summaries over grpUsuario but
        /// have no DataField. The per-employee queries write their values into them.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox13;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox15;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox16;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        /// <summary>
        /// Hidden. It exists only so the footer queries can read the employee code.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox11;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTrabajadoSemana;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAcumuladoSemana;
        private GrapeCity.ActiveReports.SectionReportModel.Label label16;
        /// <summary>
        /// Shows the project count from cargarCantidadProyectosPlaneados.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox10;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        /// <summary>
        /// Shows the task count from cargarCantidadTareassPlaneados. The same number is added to
        /// tareasPlan or tareasNoPlan.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        /// <summary>
        /// Zero-height header with no DataField, giving one group that wraps every row.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpTotal;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox14;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox17;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        /// <summary>
        /// Bound to fecha_finalizada in the detail band, under the "Fecha finalizada" column
        /// header.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox18;

        /// <summary>
        /// Sections are added in nesting order: page header, grpTotal, category, employee, project,
        /// detail, then the footers in reverse and the page footer. The detail band binds titulo,
        /// estimado, trabajado, acumulado and fecha_finalizada. BeforePrint handlers are wired only
        /// to groupFooter1, groupFooter2 and groupFooter4, and ReportStart to cargarReporte's
        /// caller. The page is portrait 8.5 by 11 with 0.25 margins and a 7.47 print width. The
        /// page footer's textBox6 and textBox7 are both PageCount summaries, and textBox6 alone
        /// runs over the whole report.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptReporteHistorialSemanalV2));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbSemana = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbUsuario = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbFecha = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.grpPlaneado = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.textBox9 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.txtTrabajadoSemana = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAcumuladoSemana = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label16 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox10 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox12 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.grpUsuario = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.textBox11 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.textBox13 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox15 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox16 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.grpProyecto = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter3 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.grpTotal = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter4 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.textBox14 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox17 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox18 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadoSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumuladoSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.lbSemana,
            this.lbUsuario,
            this.label6,
            this.label7,
            this.label8,
            this.lbFecha,
            this.label4,
            this.label13});
            this.pageHeader.Height = 1.510334F;
            this.pageHeader.Name = "pageHeader";
            // 
            // label1
            // 
            this.label1.Height = 0.3050001F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.679F;
            this.label1.Name = "label1";
            this.label1.Style = "font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "Programacion semanal de tareas";
            this.label1.Top = 0F;
            this.label1.Width = 3.958F;
            // 
            // lbSemana
            // 
            this.lbSemana.Height = 0.2F;
            this.lbSemana.HyperLink = null;
            this.lbSemana.Left = 0.2354994F;
            this.lbSemana.Name = "lbSemana";
            this.lbSemana.Style = "";
            this.lbSemana.Text = "Semana:";
            this.lbSemana.Top = 0.531F;
            this.lbSemana.Width = 2.443F;
            // 
            // lbUsuario
            // 
            this.lbUsuario.Height = 0.2F;
            this.lbUsuario.HyperLink = null;
            this.lbUsuario.Left = 0.235F;
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Style = "";
            this.lbUsuario.Text = "Usuario:";
            this.lbUsuario.Top = 0.811F;
            this.lbUsuario.Width = 4.291999F;
            // 
            // label6
            // 
            this.label6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Height = 0.314F;
            this.label6.HyperLink = null;
            this.label6.Left = 1.142F;
            this.label6.Name = "label6";
            this.label6.Style = "";
            this.label6.Text = "Titulo";
            this.label6.Top = 1.196F;
            this.label6.Width = 3.87F;
            // 
            // label7
            // 
            this.label7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Height = 0.3140001F;
            this.label7.HyperLink = null;
            this.label7.Left = 5.637F;
            this.label7.Name = "label7";
            this.label7.Style = "font-size: 9pt; ddo-char-set: 0";
            this.label7.Text = "Hrs. Inv. semana";
            this.label7.Top = 1.196F;
            this.label7.Width = 0.604F;
            // 
            // label8
            // 
            this.label8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Height = 0.314F;
            this.label8.HyperLink = null;
            this.label8.Left = 5.012F;
            this.label8.Name = "label8";
            this.label8.Style = "";
            this.label8.Text = "Estimado";
            this.label8.Top = 1.196F;
            this.label8.Width = 0.625F;
            // 
            // lbFecha
            // 
            this.lbFecha.Height = 0.2F;
            this.lbFecha.HyperLink = null;
            this.lbFecha.Left = 5.304F;
            this.lbFecha.Name = "lbFecha";
            this.lbFecha.Style = "";
            this.lbFecha.Text = "Generado:";
            this.lbFecha.Top = 0.531F;
            this.lbFecha.Width = 1.673F;
            // 
            // label4
            // 
            this.label4.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Height = 0.3140001F;
            this.label4.HyperLink = null;
            this.label4.Left = 6.241F;
            this.label4.Name = "label4";
            this.label4.Style = "font-size: 9pt; ddo-char-set: 0";
            this.label4.Text = "Hrs. Inv. acumuladas";
            this.label4.Top = 1.196F;
            this.label4.Width = 0.736F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox8,
            this.line1,
            this.textBox18});
            this.detail.Height = 0.2F;
            this.detail.Name = "detail";
            // 
            // textBox2
            // 
            this.textBox2.DataField = "titulo";
            this.textBox2.Height = 0.2F;
            this.textBox2.Left = 1.142F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 3.87F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "trabajado";
            this.textBox3.Height = 0.2F;
            this.textBox3.Left = 5.637F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.6039991F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "estimado";
            this.textBox4.Height = 0.2F;
            this.textBox4.Left = 5.012F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.625F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "acumulado";
            this.textBox8.Height = 0.2F;
            this.textBox8.Left = 6.241F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.7360001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 1.202F;
            this.line1.LineColor = System.Drawing.Color.Silver;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.2F;
            this.line1.Width = 8.201001F;
            this.line1.X1 = 1.202F;
            this.line1.X2 = 9.403001F;
            this.line1.Y1 = 0.2F;
            this.line1.Y2 = 0.2F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "ptitulo";
            this.textBox1.Height = 0.2F;
            this.textBox1.Left = 0.444F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 12pt; ddo-char-set: 0";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 6.324F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "asignada";
            this.textBox5.Height = 0.2F;
            this.textBox5.Left = 0.2350001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 2.23F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox6,
            this.label2,
            this.label3,
            this.textBox7});
            this.pageFooter.Height = 0.1995001F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.19F;
            this.textBox6.Left = 5.444F;
            this.textBox6.Name = "textBox6";
            this.textBox6.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.textBox6.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.5670004F;
            // 
            // label2
            // 
            this.label2.Height = 0.19F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.992F;
            this.label2.Name = "label2";
            this.label2.Style = "";
            this.label2.Text = "Pag.";
            this.label2.Top = 0F;
            this.label2.Width = 0.3849998F;
            // 
            // label3
            // 
            this.label3.Height = 0.19F;
            this.label3.HyperLink = null;
            this.label3.Left = 6.09F;
            this.label3.Name = "label3";
            this.label3.Style = "";
            this.label3.Text = "de";
            this.label3.Top = 0F;
            this.label3.Width = 0.2389994F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.19F;
            this.textBox7.Left = 6.41F;
            this.textBox7.Name = "textBox7";
            this.textBox7.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.5670004F;
            // 
            // grpPlaneado
            // 
            this.grpPlaneado.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox9});
            this.grpPlaneado.DataField = "planificada";
            this.grpPlaneado.Height = 0.28125F;
            this.grpPlaneado.Name = "grpPlaneado";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "planificada";
            this.textBox9.Height = 0.281F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 14.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 7.47F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtTrabajadoSemana,
            this.txtAcumuladoSemana,
            this.label16,
            this.textBox10,
            this.label5,
            this.textBox12,
            this.label10});
            this.groupFooter1.Height = 0.5834167F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.BeforePrint += new System.EventHandler(this.groupFooter1_BeforePrint);
            // 
            // txtTrabajadoSemana
            // 
            this.txtTrabajadoSemana.Height = 0.2F;
            this.txtTrabajadoSemana.Left = 5.444F;
            this.txtTrabajadoSemana.Name = "txtTrabajadoSemana";
            this.txtTrabajadoSemana.Style = "font-size: 11.25pt; font-weight: bold; ddo-char-set: 0";
            this.txtTrabajadoSemana.Text = null;
            this.txtTrabajadoSemana.Top = 0.062F;
            this.txtTrabajadoSemana.Width = 0.7969995F;
            // 
            // txtAcumuladoSemana
            // 
            this.txtAcumuladoSemana.Height = 0.2F;
            this.txtAcumuladoSemana.Left = 6.241F;
            this.txtAcumuladoSemana.Name = "txtAcumuladoSemana";
            this.txtAcumuladoSemana.Style = "font-size: 11.25pt; font-weight: bold; ddo-char-set: 0";
            this.txtAcumuladoSemana.Text = null;
            this.txtAcumuladoSemana.Top = 0.062F;
            this.txtAcumuladoSemana.Width = 0.8590007F;
            // 
            // label16
            // 
            this.label16.Height = 0.2F;
            this.label16.HyperLink = null;
            this.label16.Left = 2.84F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label16.Text = "Total Categoria:";
            this.label16.Top = 0.062F;
            this.label16.Width = 1.687F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.2F;
            this.textBox10.Left = 1.678F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.062F;
            this.textBox10.Width = 1F;
            // 
            // label5
            // 
            this.label5.Height = 0.2F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.2350001F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label5.Text = "Total proyectos:";
            this.label5.Top = 0.062F;
            this.label5.Width = 1.443F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.2F;
            this.textBox12.Left = 1.679F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Text = null;
            this.textBox12.Top = 0.383F;
            this.textBox12.Width = 1F;
            // 
            // label10
            // 
            this.label10.Height = 0.2F;
            this.label10.HyperLink = null;
            this.label10.Left = 0.2349999F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label10.Text = "Total tareas:";
            this.label10.Top = 0.383F;
            this.label10.Width = 1.126F;
            // 
            // grpUsuario
            // 
            this.grpUsuario.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox5,
            this.textBox11});
            this.grpUsuario.DataField = "asignada";
            this.grpUsuario.Height = 0.21875F;
            this.grpUsuario.Name = "grpUsuario";
            // 
            // textBox11
            // 
            this.textBox11.DataField = "codigoempleado";
            this.textBox11.Height = 0.2F;
            this.textBox11.Left = 6.241F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Visible = false;
            this.textBox11.Width = 1F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox13,
            this.textBox15,
            this.textBox16,
            this.label9});
            this.groupFooter2.Height = 0.2712499F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.BeforePrint += new System.EventHandler(this.groupFooter2_BeforePrint);
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.2F;
            this.textBox13.Left = 5.444F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.textBox13.SummaryGroup = "grpUsuario";
            this.textBox13.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.textBox13.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.7969999F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.2F;
            this.textBox15.Left = 6.241F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.textBox15.SummaryGroup = "grpUsuario";
            this.textBox15.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.textBox15.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.8590002F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.2F;
            this.textBox16.Left = 4.527F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.textBox16.SummaryGroup = "grpUsuario";
            this.textBox16.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.textBox16.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Visible = false;
            this.textBox16.Width = 0.625F;
            // 
            // label9
            // 
            this.label9.Height = 0.2F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.854F;
            this.label9.Name = "label9";
            this.label9.Style = "font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label9.Text = "Total por Usuario:";
            this.label9.Top = 0F;
            this.label9.Width = 1.563F;
            // 
            // grpProyecto
            // 
            this.grpProyecto.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox1});
            this.grpProyecto.DataField = "ptitulo";
            this.grpProyecto.Height = 0.2F;
            this.grpProyecto.Name = "grpProyecto";
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // grpTotal
            // 
            this.grpTotal.Height = 0F;
            this.grpTotal.Name = "grpTotal";
            // 
            // groupFooter4
            // 
            this.groupFooter4.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox14,
            this.label11,
            this.textBox17,
            this.label12});
            this.groupFooter4.Height = 0.4999997F;
            this.groupFooter4.Name = "groupFooter4";
            this.groupFooter4.BeforePrint += new System.EventHandler(this.groupFooter4_BeforePrint);
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.2F;
            this.textBox14.Left = 2.465F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.119F;
            this.textBox14.Visible = false;
            this.textBox14.Width = 1F;
            // 
            // label11
            // 
            this.label11.Height = 0.2F;
            this.label11.HyperLink = null;
            this.label11.Left = 0.234F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label11.Text = "Total tareas planificadas:";
            this.label11.Top = 0.119F;
            this.label11.Visible = false;
            this.label11.Width = 2.136F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.2F;
            this.textBox17.Left = 6.185F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.119F;
            this.textBox17.Visible = false;
            this.textBox17.Width = 1F;
            // 
            // label12
            // 
            this.label12.Height = 0.2F;
            this.label12.HyperLink = null;
            this.label12.Left = 3.662F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            this.label12.Text = "Total tareas no planificadas:";
            this.label12.Top = 0.119F;
            this.label12.Visible = false;
            this.label12.Width = 2.428F;
            // 
            // label13
            // 
            this.label13.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Height = 0.314F;
            this.label13.HyperLink = null;
            this.label13.Left = 0.298F;
            this.label13.Name = "label13";
            this.label13.Style = "font-size: 9pt; text-align: center; ddo-char-set: 0";
            this.label13.Text = "Fecha finalizada";
            this.label13.Top = 1.196F;
            this.label13.Width = 0.844F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "fecha_finalizada";
            this.textBox18.Height = 0.2F;
            this.textBox18.Left = 0.298F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "text-align: center";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.736F;
            // 
            // rptReporteHistorialSemanalV2
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.25F;
            this.PageSettings.Margins.Left = 0.25F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.25F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.470167F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.grpTotal);
            this.Sections.Add(this.grpPlaneado);
            this.Sections.Add(this.grpUsuario);
            this.Sections.Add(this.grpProyecto);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptReporteHistorialSemanal_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadoSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumuladoSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
