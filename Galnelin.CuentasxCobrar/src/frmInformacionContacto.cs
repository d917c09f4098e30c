/*
 * Shows one contact's name, identification and stored photos, and unenrolls that contact. The
 * constructor reads the CloudABIS settings and then the contact row, loading its images. Clicking
 * the capture image opens a photo dialog. The unenroll button needs fotoIdentidad to be set. It
 * opens a transaction on the shared connection, asks the CloudABIS service to remove each of the
 * contact's fingerprint ids, and then records the unenrollment in PostgreSQL. Only after the
 * record, the photo upload and the email succeed does it commit.
 */
using System;
using System.Net;
using Devart.Data.PostgreSql;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using cloudabis.sdk;
using Core.Clases.CajaDialogo;
using System.Linq;
using Galnelin.CuentasxCobrar.Clases;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmInformacionContacto : Form
    {
        /// <summary>
        /// Every query in the form runs on this connection. It comes from the caller and is never
        /// opened or closed here, so it must already be open. btnDesenrolar_Click begins its
        /// transaction on it.
        /// </summary>
        private PgSqlConnection psConnection;
        private string sSucursal;
        private bool vieneRuta;
        /// <summary>
        /// idCOntacto keys the contact, fingerprint and email-detail queries. idCliente is only
        /// passed to the unenrollment record.
        /// </summary>
        private int idCOntacto, idCliente;
        private string sCodigoUsuario;
        /// <summary>
        /// This class reads fotoIdentidad and rutaFoto but never assigns them beyond rutaFoto's
        /// initial value, so their values come from outside the class. While fotoIdentidad is null,
        /// btnDesenrolar_Click stops before doing anything. While rutaFoto is empty,
        /// eliminarHuellasDB records nothing and throws.
        /// </summary>
        public Bitmap fotoIdentidad;
        private string fileName;
        public string rutaFoto = "";

        /// <summary>
        /// iniciar replaces both the client and the token before every removal call.
        /// </summary>
        private CloudABISAPI _cloudABISAPI;
        private CloudABISToken _cloudABISToken;
        /// <summary>
        /// obtnerConfiguracionCloudabis fills these five settings from columns 0 to 4. If the query
        /// returns no rows they keep their initial values. If it returns several rows, the last row
        /// read wins.
        /// </summary>
        private string API_URL = "";
        private string APP_KEY = "";
        private string CUSTOMER_KEY = "";
        private string SECRET_KEY = "";
        private string ENGINE_NAME = "";

        /// <summary>
        /// The contact and detail tables are filled once each. cliente_huellas is filled on each
        /// unenroll click.
        /// </summary>
        private DataTable tabla_contacto = new DataTable();
        private DataTable cliente_huellas = new DataTable();
        private DataTable detalles_desenrolamiento = new DataTable();

        private void obtnerConfiguracionCloudabis()
        {
            try
            {
                var cmd = new PgSqlCommand("select * from lealtad.ft_view_configuracion_api_cloudabis_enrolar_clientes_expertos()",
                   psConnection);

                var reader_cloudabis = cmd.ExecuteReader();
                while (reader_cloudabis.Read())
                {
                    API_URL = reader_cloudabis.GetString(0);
                    APP_KEY = reader_cloudabis.GetString(1);
                    CUSTOMER_KEY = reader_cloudabis.GetString(2);
                    SECRET_KEY = reader_cloudabis.GetString(3);
                    ENGINE_NAME = reader_cloudabis.GetString(4);
                }
            }
            catch (Exception e)
            {
                // The message is shown here and then rethrown. The constructor's handler therefore
                // shows a second message and rethrows too, so the form is not created.
                MessageBox.Show(e.Message);
                throw;
            }
        }

        private bool iniciar()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Each call builds a new API client and requests a new token. It returns true only
                // when the access token is non-empty. The wait cursor set above is not reset here.
                _cloudABISAPI = new CloudABISAPI(APP_KEY, SECRET_KEY, API_URL);
                _cloudABISToken = _cloudABISAPI.GetToken();

                if (!string.IsNullOrEmpty(_cloudABISToken.AccessToken))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error al iniciar, comuniquese con el administrador del sistema. " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// cliente_experto is the contact id. InitializeComponent must run first so the labels and
        /// picture boxes exist. The connection is stored before the settings query because that
        /// query uses it. Any failure is shown and rethrown to the caller.
        /// </summary>
        public frmInformacionContacto(int cliente_experto, int id_cliente, string sucursal, string cajero,
            PgSqlConnection pConnection)
        {
            try
            {
                InitializeComponent();
                psConnection = pConnection;
                idCOntacto = cliente_experto;
                idCliente = id_cliente;
                sSucursal = sucursal;
                sCodigoUsuario = cajero;

                obtnerConfiguracionCloudabis();
                var psCMDcontacto = new PgSqlCommand("select * FROM accounts.ft_obtener_info_contacto_desenrolar(:p_contactoid)", psConnection);
                psCMDcontacto.Parameters.Add("p_contactoid", PgSqlType.Int).Value = Convert.ToInt32(idCOntacto);
                var psDAcontacto = new PgSqlDataAdapter(psCMDcontacto);
                psDAcontacto.Fill(tabla_contacto);
                // Expects at least one row, with columns 0 identification, 1 name, 2 cashier
                // photo, 3 contact photo, 4 workshop photo and 5 the unenrollment image list. With
                // no rows, Rows[0] throws. LoadAsync loads the photos in the background, so a bad
                // address does not raise an exception in the constructor.
                lblNombreContacto.Text = tabla_contacto.Rows[0][1].ToString();
                lblIdentificacionContacto.Text = tabla_contacto.Rows[0][0].ToString();
                imgFotoContacto.LoadAsync(tabla_contacto.Rows[0][3].ToString());
                imgTomadaTaller.LoadAsync(tabla_contacto.Rows[0][4].ToString());
                imgTomadaCaja.LoadAsync(tabla_contacto.Rows[0][2].ToString());
                // The column holds a brace-wrapped, comma-separated list. Splitting on comma and
                // space and then removing braces turns "{u1,u2}" into "u1" and "u2"; empty entries
                // (an empty list is "{}") are skipped. Each image is downloaded synchronously here.
                // A failed download throws, which is shown and rethrown, so the form is never
                // constructed.
                string[] fotosDesenrolamiento = tabla_contacto.Rows[0][5].ToString().Split(',', ' ');
                foreach (var imagenLista in fotosDesenrolamiento)
                {
                    if (imagenLista.Trim('{', '}').Length == 0) continue;
                    imgDesenrolamiento.Images.Add(Image.FromStream(WebRequest.Create(imagenLista.Replace("{", "").Replace("}", "")).GetResponse().GetResponseStream()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);


                throw;
            }
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps OperationResult to a Respuesta. "DS" is success, "ID_NOT_EXIST" is a failure with a
        /// not-found message, and any other result is a generic failure.
        /// </summary>
        private Respuesta eliminarHuellaApi(int id_huella)
        {
            iniciar();
            var respuesta = new Respuesta();
            var deleteRequest = _cloudABISAPI.RemoveID(new CloudABISBiometricRequest
            {
                RegistrationID = id_huella.ToString(),
                EngineName = ENGINE_NAME,
                CustomerKey = CUSTOMER_KEY,
                Format = "ISO",
                Token = _cloudABISToken.AccessToken
            });

            if (deleteRequest.OperationResult.Equals("DS"))
            {
                respuesta.estado = true;
                respuesta.mensaje = "Se elimino exitosamente la huella biometrica";
                return respuesta;
            }
            else if (deleteRequest.OperationResult.Equals("ID_NOT_EXIST"))
            {
                respuesta.estado = false;
                respuesta.mensaje = "No existe la huella biometrica";
                return respuesta;
            }
            else
            {
                respuesta.estado = false;
                respuesta.mensaje = "No se elimino la huella biometrica";
                return respuesta;
            }
        }

        private void eliminarHuellasDB()
        {
            // When rutaFoto is empty, or the function returns false, nothing is recorded, uploaded
            // or emailed, and the exception at the end lets the caller roll back.
            if (rutaFoto.Length > 0)
            {
                // fileName is the last '/' segment of rutaFoto, for example "a/b/foto.jpg" gives
                // "foto.jpg". A path with no '/' is used whole.
                var separador = rutaFoto.Split('/');
                fileName = separador[separador.Length - 1];
                var DBeliminarEnrollment =
                    new PgSqlCommand(
                        "select accounts.ft_mant_desenrolar_clientes(:p_id_contacto,:p_clienteid,:p_codigoempleado_desenrolo,:p_filename,:p_url,:p_sucursal)",
                        psConnection);
                DBeliminarEnrollment.Parameters.Add("p_id_contacto", PgSqlType.Int).Value = Convert.ToInt32(idCOntacto);
                DBeliminarEnrollment.Parameters.Add("p_clienteid", PgSqlType.Int).Value = Convert.ToInt32(idCliente);
                DBeliminarEnrollment.Parameters.Add("p_codigoempleado_desenrolo", PgSqlType.VarChar).Value = sCodigoUsuario;
                DBeliminarEnrollment.Parameters.Add("p_filename", PgSqlType.VarChar).Value = fileName;
                DBeliminarEnrollment.Parameters.Add("p_url", PgSqlType.VarChar).Value = rutaFoto;
                DBeliminarEnrollment.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal.Trim();
                // The function's scalar is unboxed to bool. A null or non-boolean result throws,
                // and that exception reaches the caller's rollback.
                if ((bool)DBeliminarEnrollment.ExecuteScalar())
                {
                    if (fotoIdentidad != null)
                    {
                        // The captured identity image is uploaded under the "desenrolamiento"
                        // argument, with rutaFoto as its path.
                        Core.AmazonS3.awsS3 s3_mandar_corregir_foto = new Core.AmazonS3.awsS3(psConnection);
                        s3_mandar_corregir_foto.UploadFile("desenrolamiento", fotoIdentidad, rutaFoto, true);
                    }
                    // The detail rows must be loaded first, because the email is built from
                    // detalles_desenrolamiento.
                    detallesClienteDesenrolado();

                    //Obtener detalles del cliente desenrolado y envio de correo

                    CuerpoCorreoDesenrolamiento cuerpoCorreoDesenrolamiento =
                        new CuerpoCorreoDesenrolamiento();
                    cuerpoCorreoDesenrolamiento.enviarCorreoE(detalles_desenrolamiento, psConnection);
                    return;
                }
            }
            throw new Exception("No se registro el desenrolamiento.");
        }

        private void detallesClienteDesenrolado()
        {
            // Fill adds the returned rows to the field table. The email reads whatever that table
            // holds.
            var PsCMDDetalleDesenrolamiento = new PgSqlCommand("select * FROM accounts.ft_get_info_correo_desenrolamiento_v2(:p_contactoid)", psConnection);
            PsCMDDetalleDesenrolamiento.Parameters.Add("p_contactoid", PgSqlType.Int).Value = Convert.ToInt32(idCOntacto);
            var psDADetalles = new PgSqlDataAdapter(PsCMDDetalleDesenrolamiento);
            psDADetalles.Fill(detalles_desenrolamiento);
        }

        /// <summary>
        /// Runs when Desenrolar is clicked. The API removals happen outside the database
        /// transaction. A rollback undoes only the database work, not fingerprints already removed
        /// from the service.
        /// </summary>
        private void btnDesenrolar_Click(object sender, EventArgs e)
        {
            if (fotoIdentidad == null)
            {
                MessageBox.Show("Debe capturar foto a la identidad del cliente");
                return;
            }

            var mensaje = "";
            var respuesta = new Respuesta();

            // The transaction begins before the confirmation prompt, so both the "No" branch and
            // the error path end it with Rollback.
            var trans = psConnection.BeginTransaction();

            try
            {
                if (CajaDialogo.Question("Desea desenrolar al cliente?") == DialogResult.Yes)
                {
                    var psCMDObtenerHuellas = new PgSqlCommand("select accounts.ft_obtener_id_huella_clientes(:p_id_contacto)", psConnection);
                    psCMDObtenerHuellas.Parameters.Add("p_id_contacto", PgSqlType.Int).Value =
                        Convert.ToInt32(idCOntacto);
                    var psDALHuellasHabiles = new PgSqlDataAdapter(psCMDObtenerHuellas);
                    psDALHuellasHabiles.Fill(cliente_huellas);
                    // Only the first row's value decides whether removals run. An empty value
                    // skips the API calls. No rows at all makes Rows[0] throw, which rolls back.
                    if (cliente_huellas.Rows[0][0].ToString().Length > 0)
                    {
                        for (int i = 0; i < cliente_huellas.Rows.Count; i++)
                        {
                            respuesta = eliminarHuellaApi(Convert.ToInt32(cliente_huellas.Rows[i][0]));
                            mensaje = respuesta.mensaje;

                            // A failed removal is shown, but the loop goes on to the next id and
                            // the database step still runs.
                            if (!respuesta.estado)
                            {
                                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    try
                    {
                        eliminarHuellasDB();

                        // The commit comes last, after the record, the upload and the email. If
                        // any of them throws, the exception is rethrown to the outer catch, which
                        // rolls back and reports it.
                        trans.Commit();
                    }
                    catch (Exception exDb)
                    {
                        MessageBox.Show("Error al desenrolar en DB: ", exDb.Message);
                        throw;
                    }

                    CajaDialogo.Information("Contacto desenrolado con exito, Se ha enviado un mensaje de desenrolamiento al auditor");
                    Close();
                }
                else
                    trans.Rollback();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                mensaje = "No se pudo desenrolar al cliente: " + ex.Message;
                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pbTomarImagen_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // AddOwnedForm makes the capture dialog owned by this form. On OK, the box shows
            // fotoIdentidad as it stands after the dialog closes, and the unenroll button is
            // enabled.
            var frm = new frmTomarFotoCedula(psConnection, sSucursal, lblIdentificacionContacto.Text);
            AddOwnedForm(frm);
            frm.esDesenrolar = true;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                pbTomarImagen.Image = fotoIdentidad;
                vieneRuta = true;
                validar();
                btnDesenrolar.Focus();
            }
        }

        private void validar()
        {
            // vieneRuta is only ever set to true, so validar never disables the button here. The
            // designer leaves the button enabled by default, so the null check in
            // btnDesenrolar_Click is what blocks an unenroll without a photo.
            if (vieneRuta)
            {
                btnDesenrolar.Enabled = true;
            }
            else
            {
                btnDesenrolar.Enabled = false;
            }
        }
    }
}
