/*
 * Sends an HTML notification mail about one desenrolamiento record. enviarCorreoE reads the
 * recipient list from a PostgreSQL function over the given connection and keeps the caller's
 * detail table in a field. HTMLBuilder then turns the first row of that table into a styled page,
 * and the page goes to the static EnviarCorrreo. EnviarCorrreo loads the sender account and SMTP
 * settings through MailUserConfiguration, splits the recipients on semicolons and sends the mail
 * synchronously. HTMLBuilder depends on the field being set first, so enviarCorreoE is the entry
 * point that keeps the order. Failures in the query and in the send are shown in a message box and
 * then rethrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Devart.Data.PostgreSql;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net;
using Galnelin.Core.Utilidades;

namespace Galnelin.CuentasxCobrar.Clases
{
    /// <summary>
    /// Holds the state for one send. Both tables are instance fields, so enviarCorreoE and
    /// HTMLBuilder must run on the same instance, and the fields keep their contents between calls.
    /// Nothing here locks, so concurrent calls on one instance would share these two tables.
    /// </summary>
    class CuerpoCorreoDesenrolamiento
    {
        /// <summary>
        /// Starts as an empty table and is replaced, at the start of each send, by a reference to
        /// the caller's table. HTMLBuilder reads row 0, columns 0 through 14, from whatever this
        /// field points to, so it reads the caller's table itself and not a copy.
        /// </summary>
        DataTable detalles_desenrolamiento = new DataTable();
        /// <summary>
        /// Receives the result of the recipient query. Fill appends to any rows already in the
        /// table, and only row 0 is read. The value used is therefore the one from the first fill
        /// on this instance.
        /// </summary>
        DataTable tbl_correo = new DataTable();
        #region Informacion de Remitente
        /// <summary>
        /// Entry point of a send. It needs detalleDesenrolar to have at least one row and fifteen
        /// columns, and a connection on which the function below can be queried. The steps run in a
        /// fixed order: load recipients, store the detail table, build the HTML, send. Storing the
        /// table after the build would make HTMLBuilder read the previous or empty table. Nothing
        /// is returned; a normal return means the mail was handed to the SMTP server.
        /// </summary>
        public void enviarCorreoE(DataTable detalleDesenrolar, PgSqlConnection psConnection)
        {
            #region Obtener informacion de mail remitente
            // Only the query and the fill are guarded. The lines after the catch run outside any
            // try, so an error there, such as an empty recipient result, reaches the caller
            // without a message box.
            try
            {
                // The function result is read by position. Only the first column of the first row
                // is used, as one string of recipients that EnviarCorrreo splits on semicolons.
                string query = "select * FROM public.ft_get_correos_enviar_desenrolamiento()";
                PgSqlCommand pSqlCommand = new PgSqlCommand(query, psConnection);
                PgSqlDataAdapter PgSqlDataAdapter = new PgSqlDataAdapter(pSqlCommand);
                // The adapter runs the command and copies the result set into tbl_correo. The
                // command and the adapter are locals and are not kept after this block.
                PgSqlDataAdapter.Fill(tbl_correo);
            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so the send pauses until the user closes the box. The
                // bare throw then passes the same exception up with its original stack trace, so
                // showing the message does not swallow the error.
                MessageBox.Show(ex.Message);
                throw;
            }
            // Declared only to receive EnviarCorrreo's out parameter. A failed send throws instead
            // of returning, so control comes back here only after a successful send.
            string Error;
            // Must be assigned before HTMLBuilder runs, because HTMLBuilder takes its data only
            // from this field and has no parameter.
            detalles_desenrolamiento = detalleDesenrolar;
            // Builds the whole page as one string. If the detail table has no rows, Rows[0] inside
            // HTMLBuilder throws IndexOutOfRangeException. With fewer than fifteen columns, the
            // column index throws. Neither is caught here.
            string htmlCode = HTMLBuilder();
            // This builder is handed to EnviarCorrreo, which appends a newline, a timestamp line
            // and another newline to it in place.
            System.Text.StringBuilder MensajeEnvio = new System.Text.StringBuilder();
            // Appending an empty string leaves the builder empty, so the first text it holds is
            // the newline that EnviarCorrreo adds.
            MensajeEnvio.Append("");
            // Rows[0] throws IndexOutOfRangeException if the recipient function returned no rows.
            // DateTime.Now is local time and is used only for the timestamp text. EnviarCorrreo is
            // static, so the connection has to be passed to it again explicitly.
            EnviarCorrreo(htmlCode, MensajeEnvio, System.DateTime.Now, tbl_correo.Rows[0][0].ToString() , "DETALLES NUEVO DESENROLAMIENTO", psConnection, out Error);
            #endregion
        }
        #endregion
        #region Enviar mensaje a destino
        /// <summary>
        /// Static and independent of the instance fields, so it can send any HTML to any
        /// semicolon-separated list. It loads the sender settings, adds a log line to Mensaje, sets
        /// up the message and the SMTP client, then calls Send synchronously. Send blocks the
        /// calling thread until the server answers or fails. Error is empty after a normal return;
        /// on failure it is set and shown, and the exception is rethrown.
        /// </summary>
        public static void EnviarCorrreo(string cuerpohtml, System.Text.StringBuilder Mensaje, System.DateTime FechaEnvio, string para, string Asunto, Devart.Data.PostgreSql.PgSqlConnection psConnection, out string Error)
        {
            //Cuerpo en html
            System.Net.Mail.AlternateView cuerpohtml2 = System.Net.Mail.AlternateView.CreateAlternateViewFromString(cuerpohtml, System.Text.Encoding.UTF8, "text/html");
            // Set before the try so the out parameter is assigned on every path that returns
            // normally. The HTML view created just above is the only content the message will
            // carry.
            Error = "";
            try
            {
                // psConnection is this method's own parameter. Passing it by ref therefore lets
                // the constructor change only this local variable, never the variable in
                // enviarCorreoE.
                MailUserConfiguration mailUserConfiguration = new MailUserConfiguration(ref psConnection);
                // Called with a fixed account name before any property is read. Email,
                // SMTP_Server, SMTP_Port, Password and EnableSSL, used below, are all read from
                // this object after this call.
                mailUserConfiguration.Recuperar("administracion@empresa.example");
                Mensaje.Append(System.Environment.NewLine);
                // Both placeholders format the same FechaEnvio. The date part prints a two-digit
                // day and month and a four-digit year. HH:mm:ss uses the 24-hour clock, so a send
                // at 2:07:09 in the afternoon prints 14:07:09. The two literal line feeds are
                // added regardless of Environment.NewLine.
                Mensaje.Append(string.Format("Correo enviado {0:dd/MM/yyyy} a las {0:HH:mm:ss} Hrs: \n\n", FechaEnvio));
                Mensaje.Append(System.Environment.NewLine);
                // A new message object is made on each call, and From, To, Subject and the
                // alternate view are all filled before Send.
                System.Net.Mail.MailMessage EMail = new System.Net.Mail.MailMessage();
                // Split keeps empty entries. A trailing semicolon, or two semicolons in a row,
                // produces an empty string, which MailAddressCollection.Add rejects with an
                // ArgumentException that the catch then reports.
                string[] destinatarios = para.Split(';');
                // The sender address is the same account that is used for the SMTP credentials
                // below. MailAddress throws FormatException if Email is not a valid address, and
                // the catch reports it like any other failure.
                EMail.From = new System.Net.Mail.MailAddress(mailUserConfiguration.Email);

                foreach (string to in destinatarios)
                {
                    // Curly braces are removed from each entry before it is added. For example, a
                    // value of {A};{B} splits into {A} and {B} and adds A and B. Only braces are
                    // stripped; every other character goes to Add unchanged.
                    EMail.To.Add(to.Replace("{", "").Replace("}", ""));
                }
                EMail.Subject = Asunto;
                // The HTML travels only as an alternate view with UTF-8 and text/html. Body is
                // never set, so the message has no plain-text body of its own.
                EMail.AlternateViews.Add(cuerpohtml2);

                // C o n f i g u r a c i o n   d e l   S M T P 
                System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                smtp.Host = mailUserConfiguration.SMTP_Server;          //Hospedaje del servidor SMTP 
                smtp.Port = mailUserConfiguration.SMTP_Port;                   //Puerto de salida 
                // Must come before Credentials. Setting UseDefaultCredentials on SmtpClient also
                // resets Credentials, so assigning it afterwards would drop the account login.
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(mailUserConfiguration.Email, mailUserConfiguration.Password);//Cuenta de correo 
                // EnableSsl on SmtpClient upgrades the connection with STARTTLS after connecting;
                // it does not open an implicit TLS connection. When this is true, the configured
                // port has to accept STARTTLS.
                smtp.EnableSsl = mailUserConfiguration.EnableSSL;
                // Synchronous send. On a WinForms UI thread, the window does not respond until
                // this returns. SmtpException and any other failure go to the catch below.
                smtp.Send(EMail);
            }
            catch (Exception Ex)
            {
                // The message is prefixed with "Error: " and stored in the out parameter before it
                // is shown. The method then rethrows, so callers see the exception, not a normal
                // return with Error set.
                Error = "Error: " + Ex.Message;
                MessageBox.Show(Error);
                // Rethrowing keeps the original exception and stack trace. enviarCorreoE does not
                // catch it, so after this message box it reaches the code that called
                // enviarCorreoE.
                throw;
            }
        }
        #endregion
        #region HTML builder
        /// <summary>
        /// Produces a complete HTML document from row 0 of detalles_desenrolamiento, which
        /// enviarCorreoE must set first. The layout is nested tables with inline styles: a logo
        /// band, a title, and three framed blocks. The blocks hold client data, contact data with
        /// three photos, and desenrolamiento data with one photo. All columns 0 through 14 are read
        /// through ToString, so a DBNull cell prints as an empty string; rows after the first are
        /// ignored.
        /// </summary>
        private string HTMLBuilder()
        {
            System.Text.StringBuilder MiMensaje = new System.Text.StringBuilder();
            // AppendLine adds Environment.NewLine after each fragment. The leading spaces inside
            // each string are what indent the generated markup.
            MiMensaje.AppendLine("<!DOCTYPE html>");
            MiMensaje.AppendLine("      <html lang=\"en\" xmlns=\"http://www.w3.org/1999/xhtml\" xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\">");
            MiMensaje.AppendLine("        <head>");
            // The meta tag declares UTF-8, which matches the UTF-8 encoding EnviarCorrreo gives
            // the alternate view, so accented characters in the data keep their form.
            MiMensaje.AppendLine("          <meta charset=\"utf-8\"> <!-- utf-8 works for most cases -->");
            MiMensaje.AppendLine("          <meta name=\"viewport\" content=\"width=device-width\"> <!-- Forcing initial-scale shouldn't be necessary -->");
            MiMensaje.AppendLine("          <meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"> <!-- Use the latest (edge) version of IE rendering engine -->");
            MiMensaje.AppendLine("          <meta name=\"x-apple-disable-message-reformatting\">  <!-- Disable auto-scale in iOS 10 Mail entirely -->");
            MiMensaje.AppendLine("          <title></title> <!-- The title tag shows in email notifications, like Android 4.4. -->");
            // This loads the web font named in the rules below. Clients that block remote content
            // fall back to the generic sans-serif listed after that font.
            MiMensaje.AppendLine("          <link href=\"https://fonts.googleapis.com/css?family=Work+Sans:200,300,400,500,600,700\" rel=\"stylesheet\">");
            MiMensaje.AppendLine("          <!-- CSS Reset : BEGIN -->");
            // The first style block resets spacing and sizing so that every mail client starts
            // from the same base. Most rules use !important so that client default styles cannot
            // override them.
            MiMensaje.AppendLine("          <style>");
            MiMensaje.AppendLine("            html,");
            MiMensaje.AppendLine("            body {");
            // A margin of 0 auto with 100% width and height makes html and body fill the view and
            // center their content. The gray background here is overridden by the inline white
            // background on body, which carries !important.
            MiMensaje.AppendLine("              margin: 0 auto !important;");
            MiMensaje.AppendLine("              padding: 0 !important;");
            MiMensaje.AppendLine("              height: 100% !important;");
            MiMensaje.AppendLine("              width: 100% !important;");
            MiMensaje.AppendLine("              background: #f1f1f1;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("      ");
            MiMensaje.AppendLine("            /* What it does: Stops email clients resizing small text. */");
            // The -ms- and -webkit- text-size-adjust properties, set to 100%, keep the engine from
            // enlarging text on small screens. Engines without these properties ignore them.
            MiMensaje.AppendLine("            * {");
            MiMensaje.AppendLine("              -ms-text-size-adjust: 100%;");
            MiMensaje.AppendLine("              -webkit-text-size-adjust: 100%;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Centers email on Android 4.4 */");
            // The attribute selector matches any div whose inline style contains exactly the text
            // "margin: 16px 0" and zeroes its margin. The match depends on the spacing in that
            // text being identical, character for character.
            MiMensaje.AppendLine("            div[style*=\"margin: 16px 0\"] {");
            MiMensaje.AppendLine("              margin: 0 !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Stops Outlook from adding extra spacing to tables. */");
            MiMensaje.AppendLine("            table,");
            MiMensaje.AppendLine("            td {");
            // mso- properties are read only by engines that know them; every other engine skips
            // them without effect.
            MiMensaje.AppendLine("              mso-table-lspace: 0pt !important;");
            MiMensaje.AppendLine("              mso-table-rspace: 0pt !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Fixes webkit padding issue. */");
            // Collapsed borders and zero spacing make adjacent cells share one border line.
            // table-layout: fixed sizes columns from the first row's widths, which gives the
            // 20%/80% and 50%/50% cell pairs in the body their set proportions.
            MiMensaje.AppendLine("            table {");
            MiMensaje.AppendLine("              border-spacing: 0 !important;");
            MiMensaje.AppendLine("              border-collapse: collapse !important;");
            MiMensaje.AppendLine("              table-layout: fixed !important;");
            MiMensaje.AppendLine("              margin: 0 auto !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Uses a better rendering method when resizing images in IE. */");
            MiMensaje.AppendLine("            img {");
            // The bicubic setting applies only in engines that support this -ms- property; others
            // scale images their own way.
            MiMensaje.AppendLine("              -ms-interpolation-mode:bicubic;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Prevents Windows 10 Mail from underlining links despite inline CSS. Styles for underlined links should be inline. */");
            MiMensaje.AppendLine("            a {");
            MiMensaje.AppendLine("              text-decoration: none;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: A work-around for email clients meddling in triggered links. */");
            // Any element a client marks as an auto-detected link inherits font, size and color
            // from its surroundings instead of getting link styling. This keeps numbers or dates
            // in the data from turning into styled links.
            MiMensaje.AppendLine("            *[x-apple-data-detectors],  /* iOS */");
            MiMensaje.AppendLine("            .unstyle-auto-detected-links *,");
            MiMensaje.AppendLine("            .aBn {");
            MiMensaje.AppendLine("              border-bottom: 0 !important;");
            MiMensaje.AppendLine("              cursor: default !important;");
            MiMensaje.AppendLine("              color: inherit !important;");
            MiMensaje.AppendLine("              text-decoration: none !important;");
            MiMensaje.AppendLine("              font-size: inherit !important;");
            MiMensaje.AppendLine("              font-family: inherit !important;");
            MiMensaje.AppendLine("              font-weight: inherit !important;");
            MiMensaje.AppendLine("              line-height: inherit !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Prevents Gmail from displaying a download button on large, non-linked images. */");
            // display: none together with an opacity of 0.01 hides the element even in clients
            // that honor only one of the two properties.
            MiMensaje.AppendLine("            .a6S {");
            MiMensaje.AppendLine("              display: none !important;");
            MiMensaje.AppendLine("              opacity: 0.01 !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Prevents Gmail from changing the text color in conversation threads. */");
            MiMensaje.AppendLine("            .im {");
            MiMensaje.AppendLine("              color: inherit !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* If the above doesn't work, add a .g-img class to any image in question. */");
            MiMensaje.AppendLine("            img.g-img + div {");
            MiMensaje.AppendLine("              display: none !important;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* What it does: Removes right gutter in Gmail iOS app: https://github.com/TedGoas/Cerberus/issues/89  */");
            MiMensaje.AppendLine("            /* Create one of these media queries for each additional viewport size you'd like to fix */");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /* iPhone 4, 4S, 5, 5S, 5C, and 5SE */");
            // The three device-width queries set a minimum width on .email-container. Their ranges
            // are 320–374px, 375–413px, and 414px and up. A 390px-wide device matches only the
            // second query and gets min-width 375px. A 300px device matches none and keeps the
            // container's normal width.
            MiMensaje.AppendLine("            @media only screen and (min-device-width: 320px) and (max-device-width: 374px) {");
            MiMensaje.AppendLine("              u ~ div .email-container {");
            MiMensaje.AppendLine("                min-width: 320px !important;");
            MiMensaje.AppendLine("              }");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            /* iPhone 6, 6S, 7, 8, and X */");
            MiMensaje.AppendLine("            @media only screen and (min-device-width: 375px) and (max-device-width: 413px) {");
            MiMensaje.AppendLine("              u ~ div .email-container {");
            MiMensaje.AppendLine("                min-width: 375px !important;");
            MiMensaje.AppendLine("              }");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            /* iPhone 6+, 7+, and 8+ */");
            MiMensaje.AppendLine("            @media only screen and (min-device-width: 414px) {");
            MiMensaje.AppendLine("              u ~ div .email-container {");
            MiMensaje.AppendLine("                min-width: 414px !important;");
            MiMensaje.AppendLine("              }");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("          </style>");
            MiMensaje.AppendLine("          <!-- CSS Reset : END -->");
            MiMensaje.AppendLine("          <!-- Progressive Enhancements : BEGIN -->");
            // The second style block holds the color and typography classes. Its rules lack
            // !important, so inline style attributes in the body take precedence over them.
            MiMensaje.AppendLine("          <style>");
            MiMensaje.AppendLine("            .primary{");
            // The accent color #2f89fc is repeated in .primary, .btn-primary, the link color, the
            // span inside .hero h2 and the subheading underline. Changing the accent means editing
            // each of these lines.
            MiMensaje.AppendLine("              background: #2f89fc;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .bg_white{");
            MiMensaje.AppendLine("              background: #ffffff;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .bg_light{");
            MiMensaje.AppendLine("              background: #fafafa;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .bg_black{");
            MiMensaje.AppendLine("              background: #000000;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .bg_dark{");
            MiMensaje.AppendLine("              background: rgba(0,0,0,.8);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .email-section{");
            // The 2.5em padding is relative to the element's font size. With the 15px body size
            // inherited, that is 37.5px on each side.
            MiMensaje.AppendLine("              padding:2.5em;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /*BUTTON*/");
            MiMensaje.AppendLine("            .btn{");
            MiMensaje.AppendLine("              padding: 5px 15px;");
            MiMensaje.AppendLine("              display: inline-block;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .btn.btn-primary{");
            MiMensaje.AppendLine("              border-radius: 5px;");
            MiMensaje.AppendLine("              background: #2f89fc;");
            MiMensaje.AppendLine("              color: #ffffff;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .btn.btn-white{");
            MiMensaje.AppendLine("              border-radius: 5px;");
            MiMensaje.AppendLine("              background: #ffffff;");
            MiMensaje.AppendLine("              color: #000000;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .btn.btn-white-outline{");
            MiMensaje.AppendLine("              border-radius: 5px;");
            MiMensaje.AppendLine("              background: transparent;");
            MiMensaje.AppendLine("              border: 1px solid #fff;");
            MiMensaje.AppendLine("              color: #fff;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            h1,h2,h3,h4,h5,h6{");
            // Headings use the web font with a generic sans-serif fallback. Their own black color
            // keeps them from taking the gray text color the body rule sets below.
            MiMensaje.AppendLine("              font-family: 'Work Sans', sans-serif;");
            MiMensaje.AppendLine("              color: #000000;");
            MiMensaje.AppendLine("              margin-top: 0;");
            MiMensaje.AppendLine("              font-weight: 400;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            // Body text is 15px with line-height 1.8, so each line box is 27px tall.
            // rgba(0,0,0,.4) is black at 40% opacity, which shows as mid gray on white.
            MiMensaje.AppendLine("            body{");
            MiMensaje.AppendLine("              font-family: 'Work Sans', sans-serif;");
            MiMensaje.AppendLine("              font-weight: 400;");
            MiMensaje.AppendLine("              font-size: 15px;");
            MiMensaje.AppendLine("              line-height: 1.8;");
            MiMensaje.AppendLine("              color: rgba(0,0,0,.4);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            a{");
            // Every data value in the body is wrapped in an a element inside an h3 under
            // .text-project. The more specific .text-project h3 a rule below therefore wins, and
            // the values render black (#000), not in this link color.
            MiMensaje.AppendLine("              color: #2f89fc;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            table{");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            /*LOGO*/");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            .logo h1{");
            MiMensaje.AppendLine("              margin: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .logo h1 a{");
            MiMensaje.AppendLine("              color: #000000;");
            MiMensaje.AppendLine("              font-size: 20px;");
            MiMensaje.AppendLine("              font-weight: 700;");
            MiMensaje.AppendLine("              text-transform: uppercase;");
            MiMensaje.AppendLine("              font-family: 'Poppins', sans-serif;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            .navigation{");
            MiMensaje.AppendLine("              padding: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .navigation li{");
            MiMensaje.AppendLine("              list-style: none;");
            MiMensaje.AppendLine("              display: inline-block;;");
            MiMensaje.AppendLine("              margin-left: 5px;");
            MiMensaje.AppendLine("              font-size: 13px;");
            MiMensaje.AppendLine("              font-weight: 500;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .navigation li a{");
            MiMensaje.AppendLine("              color: rgba(0,0,0,.4);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /*HERO*/");
            MiMensaje.AppendLine("            .hero{");
            MiMensaje.AppendLine("              position: relative;");
            MiMensaje.AppendLine("              z-index: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            .hero .text{");
            MiMensaje.AppendLine("              color: rgba(0,0,0,.3);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .hero .text h2{");
            MiMensaje.AppendLine("              color: #000;");
            MiMensaje.AppendLine("              font-size: 30px;");
            MiMensaje.AppendLine("              margin-bottom: 0;");
            MiMensaje.AppendLine("              font-weight: 300;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .hero .text h2 span{");
            MiMensaje.AppendLine("              font-weight: 600;");
            MiMensaje.AppendLine("              color: #2f89fc;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /*HEADING SECTION*/");
            // .heading-section h2 gives the 28px size to the NUEVO DESENROLAMIENTO and INFORMACION
            // DESENROLAMIENTO titles, whose wrapper divs carry this class. The other two titles
            // sit in divs without it and take only the generic h1–h6 rule.
            MiMensaje.AppendLine("            .heading-section{");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .heading-section h2{");
            MiMensaje.AppendLine("              color: #000000;");
            MiMensaje.AppendLine("              font-size: 28px;");
            MiMensaje.AppendLine("              margin-top: 0;");
            MiMensaje.AppendLine("              line-height: 1.4;");
            MiMensaje.AppendLine("              font-weight: 400;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .heading-section .subheading{");
            MiMensaje.AppendLine("              margin-bottom: 20px !important;");
            MiMensaje.AppendLine("              display: inline-block;");
            MiMensaje.AppendLine("              font-size: 13px;");
            MiMensaje.AppendLine("              text-transform: uppercase;");
            MiMensaje.AppendLine("              letter-spacing: 2px;");
            MiMensaje.AppendLine("              color: rgba(0,0,0,.4);");
            MiMensaje.AppendLine("              position: relative;");
            MiMensaje.AppendLine("            }");
            // The ::after box is positioned absolutely against .subheading, which has position:
            // relative. It is drawn as a 2px bar across the full width, 10px below the bottom edge
            // of .subheading.
            MiMensaje.AppendLine("            .heading-section .subheading::after{");
            MiMensaje.AppendLine("              position: absolute;");
            MiMensaje.AppendLine("              left: 0;");
            MiMensaje.AppendLine("              right: 0;");
            MiMensaje.AppendLine("              bottom: -10px;");
            MiMensaje.AppendLine("              content: '';");
            MiMensaje.AppendLine("              width: 100%;");
            MiMensaje.AppendLine("              height: 2px;");
            MiMensaje.AppendLine("              background: #2f89fc;");
            MiMensaje.AppendLine("              margin: 0 auto;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            .heading-section-white{");
            MiMensaje.AppendLine("              color: rgba(255,255,255,.8);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .heading-section-white h2{");
            MiMensaje.AppendLine("              font-family: ");
            MiMensaje.AppendLine("              line-height: 1;");
            MiMensaje.AppendLine("              padding-bottom: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .heading-section-white h2{");
            MiMensaje.AppendLine("              color: #ffffff;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .heading-section-white .subheading{");
            MiMensaje.AppendLine("              margin-bottom: 0;");
            MiMensaje.AppendLine("              display: inline-block;");
            MiMensaje.AppendLine("              font-size: 13px;");
            MiMensaje.AppendLine("              text-transform: uppercase;");
            MiMensaje.AppendLine("              letter-spacing: 2px;");
            MiMensaje.AppendLine("              color: rgba(255,255,255,.4);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /*PROJECT*/");
            // .text-project adds 10px of top padding to each data block. Most of their cells also
            // set 20px of top padding inline, so a data line starts about 30px below the one above
            // it.
            MiMensaje.AppendLine("            .text-project{");
            MiMensaje.AppendLine("              padding-top: 10px;");
            MiMensaje.AppendLine("            }");
            // With the bottom margin removed here and the top margin zeroed by the h1–h6 rule,
            // these h3 elements have no vertical margins. The NL- and NC- lines therefore stack
            // tightly.
            MiMensaje.AppendLine("            .text-project h3{");
            MiMensaje.AppendLine("              margin-bottom: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .text-project h3 a{");
            MiMensaje.AppendLine("              color: #000;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            /*FOOTER*/");
            MiMensaje.AppendLine("            .footer{");
            MiMensaje.AppendLine("              color: rgba(255,255,255,.5);");
            MiMensaje.AppendLine("            ");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .footer .heading{");
            MiMensaje.AppendLine("              color: #ffffff;");
            MiMensaje.AppendLine("              font-size: 20px;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .footer ul{");
            MiMensaje.AppendLine("              margin: 0;");
            MiMensaje.AppendLine("              padding: 0;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .footer ul li{");
            MiMensaje.AppendLine("              list-style: none;");
            MiMensaje.AppendLine("              margin-bottom: 10px;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            .footer ul li a{");
            MiMensaje.AppendLine("              color: rgba(255,255,255,1);");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("      ");
            MiMensaje.AppendLine("            .bordes{");
            MiMensaje.AppendLine("              border: 1px;");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("            @media screen and (max-width: 500px) {");
            MiMensaje.AppendLine("            }");
            MiMensaje.AppendLine("          </style>");
            MiMensaje.AppendLine("        </head>");
            // Inline body styles win over the stylesheet. The white background with !important
            // replaces the #f1f1f1 from the reset block, and mso-line-height-rule: exactly asks
            // for line heights to be applied as given.
            MiMensaje.AppendLine("        <body width=\"100%\" style=\"margin: 0; background-color: #ffffff !important; padding: 0 !important; mso-line-height-rule: exactly; \">");
            MiMensaje.AppendLine("          <center style=\"width: 100%; background-color: #ffffff;\">");
            // This is hidden filler of alternating zero-width non-joiners and non-breaking spaces.
            // display: none, zero maximum size, a 1px font, opacity 0 and hidden overflow keep it
            // out of the rendered page.
            MiMensaje.AppendLine("            <div style=\"display: none; font-size: 1px;max-height: 0px; max-width: 0px; opacity: 0; overflow: hidden; mso-hide: all; font-family: sans-serif;\">");
            MiMensaje.AppendLine("              &zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;&zwnj;&nbsp;");
            MiMensaje.AppendLine("            </div>");
            // The container is capped at 600px and centered with auto margins. On a device matched
            // by the queries above, the min-width of at most 414px stays below this cap, so both
            // settings apply without conflict.
            MiMensaje.AppendLine("            <div style=\"max-width: 600px; margin: 0 auto; background-color: #f1f1f1;\" class=\"email-container\">");
            MiMensaje.AppendLine("              <!-- BEGIN BODY -->");
            // The outer table holds the page as eight rows, in this order: logo band, main title,
            // client title, client block, contact title, contact block, desenrolamiento title,
            // desenrolamiento block.
            MiMensaje.AppendLine("              <table align=\"center\" role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\" style=\"margin: auto;\">");
            MiMensaje.AppendLine("                <tr>");
            // The inline background #013579 overrides the white from the bg_white class, because
            // inline styles outrank class rules that lack !important. The 1em 2.5em padding comes
            // to 15px by 37.5px at the 15px body size.
            MiMensaje.AppendLine("                  <td valign=\"top\" class=\"bg_white\" style=\"padding: 1em 2.5em; background-color: #013579;\">");
            MiMensaje.AppendLine("                    <table role=\"presentation\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                      <tr>");
            MiMensaje.AppendLine("                        <td class=\"logo\" style=\"text-align: center;\">");
            // The logo image scales with the cell width but never goes past 200px, and auto height
            // keeps its proportions. display: block with auto margins centers it.
            MiMensaje.AppendLine("                          <a href=\"#\"><img src=\"https://archivos.example/varios/aws_catalogo/iconos/logo.png\" alt=\"\" style=\"width: 100%; max-width: 200px; height: auto; margin: auto; display: block;\"></a>");
            MiMensaje.AppendLine("                        </td>");
            MiMensaje.AppendLine("                      </tr>");
            MiMensaje.AppendLine("                    </table>");
            MiMensaje.AppendLine("                  </td>");
            MiMensaje.AppendLine("                </tr><!-- end tr -->");
            MiMensaje.AppendLine("                <tr>");
            MiMensaje.AppendLine("                  <td valign=\"top\" class=\"bg_white\" style=\"padding: 0px;\">");
            MiMensaje.AppendLine("                    <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                      <tr>");
            MiMensaje.AppendLine("                        <td class=\"bg_white\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                          <div class=\"heading-section\" style=\"text-align: center; padding: 0 ;\">");
            // The main title is fixed text. No value from the data table appears until the client
            // block further down.
            MiMensaje.AppendLine("                            <h2>NUEVO DESENROLAMIENTO</h2>");
            MiMensaje.AppendLine("                            <hr width=\"auto\" >");
            MiMensaje.AppendLine("                          </div>");
            MiMensaje.AppendLine("                        </td>");
            MiMensaje.AppendLine("                      </tr>");
            MiMensaje.AppendLine("                    </table>");
            MiMensaje.AppendLine("                  </td>");
            MiMensaje.AppendLine("                </tr><!-- end tr -->");
            MiMensaje.AppendLine("                <tr>");
            MiMensaje.AppendLine("                  <td valign=\"top\" class=\"bg_white\" style=\"padding: 1em 2.5em;\">");
            MiMensaje.AppendLine("                    <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                      <tr>");
            MiMensaje.AppendLine("                        <td class=\"logo\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                          <div class=\"\" style=\"text-align: center; padding: 0 20px;\">");
            MiMensaje.AppendLine("                            <h2>INFORMACION DE CLIENTE</h2>");
            MiMensaje.AppendLine("                            <hr width=\"auto\" >");
            MiMensaje.AppendLine("                          </div>");
            MiMensaje.AppendLine("                        </td>");
            MiMensaje.AppendLine("                      </tr>");
            MiMensaje.AppendLine("                    </table>");
            MiMensaje.AppendLine("                  </td>");
            MiMensaje.AppendLine("                </tr><!-- end tr -->");
            MiMensaje.AppendLine("                <tr>");
            MiMensaje.AppendLine("                  <td>");
            // border="1" on this table draws a frame around the whole client block. The inner
            // tables use border="0", so only this outer frame shows.
            MiMensaje.AppendLine("                    <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\" width=\"100%\">");
            MiMensaje.AppendLine("                      <tr>");
            MiMensaje.AppendLine("                        <td class=\"bg_white\" style=\"padding-left: 10px;\">");
            MiMensaje.AppendLine("                          <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                            <tr>");
            // Each data line is an icon cell at 20% beside a text cell at 80%. Inside the 600px
            // cap, less the 10px left padding, that comes to about 118px and 472px.
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"20%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: right;\">");
            MiMensaje.AppendLine("                                  <a href=\"#\"><img src=\"https://archivos.example/varios/aws_catalogo/iconos/trabajo.png\" alt=\"\" style=\"width: 50%; max-width: 50px;  display: block;\"></a>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"80%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Columns 0 and 1 of row 0 follow the fixed prefixes NL- and NC-; for example, a value
            // of 25 in column 0 shows as NL-25. An empty or DBNull cell leaves just the prefix.
            MiMensaje.AppendLine("                                  <h3><a href=\"#\">NL-" + detalles_desenrolamiento.Rows[0][0].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                  <h3><a href=\"#\">NC-" + detalles_desenrolamiento.Rows[0][1].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                            </tr>");
            MiMensaje.AppendLine("                            <tr>");
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"20%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: right;\">");
            MiMensaje.AppendLine("                                  <a href=\"#\"><img src=\"https://archivos.example/varios/aws_catalogo/iconos/identificacion.png\" alt=\"\" style=\"width: 50%; max-width: 50px;  display: block;\"></a>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"80%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 2 is printed as it is, next to the second icon, with no prefix.
            MiMensaje.AppendLine("                                  <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][2].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                            </tr>");
            MiMensaje.AppendLine("                            <tr>");
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"20%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: right;\">");
            MiMensaje.AppendLine("                                  <a href=\"#\"><img src=\"https://archivos.example/varios/aws_catalogo/iconos/localidad.png\" alt=\"\" style=\"width: 50%; max-width: 50px;  display: block;\"></a>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                              <td style=\"padding-top: 20px;\"  width=\"80%\">");
            MiMensaje.AppendLine("                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 3 is printed next to the third icon and likewise has no prefix.
            MiMensaje.AppendLine("                                  <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][3].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                </div>");
            MiMensaje.AppendLine("                              </td>");
            MiMensaje.AppendLine("                            </tr>");
            MiMensaje.AppendLine("                          </table>");
            MiMensaje.AppendLine("                        </td>");
            MiMensaje.AppendLine("                      </tr>");
            MiMensaje.AppendLine("                    </table>");
            MiMensaje.AppendLine("                  </td>");
            MiMensaje.AppendLine("                </tr><!-- end:tr -->");
            MiMensaje.AppendLine("                <tr>            ");
            // This is the contact title. Its h2 sits in a div with no class, so it gets the
            // generic heading style, not the 28px .heading-section size.
            MiMensaje.AppendLine("                  <td valign=\"top\" class=\"bg_white\" style=\"padding: 1em 2.5em;\">");
            MiMensaje.AppendLine("                    <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                      <tr>");
            MiMensaje.AppendLine("                        <td class=\"logo\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                          <div class=\"\" style=\"text-align: center; padding: 0 20px;\">");
            MiMensaje.AppendLine("                            <h2>INFORMACION DE CONTACTO</h2>");
            MiMensaje.AppendLine("                            <hr width=\"auto\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                          </div>");
            MiMensaje.AppendLine("                        </td>");
            MiMensaje.AppendLine("                      </tr>");
            MiMensaje.AppendLine("                    </table>");
            MiMensaje.AppendLine("                  </td>");
            MiMensaje.AppendLine("                </tr><!-- end tr -->");
            MiMensaje.AppendLine("                <tr>");
            MiMensaje.AppendLine("                  <td class=\"bg_white\" style=\"padding-top: 10px;\">");
            // This bordered table frames the contact block, in the same way as the client block
            // above.
            MiMensaje.AppendLine("                      <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\" width=\"100%\">");
            MiMensaje.AppendLine("                        <tr>");
            MiMensaje.AppendLine("                          <td class=\"bg_white\" style=\"padding-left: 10px;\">");
            MiMensaje.AppendLine("                            <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                              <tr>");
            MiMensaje.AppendLine("                                <td>");
            MiMensaje.AppendLine("                                  <tr>");
            MiMensaje.AppendLine("                                    <td class=\"bg_white\" style=\"padding-left: 10px;\">");
            MiMensaje.AppendLine("                                      <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                        <tr>");
            MiMensaje.AppendLine("                                          <td style=\"padding: 20px;\"  width=\"20%\">");
            MiMensaje.AppendLine("                                            <div class=\"text-project\" style=\"text-align: right;\">");
            // The value of column 8 becomes the src of an image, so it has to be an address the
            // recipient's mail client can fetch. The image is shown at most 100px wide.
            MiMensaje.AppendLine("                                              <a href=\"#\"><img src=\" " + detalles_desenrolamiento.Rows[0][8].ToString() + "\" alt=\"\" style=\"width: 100%; max-width: 100px;  display: block;\"></a>");
            MiMensaje.AppendLine("                                            </div>");
            MiMensaje.AppendLine("                                          </td>");
            MiMensaje.AppendLine("                                          <td style=\"padding-left: 20px;\"  width=\"80%\">");
            MiMensaje.AppendLine("                                            <div class=\"text-project\" style=\"text-align: left;\">");
            // The three text lines beside that image print columns 5, 4 and 6, in that order on
            // the page, not in index order.
            MiMensaje.AppendLine("                                              <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][5].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                              <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][4].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                              <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][6].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                            </div>");
            MiMensaje.AppendLine("                                          </td>");
            MiMensaje.AppendLine("                                        </tr>");
            MiMensaje.AppendLine("                                      </table>");
            MiMensaje.AppendLine("                                    </td>");
            MiMensaje.AppendLine("                                  </tr>");
            MiMensaje.AppendLine("                                  <tr>");
            MiMensaje.AppendLine("                                    <td class=\"bg_white\">");
            MiMensaje.AppendLine("                                      <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                        <tr>");
            MiMensaje.AppendLine("                                          <td valign=\"top\" class=\"bg_white\" style=\"padding-right: 50px; \">");
            MiMensaje.AppendLine("                                            <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                              <tr>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px; padding-left: 10px;\">");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: center;\">");
            // Column 9 supplies the first of the large images. Each large image is at most 300px
            // wide, with auto height, centered, and has a fixed caption below it.
            MiMensaje.AppendLine("                                                    <a href=\"#\"><img src=\" " + detalles_desenrolamiento.Rows[0][9].ToString() + "\" alt=\"\" style=\"width: 100%; max-width: 300px; height: auto; margin: auto; display: block;\"></a>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                                                    <span>FOTO IDENTIFICACION TOMADA EN LA VISITA AL TALLER</span>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                              </tr>");
            MiMensaje.AppendLine("                                            </table>");
            MiMensaje.AppendLine("                                          </td>");
            MiMensaje.AppendLine("                                        </tr><!-- end tr -->");
            MiMensaje.AppendLine("                                        <tr>");
            MiMensaje.AppendLine("                                          <td valign=\"top\" class=\"bg_white\" style=\"padding-right: 50px;\">");
            MiMensaje.AppendLine("                                            <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                              <tr>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px; padding-left: 10px;\">");
            // Column 7 supplies the second large image. Unlike the image above, it is not wrapped
            // in a text-project div, so it does not get that div's 10px top padding.
            MiMensaje.AppendLine("                                                  <a href=\"#\"><img src=\" " + detalles_desenrolamiento.Rows[0][7].ToString() + "\" alt=\"\" style=\"width: 100%; max-width: 300px; height: auto; margin: auto; display: block;\"></a>");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                                                    <span>FOTO IDENTIFICACION TOMADA ENROLAMIENTO EN CAJA</span>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                              </tr>");
            MiMensaje.AppendLine("                                            </table>");
            MiMensaje.AppendLine("                                          </td>");
            MiMensaje.AppendLine("                                        </tr><!-- end tr -->");
            MiMensaje.AppendLine("                                      </table>");
            MiMensaje.AppendLine("                                    </td>");
            MiMensaje.AppendLine("                                  </tr>");
            MiMensaje.AppendLine("                                </td>");
            MiMensaje.AppendLine("                              </tr>");
            MiMensaje.AppendLine("                            </table>");
            MiMensaje.AppendLine("                          </td>");
            MiMensaje.AppendLine("                        </tr>");
            MiMensaje.AppendLine("                      </table>");
            MiMensaje.AppendLine("                    </td>");
            MiMensaje.AppendLine("                  </tr><!-- end:tr -->");
            MiMensaje.AppendLine("                  <tr>");
            // In one inline style, later declarations override earlier ones. Here padding: 20px
            // comes last, so this cell ends up with 20px of padding on every side.
            MiMensaje.AppendLine("                    <td valign=\"top\" class=\"bg_white\" style=\"padding: 0px; padding-top: 20px; padding: 20px;\">");
            MiMensaje.AppendLine("                      <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                        <tr>");
            MiMensaje.AppendLine("                          <td class=\"bg_white\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                            <div class=\"heading-section\" style=\"text-align: center; padding: 0 ;\">");
            MiMensaje.AppendLine("                              <h2>INFORMACION DESENROLAMIENTO</h2>");
            MiMensaje.AppendLine("                              <hr width=\"auto\" >");
            MiMensaje.AppendLine("                              </div>");
            MiMensaje.AppendLine("                          </td>");
            MiMensaje.AppendLine("                        </tr>");
            MiMensaje.AppendLine("                      </table>");
            MiMensaje.AppendLine("                    </td>");
            MiMensaje.AppendLine("                  </tr><!-- end tr -->");
            MiMensaje.AppendLine("                  <tr>");
            MiMensaje.AppendLine("                    <td class=\"bg_white\" style=\"padding-top: 10px;\">");
            // This bordered table frames the desenrolamiento block, as the two blocks above are
            // framed.
            MiMensaje.AppendLine("                      <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\" width=\"100%\">");
            MiMensaje.AppendLine("                          <tr>");
            MiMensaje.AppendLine("                            <td>");
            MiMensaje.AppendLine("                              <table>");
            MiMensaje.AppendLine("                                <tr>");
            MiMensaje.AppendLine("                                  <td class=\"bg_white\">");
            MiMensaje.AppendLine("                                    <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                      <tr>");
            // The 60px left padding indents the label and value pairs. Each of the two 50% columns
            // then gets half of the width that remains.
            MiMensaje.AppendLine("                                        <td class=\"bg_white\" style=\"padding-left: 60px;\">");
            MiMensaje.AppendLine("                                          <table role=\"presentation\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                            <tr>");
            MiMensaje.AppendLine("                                              <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Labels are fixed text in the left half and values sit in the right half, one table
            // row per pair.
            MiMensaje.AppendLine("                                                  <h3><a href=\"#\">FECHA</a></h3>");
            MiMensaje.AppendLine("                                                </div>");
            MiMensaje.AppendLine("                                              </td>");
            MiMensaje.AppendLine("                                              <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 10 is printed through ToString. If it holds a DateTime, its format comes from
            // the current culture, not from the dd/MM/yyyy pattern used in the mail log line.
            MiMensaje.AppendLine("                                                  <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][10].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                                </div>");
            MiMensaje.AppendLine("                                              </td>");
            MiMensaje.AppendLine("                                            </tr>");
            MiMensaje.AppendLine("                                            <tr>");
            MiMensaje.AppendLine("                                              <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                <div class=\"text-project\" style=\"text-align: left;\">");
            MiMensaje.AppendLine("                                                  <h3><a href=\"#\">EMPLEADO:</a></h3>");
            MiMensaje.AppendLine("                                                </div>");
            MiMensaje.AppendLine("                                              </td>");
            MiMensaje.AppendLine("                                              <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 11 is shown beside the EMPLEADO: label.
            MiMensaje.AppendLine("                                                  <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][11].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                                </div>");
            MiMensaje.AppendLine("                                              </td>");
            MiMensaje.AppendLine("                                            </tr>");
            MiMensaje.AppendLine("                                              <tr>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: left;\">");
            MiMensaje.AppendLine("                                                    <h3><a href=\"#\">SUCURSAL:</a></h3>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 12 is shown beside SUCURSAL:. The deeper indentation of this row and the next
            // changes only the whitespace in the output, not the rendering.
            MiMensaje.AppendLine("                                                    <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][12].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                              </tr>");
            MiMensaje.AppendLine("                                              <tr>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: left;\">");
            MiMensaje.AppendLine("                                                    <h3><a href=\"#\">VECES DESENROLADO:</a></h3>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                                <td style=\"padding-top: 20px;\"  width=\"50%\">");
            MiMensaje.AppendLine("                                                  <div class=\"text-project\" style=\"text-align: left;\">");
            // Column 14, not column 13, supplies the count shown here. Column 13 is used for the
            // image further down.
            MiMensaje.AppendLine("                                                    <h3><a href=\"#\">" + detalles_desenrolamiento.Rows[0][14].ToString() + "</a></h3>");
            MiMensaje.AppendLine("                                                  </div>");
            MiMensaje.AppendLine("                                                </td>");
            MiMensaje.AppendLine("                                              </tr>");
            MiMensaje.AppendLine("                                            </table>");
            MiMensaje.AppendLine("                                          </td>");
            MiMensaje.AppendLine("                                        </tr>");
            MiMensaje.AppendLine("                                      </table>");
            MiMensaje.AppendLine("                                    </td>");
            MiMensaje.AppendLine("                                    </tr><!-- end:tr -->");
            MiMensaje.AppendLine("                                    <tr>");
            MiMensaje.AppendLine("                                      <td valign=\"top\" class=\"bg_white\" style=\"padding-right: 50px;\">");
            MiMensaje.AppendLine("                                        <table role=\"heading-section\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">");
            MiMensaje.AppendLine("                                          <tr>");
            MiMensaje.AppendLine("                                            <td style=\"padding-top: 20px; padding-left: 10px;\">");
            MiMensaje.AppendLine("                                              <div class=\"text-project\" style=\"text-align: center;\">");
            // Column 13 supplies the last image, laid out like the column 9 image: at most 300px
            // wide, centered, with a fixed caption.
            MiMensaje.AppendLine("                                                <a href=\"#\"><img src=\" " + detalles_desenrolamiento.Rows[0][13].ToString() + "\" alt=\"\" style=\"width: 100%; max-width: 300px; height: auto; margin: auto; display: block;\"></a>");
            MiMensaje.AppendLine("                                              </div>");
            MiMensaje.AppendLine("                                              <div class=\"text-project\" style=\"text-align: center;\">");
            MiMensaje.AppendLine("                                                <span>FOTO IDENTIFICACION TOMADA AL DESENROLAR</span>");
            MiMensaje.AppendLine("                                              </div>");
            MiMensaje.AppendLine("                                            </td>");
            MiMensaje.AppendLine("                                          </tr>");
            MiMensaje.AppendLine("                                        </table>");
            MiMensaje.AppendLine("                                      </td>");
            MiMensaje.AppendLine("                                    </tr><!-- end tr -->");
            MiMensaje.AppendLine("                                  </table>");
            MiMensaje.AppendLine("                                </td>");
            MiMensaje.AppendLine("                              </tr>");
            MiMensaje.AppendLine("                            </table>");
            MiMensaje.AppendLine("                          </td>");
            MiMensaje.AppendLine("                        </tr><!-- end:tr -->");
            MiMensaje.AppendLine("                      </table>");
            MiMensaje.AppendLine("                    </td>");
            MiMensaje.AppendLine("                  </tr><!-- end:tr -->");
            // From here down, the closing tags end the outer table, the container div, center,
            // body and html. A new block must go in as a full tr/td pair inside the outer table,
            // above this line.
            MiMensaje.AppendLine("                </table>");
            MiMensaje.AppendLine("              </div>");
            MiMensaje.AppendLine("            </center>");
            MiMensaje.AppendLine("          </body>");
            MiMensaje.AppendLine("      </html>");         

                // The whole document is returned as one string, and enviarCorreoE passes it
                // unchanged to EnviarCorrreo as the HTML view of the mail.
                return MiMensaje.ToString();
        }
        #endregion

    }
}
