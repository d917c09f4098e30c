using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.AmazonS3
{
    /// <summary>
    /// Uploads images to the file storage. The storage is a local folder (appSettings
    /// "AlmacenamientoCarpeta") that the file server publishes on this machine (appSettings
    /// "AlmacenamientoUrl"): a bucket is a subfolder, and an object is a file in it.
    /// </summary>
    public class awsS3
    {
        private PgSqlConnection pscConnection;

        public awsS3(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>
        /// Stores the image as a JPEG in the bucket. The key is the object's name, or, when
        /// esUrlCompleta is true, a full address whose last segment is the name.
        /// </summary>
        public void UploadFile(string bucket, Bitmap imagen, string key, bool esUrlCompleta)
        {
            string nombre = esUrlCompleta ? key.Substring(key.LastIndexOf('/') + 1) : key;
            string carpeta = Path.Combine(ConfigurationManager.AppSettings["AlmacenamientoCarpeta"], bucket);
            Directory.CreateDirectory(carpeta);
            imagen.Save(Path.Combine(carpeta, nombre), ImageFormat.Jpeg);
        }
    }
}
