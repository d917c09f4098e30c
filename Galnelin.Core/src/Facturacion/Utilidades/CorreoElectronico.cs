/*
 * Builds an HTML mail and sends it through the SMTP server, port, SSL setting and account of a
 * MailUserConfiguration. Attachments must be added before EnviarMensaje, which disposes the
 * message after sending, so each object sends only once. GetMailBodyV2 stands apart: it fills a
 * stored template to use as the body.
 */
using System;
using System.Net;
using System.Net.Mail;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Utilidades
{
    /// <summary>
    /// An HTML mail sent through the server of an account of MailUserConfiguration.
    /// </summary>
    public class CorreoElectronico
    {
        public enum TipoDocumento_Correo
        {
            COTIZACION,
            FACTURA
        }

        private readonly MailMessage mensaje;
        private readonly MailUserConfiguration configuracion;

        public CorreoElectronico(string de, string para, string copia, string asunto, string cuerpo, MailUserConfiguration config)
        {
            configuracion = config;
            mensaje = new MailMessage { From = new MailAddress(de), Subject = asunto, Body = cuerpo, IsBodyHtml = true };
            // The to and copy lists accept ';' or ',' as separators. Empty entries are dropped and
            // each address is trimmed, so two addresses joined by ';' plus a trailing ',' give two
            // recipients.
            foreach (string direccion in para.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                mensaje.To.Add(direccion.Trim());
            foreach (string direccion in copia.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                mensaje.CC.Add(direccion.Trim());
        }

        public void Adjuntararchivo(string ruta)
        {
            mensaje.Attachments.Add(new Attachment(ruta));
        }

        public void EnviarMensaje()
        {
            using (SmtpClient cliente = new SmtpClient())
            {
                cliente.Host = configuracion.SMTP_Server;
                cliente.Port = configuracion.SMTP_Port;
                cliente.EnableSsl = configuracion.EnableSSL;
                // An empty password means no credentials are set on the client.
                if (configuracion.Password != "")
                    cliente.Credentials = new NetworkCredential(configuracion.Email, configuracion.Password);
                cliente.Send(mensaje);
            }
            // Disposing the message also releases its attachments' files.
            mensaje.Dispose();
        }

        /// <summary>The body of a mail about a document: the template of its type (public.correo_plantilla) filled in.</summary>
        public static string GetMailBodyV2(ref PgSqlConnection psConnection, string cliente, string vendedor, string sucursal,
            TipoDocumento_Correo tipoDocumento, string correo)
        {
            PgSqlCommand cmd = new PgSqlCommand("select cuerpo from public.correo_plantilla where tipo_documento = :tipo", psConnection);
            // The template is chosen by the name of the enum member, "COTIZACION" or "FACTURA".
            cmd.Parameters.Add("tipo", PgSqlType.VarChar).Value = tipoDocumento.ToString();
            object cuerpo = cmd.ExecuteScalar();
            // If there is no template, Convert.ToString turns the missing result into an empty
            // body. Every occurrence of each placeholder is replaced.
            return Convert.ToString(cuerpo).Replace("{cliente}", cliente).Replace("{vendedor}", vendedor)
                .Replace("{sucursal}", sucursal).Replace("{correo}", correo);
        }
    }
}
