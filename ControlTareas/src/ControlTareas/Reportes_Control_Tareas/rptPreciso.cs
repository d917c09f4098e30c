/*
 * Prints one employee's work sessions for a week as an ActiveReports section report. The
 * constructor fills the header labels and keeps the connection, date and employee code. When the
 * report starts, ReportStart runs ft_reporte_preciso with those values and binds the resulting
 * table as the data source. Rows are grouped by the dia column, and each group ends with its hours
 * subtotal. An outer group with no data field carries the week's total.
 */
using System;
using System.Data;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace ControlTareas.Reportes_Control_Tareas
{
    /// <summary>
    /// The precise weekly report of one employee: each work session logged in the week that ends on the Saturday
    /// given, by day, with the hours of each day and of the week (ft_reporte_preciso).
    /// </summary>
    public class rptPreciso : GrapeCity.ActiveReports.SectionReport
    {
        private PgSqlConnection psConnection;
        private DateTime sabado;
        private string codigo;

        public rptPreciso(PgSqlConnection pscConnection, DateTime sabado, string codigo, string nombre)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.sabado = sabado;
            this.codigo = codigo;
            // Appends to the designer text, so the label reads "Usuario: " followed by the name;
            // lbSemana is built the same way.
            lbUsuario.Text = lbUsuario.Text + nombre;
            // The range covers seven days ending on sabado, whatever weekday it falls on; its
            // start is six days earlier.
            lbSemana.Text += sabado.AddDays(-6).ToShortDateString() + " al " + sabado.ToShortDateString();
        }

        private void rptPreciso_ReportStart(object sender, EventArgs eArgs)
        {
            try
            {
                // The query runs when the report starts rather than in the constructor; the date
                // and code kept above are its only inputs.
                PgSqlCommand pscCommand = new PgSqlCommand("SELECT * FROM control_tareas.ft_reporte_preciso(:p_fecha, :p_codigo)", psConnection);
                pscCommand.Parameters.Add("p_fecha", PgSqlType.Date).Value = sabado;
                pscCommand.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = codigo;
                DataTable dtDatos = new DataTable();
                new PgSqlDataAdapter(pscCommand).Fill(dtDatos);
                // The function must return the columns dia, horainicio, horafin, ptitulo, titulo,
                // motivo and horas, because the designer binds the fields by those names.
                this.DataSource = dtDatos;
            }
            catch (Exception e)
            {
                // On failure the data source is left unset.
                CajaDialogo.Error(e.Message);
            }
        }

        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        /// <summary>
        /// Has no DataField and zero height, so it wraps the whole report as a single group. The
        /// footers pair with the groups innermost first: groupFooter1 closes each grpDia day, and
        /// groupFooter2 closes this group.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpTotal;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader grpDia;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter2;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbUsuario;
        private GrapeCity.ActiveReports.SectionReportModel.Label lbSemana;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txthorainicio;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txthorafin;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtptitulo;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txttitulo;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtmotivo;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txthoras;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDia;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        /// <summary>
        /// Sums horas within each grpDia group and starts again at the next day, using SubTotal
        /// with SummaryRunning.Group.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalDia;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        /// <summary>
        /// The same sum taken over grpTotal, which never breaks, so it totals the whole week. For
        /// days of 3.5 and 4.25 hours it shows 7.75.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTotalSemana;

        private void InitializeComponent()
        {
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.grpTotal = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.grpDia = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbUsuario = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lbSemana = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txthorainicio = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txthorafin = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtptitulo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txttitulo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtmotivo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txthoras = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtDia = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTotalDia = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTotalSemana = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthorainicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthorafin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtptitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmotivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSemana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.lbUsuario,
            this.lbSemana,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label6,
            this.label7});
            this.pageHeader.Height = 0.9F;
            this.pageHeader.Name = "pageHeader";
            // 
            // label1
            // 
            this.label1.Height = 0.3F;
            this.label1.Left = 0F;
            this.label1.Style = "font-size: 16pt; font-weight: bold";
            this.label1.Text = "Reporte preciso de la semana";
            this.label1.Top = 0F;
            this.label1.Width = 7.4F;
            this.label1.Name = "label1";
            // 
            // lbUsuario
            // 
            this.lbUsuario.Height = 0.2F;
            this.lbUsuario.Left = 0F;
            this.lbUsuario.Text = "Usuario: ";
            this.lbUsuario.Top = 0.35F;
            this.lbUsuario.Width = 4F;
            this.lbUsuario.Name = "lbUsuario";
            // 
            // lbSemana
            // 
            this.lbSemana.Height = 0.2F;
            this.lbSemana.Left = 4F;
            this.lbSemana.Text = "Semana: ";
            this.lbSemana.Top = 0.35F;
            this.lbSemana.Width = 3.4F;
            this.lbSemana.Name = "lbSemana";
            // 
            // label2
            // 
            this.label2.Height = 0.2F;
            this.label2.Left = 0.0F;
            this.label2.Style = "font-weight: bold";
            this.label2.Text = "Inicio";
            this.label2.Top = 0.65F;
            this.label2.Width = 0.6F;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.Height = 0.2F;
            this.label3.Left = 0.6F;
            this.label3.Style = "font-weight: bold";
            this.label3.Text = "Fin";
            this.label3.Top = 0.65F;
            this.label3.Width = 0.6F;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.Height = 0.2F;
            this.label4.Left = 1.2F;
            this.label4.Style = "font-weight: bold";
            this.label4.Text = "Proyecto";
            this.label4.Top = 0.65F;
            this.label4.Width = 2.0F;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.Height = 0.2F;
            this.label5.Left = 3.2F;
            this.label5.Style = "font-weight: bold";
            this.label5.Text = "Tarea";
            this.label5.Top = 0.65F;
            this.label5.Width = 2.4F;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.Height = 0.2F;
            this.label6.Left = 5.6F;
            this.label6.Style = "font-weight: bold";
            this.label6.Text = "Motivo";
            this.label6.Top = 0.65F;
            this.label6.Width = 1.2F;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.Height = 0.2F;
            this.label7.Left = 6.8F;
            this.label7.Style = "font-weight: bold";
            this.label7.Text = "Horas";
            this.label7.Top = 0.65F;
            this.label7.Width = 0.6F;
            this.label7.Name = "label7";
            // 
            // grpTotal
            // 
            this.grpTotal.Height = 0F;
            this.grpTotal.Name = "grpTotal";
            // 
            // grpDia
            // 
            this.grpDia.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtDia});
            this.grpDia.DataField = "dia";
            this.grpDia.Height = 0.25F;
            this.grpDia.Name = "grpDia";
            // 
            // txtDia
            // 
            this.txtDia.DataField = "dia";
            this.txtDia.Height = 0.2F;
            this.txtDia.Left = 0F;
            this.txtDia.Style = "font-weight: bold";
            this.txtDia.Top = 0F;
            this.txtDia.Width = 2F;
            this.txtDia.Name = "txtDia";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txthorainicio,
            this.txthorafin,
            this.txtptitulo,
            this.txttitulo,
            this.txtmotivo,
            this.txthoras});
            this.detail.Height = 0.2F;
            this.detail.Name = "detail";
            // 
            // txthorainicio
            // 
            this.txthorainicio.DataField = "horainicio";
            this.txthorainicio.Height = 0.2F;
            this.txthorainicio.Left = 0.0F;
            this.txthorainicio.Top = 0F;
            this.txthorainicio.Width = 0.6F;
            this.txthorainicio.Name = "txthorainicio";
            // 
            // txthorafin
            // 
            this.txthorafin.DataField = "horafin";
            this.txthorafin.Height = 0.2F;
            this.txthorafin.Left = 0.6F;
            this.txthorafin.Top = 0F;
            this.txthorafin.Width = 0.6F;
            this.txthorafin.Name = "txthorafin";
            // 
            // txtptitulo
            // 
            this.txtptitulo.DataField = "ptitulo";
            this.txtptitulo.Height = 0.2F;
            this.txtptitulo.Left = 1.2F;
            this.txtptitulo.Top = 0F;
            this.txtptitulo.Width = 2.0F;
            this.txtptitulo.Name = "txtptitulo";
            // 
            // txttitulo
            // 
            this.txttitulo.DataField = "titulo";
            this.txttitulo.Height = 0.2F;
            this.txttitulo.Left = 3.2F;
            this.txttitulo.Top = 0F;
            this.txttitulo.Width = 2.4F;
            this.txttitulo.Name = "txttitulo";
            // 
            // txtmotivo
            // 
            this.txtmotivo.DataField = "motivo";
            this.txtmotivo.Height = 0.2F;
            this.txtmotivo.Left = 5.6F;
            this.txtmotivo.Top = 0F;
            this.txtmotivo.Width = 1.2F;
            this.txtmotivo.Name = "txtmotivo";
            // 
            // txthoras
            // 
            this.txthoras.DataField = "horas";
            this.txthoras.OutputFormat = "0.00";
            this.txthoras.Height = 0.2F;
            this.txthoras.Left = 6.8F;
            this.txthoras.Top = 0F;
            this.txthoras.Width = 0.6F;
            this.txthoras.Name = "txthoras";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label8,
            this.txtTotalDia});
            this.groupFooter1.Height = 0.3F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // label8
            // 
            this.label8.Height = 0.2F;
            this.label8.Left = 5.6F;
            this.label8.Style = "font-weight: bold";
            this.label8.Text = "Total del dia:";
            this.label8.Top = 0F;
            this.label8.Width = 1.2F;
            this.label8.Name = "label8";
            // 
            // txtTotalDia
            // 
            this.txtTotalDia.DataField = "horas";
            this.txtTotalDia.OutputFormat = "0.00";
            this.txtTotalDia.Height = 0.2F;
            this.txtTotalDia.Left = 6.8F;
            this.txtTotalDia.Style = "font-weight: bold";
            this.txtTotalDia.SummaryGroup = "grpDia";
            this.txtTotalDia.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtTotalDia.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtTotalDia.Top = 0F;
            this.txtTotalDia.Width = 0.6F;
            this.txtTotalDia.Name = "txtTotalDia";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label9,
            this.txtTotalSemana});
            this.groupFooter2.Height = 0.35F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // label9
            // 
            this.label9.Height = 0.2F;
            this.label9.Left = 5.1F;
            this.label9.Style = "font-size: 12pt; font-weight: bold";
            this.label9.Text = "Total de la semana:";
            this.label9.Top = 0.05F;
            this.label9.Width = 1.7F;
            this.label9.Name = "label9";
            // 
            // txtTotalSemana
            // 
            this.txtTotalSemana.DataField = "horas";
            this.txtTotalSemana.OutputFormat = "0.00";
            this.txtTotalSemana.Height = 0.2F;
            this.txtTotalSemana.Left = 6.8F;
            this.txtTotalSemana.Style = "font-size: 12pt; font-weight: bold";
            this.txtTotalSemana.SummaryGroup = "grpTotal";
            this.txtTotalSemana.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.txtTotalSemana.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.txtTotalSemana.Top = 0.05F;
            this.txtTotalSemana.Width = 0.6F;
            this.txtTotalSemana.Name = "txtTotalSemana";
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptPreciso
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.grpTotal);
            this.Sections.Add(this.grpDia);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.pageFooter);
            this.ReportStart += new System.EventHandler(this.rptPreciso_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthorainicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthorafin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtptitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmotivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txthoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSemana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
