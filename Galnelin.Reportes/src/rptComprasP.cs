/*
 * Prints a pro forma purchase report for one document, supplier and branch with ActiveReports.
 * Either constructor gets a PostgreSQL connection, loads the branch record and its exchange-rate
 * object, and writes the QR text. When the report runs, ReportStart fills a DataSet from a
 * database function and binds its first table, so the designer fields show columns by DataField
 * name. ReportEnd hands the connection back only when it came from the pool. The designer method
 * builds five sections and must run before anything else touches the controls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using Devart.Data.PostgreSql;
using Galnelin.Core;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Summary description for rptComprasP.
    /// </summary>
    public class rptComprasP : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// These three values are only stored by the constructors; ReportStart sends them to the
        /// query as parameters.
        /// </summary>
        string sSucursal;
        string sNumeroDocumento;
        string sCodigoProveedor;
        /// <summary>
        /// One connection is shared by the branch record, the exchange-rate object, the report
        /// query and the print-time lookup, so it must stay open until ReportEnd.
        /// </summary>
        PgSqlConnection pscConnection;
        bool usaPool;
        ConnectionPool cpPool;
        DateTime dtInicio;
        DateTime dtFinal;
        DataSet dsData;
        Galnelin.Core.Sucursal soSucursal;
        private TextBox textBox1;
        private Label label1;
        private CheckBox checkBox1;
        private Label label2;
        /// <summary>
        /// A QR code built in InitializeComponent with UTF-8 encoding (code page 65001). The
        /// constructors call InitializeComponent before setting its text, since before that the
        /// field is null.
        /// </summary>
        private Barcode barcode1;
        private TextBox textBox13;
        private TextBox textBox21;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Built in the constructor; ReportStart reads its TasaBaseLocal for the query.
        /// </summary>
        private MonedaCambio mcCambio;

        /// <summary>
        /// Builds the report on a connection supplied by the caller. It opens that connection here,
        /// and ReportEnd never closes it, so closing it stays with the caller.
        /// </summary>
        public rptComprasP(
            PgSqlConnection pConn,
            string pNumeroDocumento,
            string pCodigoProveedor,
            string pSucursal)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            pscConnection = pConn;
            pscConnection.Open();
            usaPool = false;

            sSucursal = pSucursal;
            sNumeroDocumento = pNumeroDocumento;
            sCodigoProveedor = pCodigoProveedor;

            soSucursal = new Galnelin.Core.Sucursal(pscConnection);

            // The branch record must be loaded before MonedaCambio is built from it. ReportStart
            // later reads its Descripcion for the header.
            soSucursal.RecuperarRegistro(sSucursal);

            mcCambio = new MonedaCambio(pscConnection, soSucursal);

            // The QR text is "COM$$", the trimmed document number, "%", then the trimmed supplier
            // code. For example, " A12 " and "P01" give "COM$$A12%P01". Null arguments throw here.
            barcode1.Text = "COM$$" + pNumeroDocumento.Trim() + "%" + pCodigoProveedor.Trim();
        }

        /// <summary>
        /// Builds the report on a connection taken from the pool for this connection string.
        /// ReportEnd gives that connection back.
        /// </summary>
        public rptComprasP(
            string sConnectionstring,
            string pNumeroDocumento,
            string pCodigoProveedor,
            string pSucursal)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cpPool = ConnectionPool.InstanceOf(sConnectionstring);
            pscConnection = cpPool.Open();
            // This flag is the only thing that makes ReportEnd return the connection to cpPool.
            usaPool = true;

            sSucursal = pSucursal;
            sNumeroDocumento = pNumeroDocumento;
            sCodigoProveedor = pCodigoProveedor;

            soSucursal = new Galnelin.Core.Sucursal(pscConnection);

            soSucursal.RecuperarRegistro(sSucursal);

            mcCambio = new MonedaCambio(pscConnection, soSucursal);

            // In this constructor the separator between document number and supplier code is "%".
            // For example, "A12" and "P01" give "COM$$A12%P01".
            barcode1.Text = "COM$$" + pNumeroDocumento.Trim() + "%" + pCodigoProveedor.Trim();
        }

        /// <summary>
        /// Runs before any section is formatted. It loads the rows and sets the data source, so the
        /// fields bound by DataField name resolve against these columns.
        /// </summary>
        private void rptComprasP_ReportStart(object sender, EventArgs eArgs)
        {
            // Each returned row also gets a tienefoto column, computed per codigoproducto, which
            // the T/F checkbox in the detail row is bound to.
            PgSqlDataAdapter psdAdapter = new PgSqlDataAdapter(
    @"SELECT *,
             public.sp_devuelve_si_producto_tiene_foto ( codigoproducto ) as tienefoto
      FROM public.rpt_compras_p_v2(:numerodocumento, :codigoproveedor, :sucursal, :cambio);",
                pscConnection);

            // Named parameters are bound by name to the placeholders in the SQL text, so the names
            // must match them exactly.
            psdAdapter.SelectCommand.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = sNumeroDocumento;
            // The query gets the untrimmed arguments, unlike the QR text. These two go in as Char,
            // the document number as VarChar.
            psdAdapter.SelectCommand.Parameters.Add("codigoproveedor", PgSqlType.Char).Value = sCodigoProveedor;
            psdAdapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.Char).Value = sSucursal;
            // The branch's local base rate is passed as the cambio argument of the function.
            psdAdapter.SelectCommand.Parameters.Add("cambio", PgSqlType.Numeric).Value = mcCambio.TasaBaseLocal;

            // A new DataSet is built on each run. Keeping it in a field keeps the bound table
            // referenced while the report formats.
            dsData = new DataSet();
            psdAdapter.Fill(dsData);
            // Only the first result table is bound, and the summary boxes total its "total" and
            // "cantidad" columns.
            this.DataSource = dsData.Tables[0];
            // The header shows the branch code, a space, then its description, so "01" and
            // "CENTRAL" show as "01 CENTRAL".
            this.txtSucursal.Value = sSucursal + " " + soSucursal.Descripcion;
            // The print time is read through the report's connection.
            this.txtFechaImpresion.Value = Galnelin.Core.Tools.Now(pscConnection);
        }

        private void PageFooter_Format(object sender, System.EventArgs eArgs)
        {
        }

        /// <summary>
        /// Runs once after the report finishes.
        /// </summary>
        private void rptComprasP_ReportEnd(object sender, EventArgs eArgs)
        {
            if (usaPool)
            {
                // Only a pooled connection is released here. Clearing the field stops it from
                // being used after it has been returned.
                cpPool.Close(pscConnection);
                pscConnection = null;
            }
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Each row of the bound table prints one detail band with fifteen controls.
        /// </summary>
        private Detail Detail;
        private TextBox TextBox9;
        private TextBox TextBox10;
        private TextBox TextBox11;
        private TextBox TextBox12;
        private TextBox TextBox14;
        private TextBox TextBox15;
        /// <summary>
        /// These three boxes show the columns costoviejo, diferencia and porcentaje. Each box's
        /// DataField, not its name, decides which column it prints.
        /// </summary>
        private TextBox costo_lista1;
        private TextBox costoviejo1;
        private TextBox diferencia1;
        private TextBox TextBox19;
        private TextBox TextBox20;
        private PageFooter PageFooter;
        /// <summary>
        /// In the page footer, this box counts pages with a running summary, so it shows the
        /// current page number. TextBox17 has no running summary, so it shows the total page count,
        /// giving "PAGINA n DE m".
        /// </summary>
        private TextBox TextBox16;
        private Label Label13;
        private Label Label30;
        private TextBox TextBox17;
        private TextBox txtFechaImpresion;
        private ReportHeader ReportHeader;
        private Label Label14;
        private TextBox txtSucursal;
        private Label Label17;
        private Label Label18;
        private Label Label19;
        private Label Label20;
        private Label Label21;
        private TextBox TextBox2;
        private TextBox TextBox3;
        private TextBox TextBox4;
        private TextBox TextBox5;
        private TextBox TextBox6;
        private TextBox TextBox7;
        private Label Label22;
        private TextBox TextBox8;
        private Label Label15;
        private PageHeader PageHeader;
        private Label Label23;
        private Label Label24;
        private Label Label25;
        private Label Label26;
        private Label Label28;
        private Label Label29;
        private Label Label32;
        private Label Label33;
        private Label Label34;
        private Label Label35;
        private Label Label36;
        private ReportFooter ReportFooter;
        private Label Label31;
        /// <summary>
        /// Grand totals in the report footer, summed over every detail row and printed once after
        /// the last row.
        /// </summary>
        private TextBox TextBox18;
        private TextBox cantidad1;

        /// <summary>
        /// Creates every control and places it in its section. The sections are added in order:
        /// report header, page header, detail, page footer, report footer. The closing lines
        /// subscribe ReportStart and ReportEnd, and those handlers run only because of these
        /// subscriptions. The page is landscape on 8.5 by 11 inch paper, so it is 11 inches wide.
        /// With 0.2 inch margins on each side, 10.6 inches are left, and the 9.875 inch print width
        /// fits inside that.
        /// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptComprasP));
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.TextBox9 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox10 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox11 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox12 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox14 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox15 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.costo_lista1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.costoviejo1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.diferencia1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox19 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox20 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.checkBox1 = new GrapeCity.ActiveReports.SectionReportModel.CheckBox();
            this.ReportHeader = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.Label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtSucursal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label18 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label19 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label20 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label21 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TextBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TextBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Label22 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TextBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.barcode1 = new GrapeCity.ActiveReports.SectionReportModel.Barcode();
            this.ReportFooter = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.Label31 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TextBox18 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.cantidad1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.PageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.Label23 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label24 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label25 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label26 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label28 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label29 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label32 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label33 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label34 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label35 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label36 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.PageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.TextBox16 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Label30 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TextBox17 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtFechaImpresion = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox13 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox21 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costo_lista1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costoviejo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diferencia1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cantidad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.TextBox9,
            this.TextBox10,
            this.TextBox11,
            this.TextBox12,
            this.TextBox14,
            this.TextBox15,
            this.costo_lista1,
            this.costoviejo1,
            this.diferencia1,
            this.TextBox19,
            this.TextBox20,
            this.textBox1,
            this.checkBox1,
            this.textBox13,
            this.textBox21});
            this.Detail.Height = 0.1979167F;
            this.Detail.Name = "Detail";
            // 
            // TextBox9
            // 
            this.TextBox9.DataField = "oem";
            this.TextBox9.Height = 0.1875F;
            this.TextBox9.Left = 0.01F;
            this.TextBox9.Name = "TextBox9";
            this.TextBox9.Style = "font-family: Courier New; font-size: 7.5pt";
            this.TextBox9.Text = "CAN GROW";
            this.TextBox9.Top = 0F;
            this.TextBox9.Width = 0.7820001F;
            // 
            // TextBox10
            // 
            this.TextBox10.CanGrow = false;
            this.TextBox10.DataField = "codigoproducto";
            this.TextBox10.Height = 0.1875F;
            this.TextBox10.Left = 0.817F;
            this.TextBox10.Name = "TextBox10";
            this.TextBox10.Style = "font-family: Courier New; font-size: 7.7pt";
            this.TextBox10.Text = "99-999999-999999";
            this.TextBox10.Top = 0F;
            this.TextBox10.Width = 1.12F;
            // 
            // TextBox11
            // 
            this.TextBox11.CanGrow = false;
            this.TextBox11.DataField = "descripcion";
            this.TextBox11.Height = 0.1875F;
            this.TextBox11.Left = 1.962F;
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Style = "font-family: Courier New; font-size: 7.7pt";
            this.TextBox11.Text = "A1 CARDONE SELECT";
            this.TextBox11.Top = 0F;
            this.TextBox11.Width = 1.43F;
            // 
            // TextBox12
            // 
            this.TextBox12.CanGrow = false;
            this.TextBox12.DataField = "cantidad";
            this.TextBox12.Height = 0.1875F;
            this.TextBox12.Left = 3.411F;
            this.TextBox12.Name = "TextBox12";
            this.TextBox12.OutputFormat = resources.GetString("TextBox12.OutputFormat");
            this.TextBox12.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.TextBox12.Text = "9,999";
            this.TextBox12.Top = 0F;
            this.TextBox12.Width = 0.44F;
            // 
            // TextBox14
            // 
            this.TextBox14.CanGrow = false;
            this.TextBox14.DataField = "total";
            this.TextBox14.Height = 0.1875F;
            this.TextBox14.Left = 5.76F;
            this.TextBox14.Name = "TextBox14";
            this.TextBox14.OutputFormat = resources.GetString("TextBox14.OutputFormat");
            this.TextBox14.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.TextBox14.Text = "99,999.99";
            this.TextBox14.Top = 0F;
            this.TextBox14.Width = 0.65F;
            // 
            // TextBox15
            // 
            this.TextBox15.CanGrow = false;
            this.TextBox15.DataField = "costo_lista";
            this.TextBox15.Height = 0.1875F;
            this.TextBox15.Left = 7.156F;
            this.TextBox15.Name = "TextBox15";
            this.TextBox15.OutputFormat = resources.GetString("TextBox15.OutputFormat");
            this.TextBox15.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.TextBox15.Text = "99,999.99";
            this.TextBox15.Top = 0F;
            this.TextBox15.Width = 0.64F;
            // 
            // costo_lista1
            // 
            this.costo_lista1.CanGrow = false;
            this.costo_lista1.DataField = "costoviejo";
            this.costo_lista1.Height = 0.1875F;
            this.costo_lista1.Left = 7.812F;
            this.costo_lista1.Name = "costo_lista1";
            this.costo_lista1.OutputFormat = resources.GetString("costo_lista1.OutputFormat");
            this.costo_lista1.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.costo_lista1.Text = "99,999.99";
            this.costo_lista1.Top = 0F;
            this.costo_lista1.Width = 0.64F;
            // 
            // costoviejo1
            // 
            this.costoviejo1.CanGrow = false;
            this.costoviejo1.DataField = "diferencia";
            this.costoviejo1.Height = 0.1875F;
            this.costoviejo1.Left = 8.464001F;
            this.costoviejo1.Name = "costoviejo1";
            this.costoviejo1.OutputFormat = resources.GetString("costoviejo1.OutputFormat");
            this.costoviejo1.Style = "font-family: Courier New; font-size: 7.5pt; text-align: right";
            this.costoviejo1.Text = "9,999.99";
            this.costoviejo1.Top = 0F;
            this.costoviejo1.Width = 0.53F;
            // 
            // diferencia1
            // 
            this.diferencia1.CanGrow = false;
            this.diferencia1.DataField = "porcentaje";
            this.diferencia1.Height = 0.1875F;
            this.diferencia1.Left = 9.026F;
            this.diferencia1.Name = "diferencia1";
            this.diferencia1.OutputFormat = resources.GetString("diferencia1.OutputFormat");
            this.diferencia1.Style = "font-family: Courier New; font-size: 7.7pt; text-align: center";
            this.diferencia1.Text = "(99.9)";
            this.diferencia1.Top = 0F;
            this.diferencia1.Width = 0.45F;
            // 
            // TextBox19
            // 
            this.TextBox19.DataField = "preciounitario";
            this.TextBox19.Height = 0.1875F;
            this.TextBox19.Left = 5.125F;
            this.TextBox19.Name = "TextBox19";
            this.TextBox19.OutputFormat = resources.GetString("TextBox19.OutputFormat");
            this.TextBox19.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.TextBox19.Text = "99,999.99";
            this.TextBox19.Top = 0F;
            this.TextBox19.Width = 0.61F;
            // 
            // TextBox20
            // 
            this.TextBox20.DataField = "costocompra";
            this.TextBox20.Height = 0.1875F;
            this.TextBox20.Left = 6.432F;
            this.TextBox20.Name = "TextBox20";
            this.TextBox20.OutputFormat = resources.GetString("TextBox20.OutputFormat");
            this.TextBox20.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.TextBox20.Text = "999,999.99";
            this.TextBox20.Top = 0F;
            this.TextBox20.Width = 0.7F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "unidad_venta";
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 9.490001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.textBox1.Text = "9,999";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.385F;
            // 
            // checkBox1
            // 
            this.checkBox1.DataField = "tienefoto";
            this.checkBox1.Height = 0.1875F;
            this.checkBox1.Left = 4.875F;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Style = "";
            this.checkBox1.Text = "";
            this.checkBox1.Top = -9.313226E-10F;
            this.checkBox1.Width = 0.125F;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label14,
            this.txtSucursal,
            this.Label17,
            this.Label18,
            this.Label19,
            this.Label20,
            this.Label21,
            this.TextBox2,
            this.TextBox3,
            this.TextBox4,
            this.TextBox5,
            this.TextBox6,
            this.TextBox7,
            this.Label22,
            this.TextBox8,
            this.Label15,
            this.barcode1});
            this.ReportHeader.Height = 1.59375F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // Label14
            // 
            this.Label14.Height = 0.1875F;
            this.Label14.HyperLink = "";
            this.Label14.Left = 2.812F;
            this.Label14.Name = "Label14";
            this.Label14.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center";
            this.Label14.Text = "GALNELIN";
            this.Label14.Top = 0.06200001F;
            this.Label14.Width = 4.437F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.Height = 0.1875F;
            this.txtSucursal.Left = 2.812F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align:" +
    " top; white-space: inherit";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0.2495F;
            this.txtSucursal.Width = 4.437F;
            // 
            // Label17
            // 
            this.Label17.Height = 0.1875F;
            this.Label17.HyperLink = "";
            this.Label17.Left = 0.9375F;
            this.Label17.Name = "Label17";
            this.Label17.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label17.Text = "# DOC:";
            this.Label17.Top = 0.875F;
            this.Label17.Width = 0.9375F;
            // 
            // Label18
            // 
            this.Label18.Height = 0.1875F;
            this.Label18.HyperLink = "";
            this.Label18.Left = 5F;
            this.Label18.Name = "Label18";
            this.Label18.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label18.Text = "FECHA:";
            this.Label18.Top = 0.875F;
            this.Label18.Width = 0.8125F;
            // 
            // Label19
            // 
            this.Label19.Height = 0.1875F;
            this.Label19.HyperLink = "";
            this.Label19.Left = 5F;
            this.Label19.Name = "Label19";
            this.Label19.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label19.Text = "TIPO:";
            this.Label19.Top = 1.125F;
            this.Label19.Width = 0.8125F;
            // 
            // Label20
            // 
            this.Label20.Height = 0.1875F;
            this.Label20.HyperLink = "";
            this.Label20.Left = 5F;
            this.Label20.Name = "Label20";
            this.Label20.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label20.Text = "MONEDA:";
            this.Label20.Top = 1.375F;
            this.Label20.Width = 0.8125F;
            // 
            // Label21
            // 
            this.Label21.Height = 0.1875F;
            this.Label21.HyperLink = "";
            this.Label21.Left = 0.9375F;
            this.Label21.Name = "Label21";
            this.Label21.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label21.Text = "PROVEEDOR:";
            this.Label21.Top = 1.125F;
            this.Label21.Width = 0.9375F;
            // 
            // TextBox2
            // 
            this.TextBox2.CanGrow = false;
            this.TextBox2.DataField = "numerodocumento";
            this.TextBox2.Height = 0.1875F;
            this.TextBox2.Left = 1.9375F;
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox2.Text = "TextBox2";
            this.TextBox2.Top = 0.875F;
            this.TextBox2.Width = 2.9375F;
            // 
            // TextBox3
            // 
            this.TextBox3.CanGrow = false;
            this.TextBox3.DataField = "codigoproveedor";
            this.TextBox3.Height = 0.1875F;
            this.TextBox3.Left = 1.9375F;
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox3.Text = "TextBox3";
            this.TextBox3.Top = 1.125F;
            this.TextBox3.Width = 0.5625F;
            // 
            // TextBox4
            // 
            this.TextBox4.CanGrow = false;
            this.TextBox4.DataField = "fecha";
            this.TextBox4.Height = 0.1875F;
            this.TextBox4.Left = 5.875F;
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.OutputFormat = resources.GetString("TextBox4.OutputFormat");
            this.TextBox4.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox4.Text = "TextBox4";
            this.TextBox4.Top = 0.875F;
            this.TextBox4.Width = 2.875F;
            // 
            // TextBox5
            // 
            this.TextBox5.CanGrow = false;
            this.TextBox5.DataField = "nombreproveedor";
            this.TextBox5.Height = 0.1875F;
            this.TextBox5.Left = 2.5625F;
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox5.Text = "TextBox5";
            this.TextBox5.Top = 1.125F;
            this.TextBox5.Width = 2.3125F;
            // 
            // TextBox6
            // 
            this.TextBox6.CanGrow = false;
            this.TextBox6.DataField = "tipocompra_d";
            this.TextBox6.Height = 0.1875F;
            this.TextBox6.Left = 5.875F;
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox6.Text = "TextBox6";
            this.TextBox6.Top = 1.125F;
            this.TextBox6.Width = 1F;
            // 
            // TextBox7
            // 
            this.TextBox7.CanGrow = false;
            this.TextBox7.DataField = "diasplazo";
            this.TextBox7.Height = 0.1875F;
            this.TextBox7.Left = 6.9375F;
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox7.Text = "TextBox7";
            this.TextBox7.Top = 1.125F;
            this.TextBox7.Width = 0.6875F;
            // 
            // Label22
            // 
            this.Label22.Height = 0.1875F;
            this.Label22.HyperLink = "";
            this.Label22.Left = 7.6875F;
            this.Label22.Name = "Label22";
            this.Label22.Style = "font-family: Courier New; ddo-char-set: 1";
            this.Label22.Text = "DIAS";
            this.Label22.Top = 1.125F;
            this.Label22.Width = 0.4375F;
            // 
            // TextBox8
            // 
            this.TextBox8.CanGrow = false;
            this.TextBox8.DataField = "moneda";
            this.TextBox8.Height = 0.1875F;
            this.TextBox8.Left = 5.875F;
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Style = "font-family: Courier New; font-size: 9.75pt";
            this.TextBox8.Text = "TextBox8";
            this.TextBox8.Top = 1.375F;
            this.TextBox8.Width = 2.875F;
            // 
            // Label15
            // 
            this.Label15.Height = 0.1875F;
            this.Label15.HyperLink = "";
            this.Label15.Left = 2.812F;
            this.Label15.Name = "Label15";
            this.Label15.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center";
            this.Label15.Text = "COMPRA PRO FORMA";
            this.Label15.Top = 0.437F;
            this.Label15.Width = 4.437F;
            // 
            // barcode1
            // 
            this.barcode1.Font = new System.Drawing.Font("Courier New", 8F);
            this.barcode1.Height = 0.312F;
            this.barcode1.Left = 7.687F;
            this.barcode1.Name = "barcode1";
            this.barcode1.QuietZoneBottom = 0F;
            this.barcode1.QuietZoneLeft = 0F;
            this.barcode1.QuietZoneRight = 0F;
            this.barcode1.QuietZoneTop = 0F;
            this.barcode1.Style = GrapeCity.ActiveReports.SectionReportModel.BarCodeStyle.QRCode;
            this.barcode1.Text = "barcode1";
            this.barcode1.Top = 0.125F;
            this.barcode1.Width = 1.875F;
            this.barcode1.QRCode.Encoding = System.Text.Encoding.GetEncoding(65001);
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label31,
            this.TextBox18,
            this.cantidad1});
            this.ReportFooter.Height = 0.2388889F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // Label31
            // 
            this.Label31.Height = 0.1875F;
            this.Label31.HyperLink = "";
            this.Label31.Left = 2.796875F;
            this.Label31.Name = "Label31";
            this.Label31.Style = "font-family: Courier New; font-size: 11.25pt; text-align: right; ddo-char-set: 0" +
    "";
            this.Label31.Text = "TOTAL COMPRADO:";
            this.Label31.Top = 0.02569444F;
            this.Label31.Width = 1.5F;
            // 
            // TextBox18
            // 
            this.TextBox18.CanGrow = false;
            this.TextBox18.DataField = "total";
            this.TextBox18.Height = 0.1875F;
            this.TextBox18.Left = 5.359375F;
            this.TextBox18.Name = "TextBox18";
            this.TextBox18.OutputFormat = resources.GetString("TextBox18.OutputFormat");
            this.TextBox18.Style = "font-family: Courier New; font-size: 11.25pt; text-align: right";
            this.TextBox18.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.TextBox18.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.TextBox18.Text = "99,999,999.99";
            this.TextBox18.Top = 0.02569444F;
            this.TextBox18.Width = 1.5625F;
            // 
            // cantidad1
            // 
            this.cantidad1.CanGrow = false;
            this.cantidad1.DataField = "cantidad";
            this.cantidad1.Height = 0.1875F;
            this.cantidad1.Left = 4.369792F;
            this.cantidad1.Name = "cantidad1";
            this.cantidad1.OutputFormat = resources.GetString("cantidad1.OutputFormat");
            this.cantidad1.Style = "font-family: Courier New; font-size: 11.25pt; text-align: right";
            this.cantidad1.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.cantidad1.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.GrandTotal;
            this.cantidad1.Text = "9,999";
            this.cantidad1.Top = 0.02569444F;
            this.cantidad1.Width = 0.9375F;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Label23,
            this.Label24,
            this.Label25,
            this.Label26,
            this.Label28,
            this.Label29,
            this.Label32,
            this.Label33,
            this.Label34,
            this.Label35,
            this.Label36,
            this.label1,
            this.label2,
            this.label3,
            this.label4});
            this.PageHeader.Height = 0.3229167F;
            this.PageHeader.Name = "PageHeader";
            // 
            // Label23
            // 
            this.Label23.Height = 0.1875F;
            this.Label23.HyperLink = "";
            this.Label23.Left = 0F;
            this.Label23.Name = "Label23";
            this.Label23.Style = "font-family: Courier New; font-size: 9.75pt; ddo-char-set: 1";
            this.Label23.Text = "OEM";
            this.Label23.Top = 0F;
            this.Label23.Width = 0.7920001F;
            // 
            // Label24
            // 
            this.Label24.Height = 0.3125F;
            this.Label24.HyperLink = "";
            this.Label24.Left = 0.817F;
            this.Label24.Name = "Label24";
            this.Label24.Style = "font-family: Courier New; font-size: 9.75pt; ddo-char-set: 1";
            this.Label24.Text = "CODIGO PRODUCTO";
            this.Label24.Top = 0F;
            this.Label24.Width = 1.12F;
            // 
            // Label25
            // 
            this.Label25.Height = 0.1875F;
            this.Label25.HyperLink = "";
            this.Label25.Left = 1.962F;
            this.Label25.Name = "Label25";
            this.Label25.Style = "font-family: Courier New; font-size: 9.75pt; ddo-char-set: 1";
            this.Label25.Text = "MARCA";
            this.Label25.Top = 0F;
            this.Label25.Width = 1.427F;
            // 
            // Label26
            // 
            this.Label26.Height = 0.3125F;
            this.Label26.HyperLink = "";
            this.Label26.Left = 3.411F;
            this.Label26.Name = "Label26";
            this.Label26.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 1";
            this.Label26.Text = "CANT.";
            this.Label26.Top = 0F;
            this.Label26.Width = 0.44F;
            // 
            // Label28
            // 
            this.Label28.Height = 0.1875F;
            this.Label28.HyperLink = "";
            this.Label28.Left = 5.76F;
            this.Label28.Name = "Label28";
            this.Label28.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; ddo-char-set: 1" +
    "";
            this.Label28.Text = "TOTAL";
            this.Label28.Top = 0F;
            this.Label28.Width = 0.65F;
            // 
            // Label29
            // 
            this.Label29.Height = 0.3125F;
            this.Label29.HyperLink = "";
            this.Label29.Left = 7.156F;
            this.Label29.Name = "Label29";
            this.Label29.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 1";
            this.Label29.Text = "COSTO NUEVO";
            this.Label29.Top = 0F;
            this.Label29.Width = 0.64F;
            // 
            // Label32
            // 
            this.Label32.Height = 0.3125F;
            this.Label32.HyperLink = "";
            this.Label32.Left = 7.812F;
            this.Label32.Name = "Label32";
            this.Label32.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 1";
            this.Label32.Text = "COSTO VIEJO";
            this.Label32.Top = 0F;
            this.Label32.Width = 0.64F;
            // 
            // Label33
            // 
            this.Label33.Height = 0.3125F;
            this.Label33.HyperLink = "";
            this.Label33.Left = 8.464001F;
            this.Label33.Name = "Label33";
            this.Label33.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 1";
            this.Label33.Text = "DIF.";
            this.Label33.Top = 0F;
            this.Label33.Width = 0.53F;
            // 
            // Label34
            // 
            this.Label34.Height = 0.3125F;
            this.Label34.HyperLink = "";
            this.Label34.Left = 9.026F;
            this.Label34.Name = "Label34";
            this.Label34.Style = "font-family: Courier New; font-size: 9.75pt; font-weight: bold; text-align: cent" +
    "er; ddo-char-set: 1";
            this.Label34.Text = "%";
            this.Label34.Top = 0F;
            this.Label34.Width = 0.45F;
            // 
            // Label35
            // 
            this.Label35.Height = 0.3125F;
            this.Label35.HyperLink = "";
            this.Label35.Left = 5.125F;
            this.Label35.Name = "Label35";
            this.Label35.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center";
            this.Label35.Text = "P/U";
            this.Label35.Top = 0F;
            this.Label35.Width = 0.61F;
            // 
            // Label36
            // 
            this.Label36.Height = 0.3125F;
            this.Label36.HyperLink = "";
            this.Label36.Left = 6.432F;
            this.Label36.Name = "Label36";
            this.Label36.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right";
            this.Label36.Text = "COSTO COMPRA";
            this.Label36.Top = 0F;
            this.Label36.Width = 0.7F;
            // 
            // label1
            // 
            this.label1.Height = 0.3125F;
            this.label1.HyperLink = "";
            this.label1.Left = 9.490001F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; ddo-char-set: 1";
            this.label1.Text = "EMP";
            this.label1.Top = 0F;
            this.label1.Width = 0.385F;
            // 
            // label2
            // 
            this.label2.Height = 0.3125F;
            this.label2.HyperLink = "";
            this.label2.Left = 4.788F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; ddo-char-set: 1" +
    "";
            this.label2.Text = "T/F";
            this.label2.Top = 0F;
            this.label2.Width = 0.3F;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.TextBox16,
            this.Label13,
            this.Label30,
            this.TextBox17,
            this.txtFechaImpresion});
            this.PageFooter.Height = 0.21875F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
            // 
            // TextBox16
            // 
            this.TextBox16.Height = 0.1875F;
            this.TextBox16.Left = 6.5625F;
            this.TextBox16.Name = "TextBox16";
            this.TextBox16.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right";
            this.TextBox16.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.TextBox16.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.TextBox16.Text = "TextBox16";
            this.TextBox16.Top = 0F;
            this.TextBox16.Width = 0.4375F;
            // 
            // Label13
            // 
            this.Label13.Height = 0.1875F;
            this.Label13.HyperLink = "";
            this.Label13.Left = 5.9375F;
            this.Label13.Name = "Label13";
            this.Label13.Style = "font-family: Courier New; font-size: 9.75pt";
            this.Label13.Text = "PAGINA ";
            this.Label13.Top = 0F;
            this.Label13.Width = 0.5625F;
            // 
            // Label30
            // 
            this.Label30.Height = 0.1875F;
            this.Label30.HyperLink = "";
            this.Label30.Left = 7.0625F;
            this.Label30.Name = "Label30";
            this.Label30.Style = "font-family: Courier New; font-size: 9.75pt";
            this.Label30.Text = "DE ";
            this.Label30.Top = 0F;
            this.Label30.Width = 0.25F;
            // 
            // TextBox17
            // 
            this.TextBox17.Height = 0.1875F;
            this.TextBox17.Left = 7.375F;
            this.TextBox17.Name = "TextBox17";
            this.TextBox17.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right";
            this.TextBox17.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.TextBox17.Text = "TextBox17";
            this.TextBox17.Top = 0F;
            this.TextBox17.Width = 0.4375F;
            // 
            // txtFechaImpresion
            // 
            this.txtFechaImpresion.Height = 0.1875F;
            this.txtFechaImpresion.Left = 0.0625F;
            this.txtFechaImpresion.Name = "txtFechaImpresion";
            this.txtFechaImpresion.OutputFormat = resources.GetString("txtFechaImpresion.OutputFormat");
            this.txtFechaImpresion.Style = "font-family: Courier New; font-size: 9.75pt";
            this.txtFechaImpresion.Text = null;
            this.txtFechaImpresion.Top = 0F;
            this.txtFechaImpresion.Width = 2.916667F;
            // 
            // label3
            // 
            this.label3.Height = 0.3125F;
            this.label3.HyperLink = "";
            this.label3.Left = 3.882F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 1";
            this.label3.Text = "CANT.ACUM.";
            this.label3.Top = 0F;
            this.label3.Width = 0.45F;
            // 
            // label4
            // 
            this.label4.Height = 0.3125F;
            this.label4.HyperLink = "";
            this.label4.Left = 4.367F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Courier New; font-size: 9.75pt; font-weight: bold; text-align: cent" +
    "er; ddo-char-set: 1";
            this.label4.Text = "%";
            this.label4.Top = 0F;
            this.label4.Width = 0.41F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = "cantidad_acumulada";
            this.textBox13.Height = 0.1875F;
            this.textBox13.Left = 3.882F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Courier New; font-size: 7.7pt; text-align: right";
            this.textBox13.Text = "99,999";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.43F;
            // 
            // textBox21
            // 
            this.textBox21.CanGrow = false;
            this.textBox21.DataField = "porcentaje_total";
            this.textBox21.Height = 0.1875F;
            this.textBox21.Left = 4.367F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Courier New; font-size: 7.5pt; text-align: center";
            this.textBox21.Text = "999.99";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.41F;
            // 
            // rptComprasP
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.2F;
            this.PageSettings.Margins.Left = 0.2F;
            this.PageSettings.Margins.Right = 0.2F;
            this.PageSettings.Margins.Top = 0.2F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.875168F;
            this.Sections.Add(this.ReportHeader);
            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.PageFooter);
            this.Sections.Add(this.ReportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bol" +
            "d; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight" +
            ": bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bol" +
            "d; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptComprasP_ReportStart);
            this.ReportEnd += new System.EventHandler(this.rptComprasP_ReportEnd);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costo_lista1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costoviejo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diferencia1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cantidad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
