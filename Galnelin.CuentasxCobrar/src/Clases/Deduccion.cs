/*
 * Holds one employee deduction's data, set in one constructor call together with the PostgreSQL
 * connection the caller passes in; nothing here runs queries or checks the values.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Clases
{
    public class Deduccion
    {
        /// <summary>
        /// Kept as the caller gave it; this class neither opens nor closes the connection.
        /// </summary>
        public PgSqlConnection psConnection;
        public string sCodigoEmpleado = "";
        public string sNombreEmpleado = "";
        public string sConcepto = "";
        public DateTime fFechaOtorgado;
        public DateTime fPrimerPago;
        public decimal dMontoTotalDeduccion;
        public decimal dMontoxPeriodo;
        public int iMotivoDeduccion;
        public int iDeducirPor;
        public string sSucursal = "";

        /// <summary>
        /// Copies each argument into its matching field without validation, so amounts and dates
        /// are stored exactly as passed.
        /// </summary>
        public Deduccion(PgSqlConnection pConnection, string pCodigoEmpleado, string pNombreEmpleado, decimal pMontoTotalDeduccion, decimal pMontoxPeriodo, DateTime pFechaOtorgado, DateTime pFechaPrimerPago, int pMotivoDeduccion, int pDeducirPor, string pSucursal)
        {
            this.psConnection = pConnection;
            this.sCodigoEmpleado = pCodigoEmpleado;
            this.sNombreEmpleado = pNombreEmpleado;
            this.dMontoTotalDeduccion = pMontoTotalDeduccion;
            this.dMontoxPeriodo = pMontoxPeriodo;
            this.fFechaOtorgado = pFechaOtorgado;
            this.fPrimerPago = pFechaPrimerPago;
            this.iMotivoDeduccion = pMotivoDeduccion;
            this.iDeducirPor = pDeducirPor;
            this.sSucursal = pSucursal;
        }
    }
}
