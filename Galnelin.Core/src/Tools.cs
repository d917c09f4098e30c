using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Helpers shared by the screens. Dates come from the database server's clock, so every
    /// workstation records the same time.
    /// </summary>
    public class Tools
    {
        /// <summary>The server's current date and time, read on the given (open) connection.</summary>
        public static DateTime Now(PgSqlConnection conexion)
        {
            PgSqlCommand cmd = new PgSqlCommand("select now()::timestamp", conexion);
            return Convert.ToDateTime(cmd.ExecuteScalar());
        }

        /// <summary>The billing types of the system.</summary>
        public enum TipoFacturacion { Nada, Normal, Detalle, Mayorista, Flota, Orden, Ticket, HojaRepuesto, Forzada }

        /// <summary>How a counter sale is paid in the end.</summary>
        public enum TiposPago { Efectivo, MonederoElectronico, TarjetaExterna, ExtraFinanciamiento }

        /// <summary>The date a branch bills with: the server's time.</summary>
        public static DateTime FacturacionDate(ref PgSqlConnection conexion, string sucursal)
        {
            return Now(conexion);
        }

        /// <summary>The application's typed datasets.</summary>
        public class ApplicationDataSet
        {
            public class dsCotizacion : Galnelin.Bodega.V2.Facturacion.dsCotizacion { }
        }
    }
}
