using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Caja;
using Galnelin.Core.Users_Login;
using GrapeCity.ActiveReports;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private string cajaid = "";
        private string cajeroid = "";
        private string sCodigoCajero = "";
        private string sUser = "";
        private UsersLogin UserLoginNew;
        private bool AtendiendoCLiente;
        private DataTable tabla_cliente_experto = new DataTable();
        private bool relacionAprobada;
        private ArrayList ListaBannerAplicarACliente = new ArrayList();

        /// <summary>
        /// The cash box of the branch for the user: the cashier is the user's cashier code, and the
        /// cash box is the one assigned to that cashier. The box is opened, and the pending
        /// documents of today are listed.
        /// </summary>
        public frmIngresoCaja(PgSqlConnection pConnection, string pSucursal, UsersLogin pUsuario)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            UserLoginNew = pUsuario;
            sUser = pUsuario.CodigoEmpleado;
            sCodigoCajero = pUsuario.EmpleadoObj.CodigoCajero;
            Cajero cajero = new Cajero(psConnection);
            if (cajero.RecuperarRegistroPorCodigoCajero(sCodigoCajero))
            {
                cajeroid = cajero.CodigoCajero;
                cajaid = cajero.CajaId;
            }
            cmbFechadePosteo.Value = DateTime.Today;
            CargarTiposDeVale();
            CargarCuentas();
            CargarFacturas();
            AbrirCerrarCaja(true);
            // [0] the colour of a button with documents waiting to print, [1] how many wait.
            ControladorPintadoBotonesDocumentosPendientes.Tag = new ArrayList { Color.Orange, 0 };
            ControladorPintadoBotonesDocumentosPendientes_Tick(this, EventArgs.Empty);
            ControladorPintadoBotonesDocumentosPendientes.Start();
            tmVerificadorVales.Start();
        }

        /// <summary>
        /// Lists the documents waiting at the cash box on the posting date, grouped by type.
        /// </summary>
        private void CargarFacturas()
        {
            try
            {
                dsDocumentosPendientes.detalle.Clear();
                dsDocumentosPendientes.tipos.Clear();
                new PgSqlDataAdapter("select * from public.ft_carga_tipos_documentos_caja()", psConnection).Fill(dsDocumentosPendientes.tipos);
                PgSqlCommand comSel = new PgSqlCommand("select *, tipo||numerofactura||valor_1||valor_2||cliente as concatenacion " +
                    "from public.sp_carga_documentos_pendientes_caja(:p_fecha,:p_sucursal)", psConnection);
                comSel.Parameters.Add("p_fecha", PgSqlType.TimeStamp).Value = this.cmbFechadePosteo.Value;
                comSel.Parameters.Add("p_sucursal", PgSqlType.Char).Value = sSucursal;
                new PgSqlDataAdapter(comSel).Fill(dsDocumentosPendientes.detalle);
                NombrarEntregaYPago();
                dsDocumentosPendientes.AcceptChanges();
                foreach (string oculta in new[] { "tipo", "id_forma_entrega", "marcada_anular", "concatenacion" })
                    grFacturasPendientes.DisplayLayout.Bands[1].Columns[oculta].Hidden = true;
                grFacturasPendientes.DisplayLayout.Bands[0].Columns["tipo"].Hidden = true;
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("¡No se pudo cargar los documentos pendientes!", ex);
            }
        }

        /// <summary>The pending documents' delivery and payment forms as the cashier reads them.</summary>
        private void NombrarEntregaYPago()
        {
            foreach (Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja.detalleRow row in dsDocumentosPendientes.detalle)
            {
                // Delivery codes other than 1 to 3 keep whatever text came from
                // the query.
                switch (row.id_forma_entrega)
                {
                    case 1:
                        row.forma_entrega =Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_tienda;
                        break;
                    case 2:
                        row.forma_entrega = Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_autoservicio_;
                        break;
                    case 3:
                        row.forma_entrega = Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_domicilio;
                        break;
                }
                // Any invoice with deposits is shown as a transfer, whatever
                // payment form the query returned.
                if (row.tiene_depositos)
                {
                    row.forma_pago = Galnelin.CuentasxCobrar.Properties.Resources.forma_pago_transferencia;
                }
            }
        }

        /// <summary>A document marked for annulment shows dark gray.</summary>
        private void grFacturasPendientes_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Band == grFacturasPendientes.DisplayLayout.Bands[1] && Convert.ToBoolean(e.Row.Cells["marcada_anular"].Value))
                e.Row.CellAppearance.BackColor = Color.DarkGray;
        }

        /// <summary>Shows only the pending documents whose text contains what the filter box holds.</summary>
        private void txtfiltropendientes_ValueChanged(object sender, EventArgs e)
        {
            UltraGridBand banda = grFacturasPendientes.DisplayLayout.Bands[1];
            banda.ColumnFilters["concatenacion"].FilterConditions.Clear();
            if (txtfiltropendientes.Text.Trim().Length > 0)
                banda.ColumnFilters["concatenacion"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtfiltropendientes.Text.Trim() + "*");
        }

        /// <summary>
        /// Marks the print buttons whose documents wait to print: the button gets the alarm colour
        /// and, as its Tag, how many documents wait, which lets its click print them.
        /// </summary>
        private void ControladorPintadoBotonesDocumentosPendientes_Tick(object sender, EventArgs e)
        {
            if (AtendiendoCLiente) return;
            ArrayList estado = (ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag;
            try
            {
                int taller = ContarDocumentosPendientesImprimir(TIPO_DOCUMENTO_ALARMA.FACTURAS_TALLER);
                int notas = ContarDocumentosPendientesImprimir(TIPO_DOCUMENTO_ALARMA.NOTAS_CREDITO);
                estado[1] = taller + notas;
                cmdTaller.Tag = taller > 0 ? (object)taller : null;
                cmdTaller.BackColor = taller > 0 ? (Color)estado[0] : this.BackColor;
                cmdNotasCredito.Tag = notas > 0 ? (object)notas : null;
                cmdNotasCredito.BackColor = notas > 0 ? (Color)estado[0] : this.BackColor;
            }
            catch (Exception ex)
            {
                ControladorPintadoBotonesDocumentosPendientes.Stop();
                CajaDialogo.Error("No se pudo consultar los documentos pendientes de imprimir", ex);
            }
        }

        private int ContarDocumentosPendientesImprimir(TIPO_DOCUMENTO_ALARMA tipo)
        {
            PgSqlCommand cmd = new PgSqlCommand("select count(*) from public.sp_devuelve_documento_pendiente_imprimir(:sucursal, :tipodocumento)", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipo.ToString();
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>The code of a document type in payments and points: FACT, REC, C/D, N/C, N/D or CHQ.</summary>
        internal static string CodigoTipoDocumento(TiposDocumentos tipo)
        {
            switch (tipo)
            {
                case TiposDocumentos.FacturaContado:
                case TiposDocumentos.FacturaCredito:
                    return "FACT";
                case TiposDocumentos.Recibo:
                    return "REC";
                case TiposDocumentos.CambioDevolucion:
                    return "C/D";
                case TiposDocumentos.NotaCredito:
                    return "N/C";
                case TiposDocumentos.NotaDebito:
                    return "N/D";
                case TiposDocumentos.Cheque:
                    return "CHQ";
            }
            return "";
        }

        /// <summary>The number of a document in the loyalty points: its type's code and its number, e.g. "C/D-00012".</summary>
        private string ObtenerNumeroDocumento(string numeroDocumento, TiposDocumentos tipo)
        {
            return CodigoTipoDocumento(tipo) + "-" + numeroDocumento.Trim();
        }

        private int ObtenerDelayMS()
        {
            PgSqlCommand sql = new PgSqlCommand("select * from public.sp_devuelve_ajuste_delay_impresora_caja ( :sucursal )",
                psConnection);
            sql.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            return Convert.ToInt32(sql.ExecuteScalar());
        }

        /// <summary>Records the cash box as open (by this cashier) or closed.</summary>
        private void AbrirCerrarCaja(bool abrir)
        {
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select public.ft_abrir_cerrar_caja(:p_cajaid, :p_sucursal, :p_cajeroid, :p_abrir)", psConnection);
                cmd.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaid;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajeroid;
                cmd.Parameters.Add("p_abrir", PgSqlType.Boolean).Value = abrir;
                cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo " + (abrir ? "abrir" : "cerrar") + " la caja " + cajaid, ex);
            }
        }

        /// <summary>The exchange or return that a credit note was made from ("" when none).</summary>
        private string recuperarcambioDevolucion(string numeroNotaCredito)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_devuelve_cambiodevolucion_de_nc(:p_numero_notacredito, :p_sucursal)", psConnection);
            cmd.Parameters.Add("p_numero_notacredito", PgSqlType.VarChar).Value = numeroNotaCredito;
            cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
            object numero = cmd.ExecuteScalar();
            return numero == null || numero == DBNull.Value ? "" : numero.ToString();
        }

        /// <summary>Prints the report on letter paper on the inkjet printer of the cash box.</summary>
        private void ImprimirDocumentoPapelTamañoFacturaCredito(SectionReport rpt)
        {
            rpt.Document.Printer.PaperKind = PaperKind.Letter;
            rpt.Run();
            rpt.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
            rpt.Document.Print(false, false);
        }

        /// <summary>
        /// Loads the expert customer (mechanic) of the invoice in the active row: their data, and
        /// whether their relation with a workshop is approved, which unenrolment needs.
        /// </summary>
        private void obtenerDatosMecanico()
        {
            tabla_cliente_experto = new DataTable();
            relacionAprobada = false;
            UltraGridRow fila = grFacturasPendientes.ActiveRow;
            if (fila == null || fila.Band != grFacturasPendientes.DisplayLayout.Bands[1]) return;
            int tipo = Convert.ToInt32(fila.ParentRow.Cells["tipo"].Value);
            if (tipo != 1 && tipo != 2) return;
            Factura factura = new Factura(ref psConnection);
            if (!factura.RecuperarRegistro(fila.Cells["numerofactura"].Value.ToString()) || factura.Cliente_Experto_ID <= 0) return;
            PgSqlCommand cmd = new PgSqlCommand("select * from accounts.ft_obtener_cliente_experto(:p_cliente_id)", psConnection);
            cmd.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = factura.Cliente_Experto_ID;
            new PgSqlDataAdapter(cmd).Fill(tabla_cliente_experto);
            relacionAprobada = tabla_cliente_experto.Rows.Count > 0 && Convert.ToBoolean(tabla_cliente_experto.Rows[0]["relacion_aprobada"]);
        }
    }
}
