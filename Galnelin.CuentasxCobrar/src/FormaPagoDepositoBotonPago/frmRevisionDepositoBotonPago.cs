/*
 * Loads one deposit for review and lets the user validate or reject it. ConstruirControl must run
 * first: it stores the PostgreSQL connection, employee code and deposit id that every later query
 * uses, then fills the bank account lookup and the header fields. The deposit image is downloaded
 * from base_url plus filename. Validating sends the edited reference, account, amount and date to
 * a database function; rejecting needs an observation. Both set DialogResult.OK, raise
 * OnTeclaAutorizarPresionada and close. A replacement image, from the clipboard or from the first
 * image of a PDF, is uploaded to S3 under a derived "_2" name, shown again, and its name saved to
 * the database.
 */
using Core.Clases.CajaDialogo;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Pdf2Image;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Galnelin.Core.AmazonS3;
using Devart.Data.PostgreSql;
using DevExpress.XtraEditors.Controls;
using Galnelin.CuentasxCobrar.Properties;
using System.Linq;
using DevExpress.XtraBars.Docking;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    public partial class frmRevisionDepositoBotonPago : Form
    {
        #region Variables Privadas
        /// <summary>
        /// Connection shared by every query in the form; it is set through ConstruirControl or
        /// Pro_pgsConnection.
        /// </summary>
        private PgSqlConnection pgsConnection;
        #endregion

        #region Variable Publicas
        public PgSqlConnection Pro_pgsConnection
        {
            get { return pgsConnection; }
            set { pgsConnection = value; }
        }

        public string Pro_CodigoEmpleado { get; set; }
        public int Pro_id_deposito { get; set; }
        public Bitmap Pro_image { get; set; }
        public string Pro_baseURL { get; set; }
        public string Pro_filename { get; set; }
        /// <summary>
        /// Stays null until a pasted or attached image replaces the original;
        /// btnImprimirDeposito_Click uses it ahead of Pro_filename when it is set.
        /// </summary>
        public string Pro_filename_nuevo { get; set; }

        #endregion

        #region Delegates Eventos
        /// <summary>
        /// Raised with a synthetic Enter key after a successful validation or a successful
        /// rejection, so subscribers get the same event for both outcomes.
        /// </summary>
        public event KeyEventHandler OnTeclaAutorizarPresionada;

        #endregion
        public frmRevisionDepositoBotonPago()
        {
            InitializeComponent();
            txtReferencia.Focus();
        }

        public void ConstruirControl(PgSqlConnection p_pgsConnection, string p_codigoempleado,int p_id_deposito)
        {
            pgsConnection = p_pgsConnection;
            Pro_CodigoEmpleado = p_codigoempleado;
            Pro_id_deposito = p_id_deposito;
            // Banks are loaded before the header so the lookup already has rows when
            // CargarDatosEncabezado sets its account id.
            CargarBancos();
            CargarDatosEncabezado();
            txtReferencia.Focus();
            
        }

        private void cargarFotosAndDocumentosReferencias()
        {
            
        }
        #region Carga Datos

        private void CargarBancos()
        {

            PgSqlCommand pgSqlCommand = new PgSqlCommand("select * from public.ft_proc_devulve_bancos_asociados_galnelin();", Pro_pgsConnection);

            try
            {
                // Clearing first keeps repeated loads from adding the same banks again.
                dsFormaPagoDepositos.bancos.Clear();
                new PgSqlDataAdapter(pgSqlCommand).Fill(dsFormaPagoDepositos.bancos);

            }
            catch (Exception ex)
            {
                // On failure the lookup stays empty, and validation then stops at the account
                // check.
                CajaDialogo.Error("Error al intentar cargar los bancos, Error: ", ex);
            }
        }

        private void CargarDatosEncabezado()
        {

            PgSqlCommand pgSqlCommand = new PgSqlCommand("select * from api_facturacion.ft_proc_obtener_deposito_para_validar(:p_id_deposito);", Pro_pgsConnection);

            pgSqlCommand.Parameters.Add("p_id_deposito", PgSqlType.VarChar).Value = Pro_id_deposito;

            try
            {
                // Only the first row returned is used; if there is none, every field keeps its
                // designer default.
                using (var datos = pgSqlCommand.ExecuteReader())
                {
                    if (datos.Read())
                    {
                        txtReferencia.Text = datos.GetString("numero_referencia");

                        int? id_numero_cuenta = datos.GetInt32("id_numero_cuenta");

                        // The id is set as text; the lookup matches it against the
                        // id_numero_cuenta values of the bank rows.
                        cmbNumeroCuenta.EditValue = id_numero_cuenta.ToString();

                        decimal monto_resultado = Convert.ToDecimal(datos.GetDecimal("monto"));

                        txtMonto.Text = monto_resultado.ToString();

                        var fecha_deposito = datos.GetDateTime("fecha_deposito").ToString();

                        // A default DateTime (1 January, year 1) means no date, so the calendar is
                        // left empty and validating will ask for a date.
                        if (fecha_deposito != DateTime.MinValue.ToString())
                        {
                            calFecha.EditValue = fecha_deposito;                    
                        }
                        

                        txtObervaciones.Text = datos.GetString("observacion");

                        Pro_baseURL = datos.GetString("base_url");
                        Pro_filename = datos.GetString("filename");

                        int? estado_referencia = datos.GetInt32("id_estado");

                        // Only states 1, 2 and 3 change the icon; any other value leaves picEstado
                        // as the designer created it.
                        switch(estado_referencia)
                        {
                            case 1:                           
                                picEstado.Image = null;
                                picEstado.Visible = false;
                                break;
                            case 2:
                                picEstado.Image = Resources.decision_comprobado1;                            
                                break;
                            case 3:
                                picEstado.Image = Resources.decision_cancelar1;
                                break;
                        }


                        WebClient wc = new WebClient();

                        // The two parts are joined with nothing added, so base_url must already
                        // end with the separator the filename needs.
                        string url_imagen = Pro_baseURL + Pro_filename;

                        var stream = new MemoryStream(wc.DownloadData(url_imagen));

                        // A failed download or an unreadable image reaches the catch below after
                        // the text fields are already filled, and the message shown is the generic
                        // load error.
                        picImagenDeposito.Image = Image.FromStream(stream);

                    }
                }

            }
            catch (Exception ex)
            {
                CajaDialogo.Error("Error al intentar cargar los datos de la factura, Error: ", ex);
            }

        }

        #endregion

        private void cmdAutorizar_Click(object sender, EventArgs e)
        {

            if (txtReferencia.Text == null || txtReferencia.Text == "")
            {
                CajaDialogo.Error("Falta número de referencia.");
                return;
            }

            // "0" is treated like no selection.
            if (cmbNumeroCuenta.EditValue == null || cmbNumeroCuenta.EditValue.ToString() == "0")
            {
                CajaDialogo.Error("Seleccione un número de cuenta.");
                return;
            }

            decimal monto_referencia_deposito;

            try
            {
                // Parses with the current culture, so the grouped text the numeric mask shows,
                // such as "1,234.50", is accepted; empty or non-numeric text throws and is
                // reported as an invalid amount.
                monto_referencia_deposito = Convert.ToDecimal(txtMonto.Text);
            }
            catch (Exception)
            {
                CajaDialogo.Error("Ingrese un monto valido.");
                return;
            }

            // Zero passes; only negative amounts are refused.
            if (monto_referencia_deposito < 0)
            {
                CajaDialogo.Error("El monto no puede ser negativo.");
                return;
            }

            if (calFecha.EditValue == null)
            {
                CajaDialogo.Error("Seleccione una fecha.");
                return;
            }

            // The date goes to the database as text, formatted however the edit value renders it,
            // whether it is the loaded string or a date the user picked.
            string formato_fecha = calFecha.EditValue.ToString();

            PgSqlCommand pgSqlCommand = new PgSqlCommand(@"select * from api_facturacion.ft_proc_validar_deposito(  :p_id_deposito,
                                                                                        :p_referencia,
                                                                                        :p_id_numero_cuenta,
                                                                                        :p_monto,
                                                                                        :p_fecha_deposito,
                                                                                        :p_codigoempleado)", Pro_pgsConnection);

            pgSqlCommand.Parameters.Add("p_id_deposito", PgSqlType.Int).Value = Pro_id_deposito;
            pgSqlCommand.Parameters.Add("p_referencia", PgSqlType.VarChar).Value = txtReferencia.Text;
            pgSqlCommand.Parameters.Add("p_id_numero_cuenta", PgSqlType.Int).Value = cmbNumeroCuenta.EditValue;
            pgSqlCommand.Parameters.Add("p_monto", PgSqlType.Numeric).Value = monto_referencia_deposito;
            pgSqlCommand.Parameters.Add("p_fecha_deposito", PgSqlType.VarChar).Value = formato_fecha;
            pgSqlCommand.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = Pro_CodigoEmpleado;

            try
            {
                // The returned value is ignored; success means only that no exception was thrown.
                pgSqlCommand.ExecuteScalar();

                CajaDialogo.Information("Referencias Actualizadas Correctamente");
                // DialogResult is set before the event and Close, so a caller using ShowDialog
                // gets OK.
                DialogResult = DialogResult.OK;
                OnTeclaAutorizarPresionada?.Invoke(this, new KeyEventArgs(Keys.Enter));

                Close();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        private void cmdRechazar_Click(object sender, EventArgs e)
        {
            // Only null or empty text is refused; an observation of spaces is accepted.
            if (txtObervaciones.Text == null || txtObervaciones.Text == "")
            {
                CajaDialogo.Error("Escriba una observación.");
                return;
            }

            PgSqlCommand pgSqlCommand = new PgSqlCommand(@"select * from api_facturacion.ft_proc_rechazar_deposito(  :p_id_deposito,
                                                                                        :p_observacion,
                                                                                        :p_codigoempleado)", Pro_pgsConnection);

            pgSqlCommand.Parameters.Add("p_id_deposito", PgSqlType.Int).Value = Pro_id_deposito;
            pgSqlCommand.Parameters.Add("p_observacion", PgSqlType.VarChar).Value = txtObervaciones.Text;
            pgSqlCommand.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = Pro_CodigoEmpleado;

            try
            {
                // As with validation, the function's result is ignored and any exception is shown
                // as its message.
                pgSqlCommand.ExecuteScalar();

                CajaDialogo.Information("Depósito rechazado exitosamente!");
                DialogResult = DialogResult.OK;
                OnTeclaAutorizarPresionada?.Invoke(this, new KeyEventArgs(Keys.Enter));

                Close();

            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        private void lblNumeroFactura_Click(object sender, EventArgs e)
        {

        }

        private void btnImprimirDeposito_Click(object sender, EventArgs e)
        {
            if (Pro_baseURL == null || Pro_baseURL == "")
            {
                CajaDialogo.Warning("El deposito no tiene imagen para imprimir");
                return;
            }

            // Prefers the replaced image's name; without a replacement it falls back to the name
            // loaded with the deposit.
            string ruta_imagen = Pro_baseURL + (Pro_filename_nuevo == null ? Pro_filename : Pro_filename_nuevo);
        }

        private void btnPegarImagen_Click(object sender, EventArgs e)
        {
          
            // Clipboard.GetImage returns null when the clipboard holds no image, and the method
            // then ends with no message.
            var clipboardImage = (Bitmap)Clipboard.GetImage();

            if (clipboardImage == null) return;


            // The new name is built from the loaded filename, so without a loaded base URL and
            // filename there is nothing to derive and the paste is ignored.
            if (Pro_baseURL == null || Pro_baseURL == "") return;

            if (Pro_filename == null || Pro_filename == "") return;

            if (CajaDialogo.Question("¿Desea cambiar la imagen del deposito?") != DialogResult.Yes)
                return;


            try
            {
                string[] arreglo_file_name_1 = Pro_filename.Split('.');

                // Takes the parts before and after the first dot, e.g. "dep123.jpg" becomes
                // "dep123_2.jpg", and "a.b.jpg" becomes "a_2.b". A name with no dot throws here, and
                // the catch below shows the message.
                Pro_filename_nuevo = arreglo_file_name_1[0] + "_2." + arreglo_file_name_1[1];

                subirImagen(clipboardImage, Pro_filename_nuevo);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

        }

        private void subirImagen(Bitmap clipboardImage, string filename)
        {
            // The S3 helper is built from the same database connection the form uses.
            awsS3 awsS3 = new awsS3(pgsConnection);

            string bucket_aws = "depositos_pago_facturas";

            // The image goes into a fixed bucket under the derived name; the original file is left
            // in place.
            awsS3.UploadFile(bucket_aws, clipboardImage, filename, false);

            WebClient wc = new WebClient();

            // Both callers set Pro_filename_nuevo to the same name they pass as filename before
            // calling, so this URL points at the file just uploaded.
            string url_imagen = Pro_baseURL + Pro_filename_nuevo;

            var stream = new MemoryStream(wc.DownloadData(url_imagen));

            picImagenDeposito.Image = Image.FromStream(stream);

            // The database is updated last, so a failed upload or download leaves the stored
            // filename on the original image.
            actualizarFilename(filename);
        }

        private void actualizarFilename(string filename)
        {
            // Stores the new name against the deposit so later loads of this deposit use the
            // replacement image.
            PgSqlCommand pgSqlCommand = new PgSqlCommand(@"select * from api_facturacion.ft_proc_actualizar_filename_deposito(:p_id_deposito,
                                                                                                 :p_filename_nuevo);", Pro_pgsConnection);

            pgSqlCommand.Parameters.Add("p_id_deposito", PgSqlType.VarChar).Value = Pro_id_deposito;
            pgSqlCommand.Parameters.Add("p_filename_nuevo", PgSqlType.VarChar).Value = filename;
            pgSqlCommand.ExecuteScalar();
        }

        private void btnAdjuntarImagen_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog { Filter = "Pdf Files|*.pdf" };
            // A cancelled dialog leaves FileName empty, which the check below treats as nothing
            // chosen.
            ofd.ShowDialog();

            string filePath = ofd.FileName;

            try
            {
                if (filePath == "") return;

                // Only the first image extracted from the PDF is used; a PDF with no images throws
                // here, and the catch shows the message.
                var image = PdfSplitter.ExtractJpeg(filePath)[0];
                Bitmap b = (Bitmap)Image.FromStream(new MemoryStream(image));

                // The same "_2" naming as the paste path; a null or dotless Pro_filename throws
                // here, and the message box shows the error.
                string[] arreglo_file_name_1 = Pro_filename.Split('.');

                Pro_filename_nuevo = arreglo_file_name_1[0] + "_2." + arreglo_file_name_1[1];

                subirImagen(b, Pro_filename_nuevo);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
