/*
 * Builds the payment-method dialog for either one document or a set of selected grid rows, loading
 * the amount due, client, cashier and document numbers and then pre-filling the payment grid from
 * the database. Each constructor fills the form fields, calls CargarTipoPago and
 * CargarComboTipoPago, rebuilds the columns of the in-memory DataTables that hold per-method
 * payment details, and then calls an overload of Determinar_Forma_Pago. The single-document path
 * may then pre-load an associated credit note, shows or hides the promotion button and label from
 * PostgreSQL functions, and adds deposit amounts when asked. All queries go through the shared
 * psConnection, and most call verificarConexion first. Some programmatic grid writes switch off
 * the CellChange and AfterCellUpdate events, then call CalcularSaldo and CalcularCambio to
 * recompute totals.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using System.Data;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Collections;
using Core.Clases.CajaDialogo;
using Core.Clases.Configuracion;
using System.Linq;
using Reportes.Lealtad.ConsultaFacturaFEL;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {
        #region "Atributos"
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSeleccionado;
        private Infragistics.Win.UltraWinGrid.UltraGrid grFormaPago;
        private System.Windows.Forms.Panel PanelSuperior;
        private System.Windows.Forms.Panel PanelInferior;
        private System.Windows.Forms.Panel PanelMedioInferior;
        private System.Windows.Forms.Panel PanelCentral;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Set only by the single-document constructor, untrimmed. The database lookups read
        /// proNumeroFactura instead.
        /// </summary>
        private string sNumeroFactura;
        private string sSucursal;
        /// <summary>
        /// Amount to cancel. In the single-document path it is the monto argument. In the multi-row
        /// path it is the sum of valor_1 over the selected rows. The same value is copied into
        /// ValorInicialFactura, txtMontoACancelar and txtValorInicial during construction.
        /// </summary>
        private decimal Monto;
        private PgSqlConnection psConnection;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroFactura;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblUsuario;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCambio;
        /// <summary>
        /// Starts equal to Monto in both constructors.
        /// </summary>
        private decimal ValorInicialFactura;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCajera;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private DateTime FechaPosteo;
        private UltraCombo cmbFormaPago;
        private UltraGridCell CeldaConError;
        /// <summary>
        /// Set only by the multi-row constructor, together with bPagoMultiple. In the
        /// single-document path bPagoMultiple keeps its default of false.
        /// </summary>
        private Selected slFilasSeleccionadas;
        private bool bPagoMultiple;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPostearPuntos;
        private frmIngresoCaja.TiposDocumentos tTipo_Documento;
        private string cajero_id;
        private string caja_id;
        /// <summary>
        /// Holds NumeroAndTipoDocumento items. The single-document constructor adds exactly one;
        /// the multi-row constructor adds one per selected row, in selection order.
        /// </summary>
        private System.Collections.ArrayList documentosA;
        private System.Collections.ArrayList ListaBannerAplicarACliente;
        private Button button1;
        private System.Collections.ArrayList ListaDeBannerActivosConClientes;
        private Galnelin.Core.Users_Login.UsersLogin UserActual;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCajeroLogueado;
        private Galnelin.Core.Caja.Cajero cCajero;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoCajero;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel lblFormaNegociado;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoACancelar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValorInicial;
        private Infragistics.Win.Misc.UltraLabel lblNombreCliente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private string TipoDocumentoCargado;
        /// <summary>
        /// After CargarMontoDepositos runs, this and iCodigoBanco hold the account and bank of the
        /// last non-reused deposit read, because each such row overwrites them.
        /// </summary>
        private string sCuentaBancaria;
        private Infragistics.Win.Misc.UltraLabel lblExtraF;
        private Infragistics.Win.Misc.UltraLabel lblRefactura;
        private Infragistics.Win.Misc.UltraLabel lblNotaCredito;
        private System.ComponentModel.BackgroundWorker backgroundWorkerNotaCreditoAsociada;
        private Button cmdVerFormaPagoAnterior;
        private System.Windows.Forms.Button cmdDescuentoBanpais;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSinDescuentoBanpais;
        private Infragistics.Win.Misc.UltraLabel lblSinDescuentoBanpais;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private System.Windows.Forms.Label lblDescuentoAplicado;
        private System.Windows.Forms.Label lblAcreditarPuntosCliente;
        /// <summary>
        /// Becomes true only in CargarNotaCreditoAsociada, when the invoice carries a credit-note
        /// number.
        /// </summary>
        private bool NotaCreditoAsociada { get; set; }
        private string NumeroBaseRefactura { get; set; }
        /// <summary>
        /// Stays -1 until a constructor copies pTipoDocumentoRef into it.
        /// </summary>
        private int TipoDocumentoRef = -1;
        private Infragistics.Win.Misc.UltraButton btnAnular;
        private int iCodigoBanco;
        private bool PintaColor;
        private bool PintaColorNotaCredito;
        /// <summary>
        /// These detail tables are created with the form. The constructors rebuild their columns
        /// before any rows are added.
        /// </summary>
        private System.Data.DataTable dtDetallePago = new System.Data.DataTable("Detalle");
        private System.Data.DataTable dtEfectivo = new System.Data.DataTable("efectivo");
        private System.Data.DataTable dtNotasCredito = new System.Data.DataTable("notas_credito");
        private System.Data.DataTable dtTarjetas = new System.Data.DataTable("tarjeta");
        private System.Data.DataTable dtCheques = new System.Data.DataTable("cheques");
        private string sUser = "";
        public string proNumeroFactura { get; set; }
        /// <summary>
        /// The single-document constructor sets this to false at its start.
        /// habilitarPromocionBanpais shows its button only if this is true by the time it runs.
        /// </summary>
        public bool proPagoTarjetaCredito { get; set; }
        public bool proAplicoDescuentoBanpais { get; set; }
        public decimal proNuevoValor { get; set; }
        /// <summary>
        /// Copied from tiene_depositos. When true, the constructor calls CargarMontoDepositos as
        /// its last step.
        /// </summary>
        public bool TieneDepositos { get; set; }
        #endregion
        #region "Constructores"
        /// <summary>
        /// Constructor for a single document. The order of steps matters. Lookup data is loaded
        /// first, then the detail tables get their columns, then Determinar_Forma_Pago runs. Only
        /// after that are the grid rows searched by CargarNotaCreditoAsociada and
        /// CargarMontoDepositos, which need those rows to exist.
        /// </summary>
        public frmSeleccioneFormaPago(frmIngresoCaja.TiposDocumentos pTipoDocumento
                                    , string numerofactura
                                    , string pCliente
                                    , string sucursal
                                    , decimal monto
                                    , PgSqlConnection pConnection
                                    , string pUser
                                    , DateTime pFechaPosteo
                                    , int pTipoDocumentoRef
                                    , string codigocajero
                                    , string cajaid
                                    , string cajeroid
                                    , Galnelin.Core.Users_Login.UsersLogin pUserActual
                                    , bool tiene_depositos)
        {
            InitializeComponent();
            psConnection = pConnection;
            proPagoTarjetaCredito = false;
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            UserActual = pUserActual;
            tTipo_Documento = pTipoDocumento;
            proNumeroFactura = numerofactura;
            documentosA = new System.Collections.ArrayList();
            ListaBannerAplicarACliente = new System.Collections.ArrayList();
            ListaDeBannerActivosConClientes = new System.Collections.ArrayList();
            sSucursal = sucursal;
            // Receives pConnection directly rather than the psConnection field, though both refer
            // to the same connection here.
            CargarListaClientesBanners(pConnection);

            NumeroAndTipoDocumento item = new NumeroAndTipoDocumento();
            item.NumeroDocumento = numerofactura.Trim();
            // Stores the enum's underlying integer as text, so an enum member with value 3 would
            // be stored as "3".
            item.TipoDocumento = Convert.ToString((int)pTipoDocumento);

            documentosA.Add(item);

            sNumeroFactura = numerofactura;
            Monto = monto;
            txtMontoACancelar.Value = monto;
            txtNumeroFactura.Value = numerofactura;
            ValorInicialFactura = monto;
            txtValorInicial.Value = monto;
            sUser = pUser;
            cajero_id = cajeroid;
            caja_id = cajaid;
            lblNombreCliente.Text = pCliente;
            TipoDocumentoRef = pTipoDocumentoRef;
            lblUsuario.Text = UserActual.EmpleadoObj.Alias;
            FechaPosteo = pFechaPosteo;
            CargarTipoPago();
            CargarComboTipoPago();
            cCajero = new Galnelin.Core.Caja.Cajero(psConnection);

            // Runs only when the logged-in user's cashier code is found. txtCodigoCajero then
            // shows the cajeroid argument, not the code read from cCajero. If the code is not
            // found, both text boxes keep their designer values.
            if (cCajero.RecuperarRegistroPorCodigoCajero(UserActual.EmpleadoObj.CodigoCajero))
            {
                txtCodigoCajero.Text = cajero_id;
                txtCajeroLogueado.Text = cCajero.NombreCajero;
            }
            // Creacion de las columnas de las diferentes tablas
            // ejm masterDetalle
            dtDetallePago.Clear();
            // Clear drops only the rows and Columns.Clear drops the schema, so the Add calls below
            // never meet a column name that already exists.
            dtDetallePago.Columns.Clear();
            // Detail, cash, credit-note and card tables share these first eight columns in this
            // order. Rows are later added by position, as in CargarNotaCreditoAsociada, so
            // reordering these lines would shift the stored values.
            dtDetallePago.Columns.Add("NombreDueño", typeof(string));
            dtDetallePago.Columns.Add("TelefonoDueño", typeof(string));
            dtDetallePago.Columns.Add("IdentidadPortador", typeof(string));
            dtDetallePago.Columns.Add("NombrePortador", typeof(string));
            dtDetallePago.Columns.Add("TelefonoPortador", typeof(string));
            dtDetallePago.Columns.Add("ConfirmadoPor", typeof(string));
            dtDetallePago.Columns.Add("Emisor", typeof(int));
            dtDetallePago.Columns.Add("Monto", typeof(decimal));
            // fin columnas del masterDetalle

            // columnas de la tabla de efectivo
            dtEfectivo.Clear();
            dtEfectivo.Columns.Clear();
            dtEfectivo.Columns.Add("NombreDueño", typeof(string));
            dtEfectivo.Columns.Add("TelefonoDueño", typeof(string));
            dtEfectivo.Columns.Add("IdentidadPortador", typeof(string));
            dtEfectivo.Columns.Add("NombrePortador", typeof(string));
            dtEfectivo.Columns.Add("TelefonoPortador", typeof(string));
            dtEfectivo.Columns.Add("ConfirmadoPor", typeof(string));
            dtEfectivo.Columns.Add("Emisor", typeof(int));
            dtEfectivo.Columns.Add("Monto", typeof(decimal));
            // fin de columnas de efectivo

            // columnas de la tabla de notas de credito
            dtNotasCredito.Clear();
            dtNotasCredito.Columns.Clear();
            dtNotasCredito.Columns.Add("NombreDueño", typeof(string));
            dtNotasCredito.Columns.Add("TelefonoDueño", typeof(string));
            dtNotasCredito.Columns.Add("IdentidadPortador", typeof(string));
            dtNotasCredito.Columns.Add("NombrePortador", typeof(string));
            dtNotasCredito.Columns.Add("TelefonoPortador", typeof(string));
            dtNotasCredito.Columns.Add("ConfirmadoPor", typeof(string));
            dtNotasCredito.Columns.Add("Emisor", typeof(int));
            dtNotasCredito.Columns.Add("Monto", typeof(decimal));
            // fin de las columnas de notas de credito

            // columnas de la tabla de tarjeta
            dtTarjetas.Clear();
            dtTarjetas.Columns.Clear();
            dtTarjetas.Columns.Add("NombreDueño", typeof(string));
            dtTarjetas.Columns.Add("TelefonoDueño", typeof(string));
            dtTarjetas.Columns.Add("IdentidadPortador", typeof(string));
            dtTarjetas.Columns.Add("NombrePortador", typeof(string));
            dtTarjetas.Columns.Add("TelefonoPortador", typeof(string));
            dtTarjetas.Columns.Add("ConfirmadoPor", typeof(string));
            dtTarjetas.Columns.Add("Emisor", typeof(int));
            dtTarjetas.Columns.Add("Monto", typeof(decimal));
            // The card table appends index, Impuesto and Ultimos4Digitos after the shared eight
            // columns.
            dtTarjetas.Columns.Add("index", typeof(int));
            dtTarjetas.Columns.Add("Impuesto", typeof(decimal));
            dtTarjetas.Columns.Add("Ultimos4Digitos", typeof(string));
            // fin de columnas de Tarjeta

            // columnas de la tabla de cheques
            dtCheques.Clear();
            dtCheques.Columns.Clear();
            // The cheque table has its own nine-column layout. It has no TelefonoDueño or
            // ConfirmadoPor, and it adds NombreEmisorCheque, FechaCheque and index.
            dtCheques.Columns.Add("NombreDueño", typeof(string));
            dtCheques.Columns.Add("IdentidadPortador", typeof(string));
            dtCheques.Columns.Add("NombrePortador", typeof(string));
            dtCheques.Columns.Add("TelefonoPortador", typeof(string));
            dtCheques.Columns.Add("Emisor", typeof(int));
            dtCheques.Columns.Add("NombreEmisorCheque", typeof(string));
            dtCheques.Columns.Add("Monto", typeof(decimal));
            dtCheques.Columns.Add("FechaCheque", typeof(System.DateTime));
            dtCheques.Columns.Add("index", typeof(int));

            // fin de columnas de la tabla de cheques
            Determinar_Forma_Pago(pTipoDocumento, numerofactura);
            // The credit-note preload runs only for FacturaContado. It runs after
            // Determinar_Forma_Pago because it scans grFormaPago.Rows for the row whose tipoemisor
            // is 7.
            if(pTipoDocumento == frmIngresoCaja.TiposDocumentos.FacturaContado)
            {
                CargarNotaCreditoAsociada(numerofactura);
            }
            // Each flag comes from a separate database function keyed on proNumeroFactura. Either
            // one can hide its control when the query fails.
            cmdDescuentoBanpais.Visible = habilitarPromocionBanpais();
            lblDescuentoAplicado.Visible = habilitarLabelDescuentoAplicado();
            proAplicoDescuentoBanpais = false;
            cargarAplicaPuntosCliente();
            TieneDepositos = tiene_depositos;
            // Deposits are applied last, so they add to the DetallePago values left by the earlier
            // steps.
            if (TieneDepositos)
            {
                CargarMontoDepositos(numerofactura);
            }
        }

        /// <summary>
        /// Calls Open for any state other than Open. Callers can therefore run commands without
        /// checking the connection themselves.
        /// </summary>
        private void verificarConexion()
        {
            if (psConnection.State != System.Data.ConnectionState.Open)
                psConnection.Open();
        }

        /// <summary>
        /// Returns true only when two things hold: the promotion function returns a value that
        /// converts to true, and proPagoTarjetaCredito is already true. A null scalar converts to
        /// false. Any exception shows an error dialog and yields false, which hides the button.
        /// </summary>
        private bool habilitarPromocionBanpais()
        {
            bool bRetornar = false;
            try
            {
                verificarConexion();
                PgSqlCommand cmdEjecutarFuncion = new PgSqlCommand("SELECT  * FROM lealtad.ft_devulve_promocion_banpais_activo(:p_numero_factura)",psConnection);
                cmdEjecutarFuncion.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
                if (Convert.ToBoolean(cmdEjecutarFuncion.ExecuteScalar()))
                {
                    if(proPagoTarjetaCredito)
                        bRetornar = true;
                }
            }
            catch(Exception ex)
            {
                bRetornar = false;
                CajaDialogo.Error("Ocurrió un error" + ex);
            }
            return bRetornar;
        }

        /// <summary>
        /// Follows the same pattern as habilitarPromocionBanpais but has no card-payment condition.
        /// The label shows whenever the function reports that the promotion was applied to
        /// proNumeroFactura.
        /// </summary>
        private bool habilitarLabelDescuentoAplicado()
        {
            bool bRetornar = false;
            try
            {
                verificarConexion();
                PgSqlCommand cmdEjecutarFuncion = new PgSqlCommand("SELECT  * FROM lealtad.ft_devuelve_promocion_banpais_aplicado(:p_numero_factura)", psConnection);
                cmdEjecutarFuncion.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
                if (Convert.ToBoolean(cmdEjecutarFuncion.ExecuteScalar()))
                {
                    bRetornar = true;
                }
            }
            catch (Exception ex)
            {
                bRetornar = false;
                CajaDialogo.Error("Ocurrió un error" + ex);
            }
            return bRetornar;
        }

        /// <summary>
        /// Loads the invoice and, if it names a credit note, flags the form and puts the note's
        /// amount on the grid row whose tipoemisor is 7. That amount is also recorded as a row in
        /// dtEfectivo.
        /// </summary>
        private void CargarNotaCreditoAsociada(string pNumeroFactura)
        {
            Galnelin.Core.Factura factura = new Galnelin.Core.Factura(ref psConnection);
            // The && short-circuits, so NumeroNotaCreditoAsociada is read only after the invoice
            // record was recovered.
            if(factura.RecuperarRegistro(pNumeroFactura) && !string.IsNullOrEmpty(factura.NumeroNotaCreditoAsociada))
            {
                lblNotaCredito.Text = "Hay Nota de Credito adjunta!";
                // The chained assignment sets NotaCreditoAsociada to true and then shows the label
                // with the same value.
                lblNotaCredito.Visible = NotaCreditoAsociada = true;
                Galnelin.Core.NotaCredito nota = new Galnelin.Core.NotaCredito(psConnection);
                // If the note itself cannot be recovered, the label stays visible but the grid and
                // dtEfectivo are left unchanged.
                if(nota.RecuperarRegistro(factura.NumeroNotaCreditoAsociada))
                {
                    foreach (UltraGridRow _row in grFormaPago.Rows)
                    {
                        if (_row.Cells["tipoemisor"].Value != DBNull.Value && _row.Cells["tipoemisor"].Value != null && Convert.ToInt32(_row.Cells["tipoemisor"].Value) == 7)
                        {
                            // Disabling these two events keeps the grid's CellChange and
                            // AfterCellUpdate handlers from firing for the programmatic writes
                            // below. They are re-enabled before the totals are recomputed.
                            grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            _row.Cells["DetallePago"].Value = nota.Monto;
                            _row.Cells["marcada"].Value = true;
                            // insertar dato a la tabla de efectivo
                            dtEfectivo.Rows.Add("", "", "", "", "", "", Convert.ToInt32(_row.Cells["tipoemisor"].Value), nota.Monto);
                            // AcceptChanges marks the new row as Unchanged, so it does not count
                            // as a pending insert in later change tracking.
                            dtEfectivo.AcceptChanges();
                            grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            // Totals are recomputed once for each matching row, after the events
                            // are back on.
                            CalcularSaldo();
                            CalcularCambio();
                        }
                    }            
                }
            }
        }

        /// <summary>
        /// Reads the document's deposits and writes them into the grid. Reused deposits add their
        /// monto_utilizar to the row whose tipoemisor is 0. The first non-reused deposit fills the
        /// existing row with tipoemisor 11. Every later non-reused deposit appends a new "DEPOSITO
        /// A CUENTA" row. For example, with a reused deposit of 50 followed by new deposits of 300
        /// and 200: 50 is added to the tipoemisor 0 row, 300 fills the row with tipoemisor 11, and
        /// 200 gets a row of its own.
        /// </summary>
        private void CargarMontoDepositos(string numerofactura)
        {
            verificarConexion();

            PgSqlCommand cmdDevuelveTotalDepositos = new PgSqlCommand("SELECT  * FROM api_facturacion.ft_proc_obtener_total_depositos(:p_numero_factura)", psConnection);
            // Binds proNumeroFactura, which the single-document constructor set to the same number
            // it passes in.
            cmdDevuelveTotalDepositos.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmdDevuelveTotalDepositos);
            System.Data.DataTable dtDeposito = new System.Data.DataTable();
            da.Fill(dtDeposito);
            int contador = 0;

            foreach (System.Data.DataRow _row in dtDeposito.Rows)
            {
                decimal monto = Convert.ToDecimal(_row["monto"]);
                decimal monto_utilizar = Convert.ToDecimal(_row["monto_utilizar"]);
                // For reused deposits only the monto_utilizar portion is applied, added on top of
                // whatever the tipoemisor 0 row already holds.
                if (Convert.ToBoolean(_row["deposito_reutilizado"]))
                {
                    foreach (UltraGridRow gridRow in grFormaPago.Rows)
                    {
                        if (gridRow.Cells["tipoemisor"].Value != DBNull.Value && gridRow.Cells["tipoemisor"].Value != null && Convert.ToInt32(gridRow.Cells["tipoemisor"].Value) == 0)
                        {
                            // The row and its DetallePago cell are activated and put into edit
                            // mode before the values are written.
                            gridRow.Activate();
                            gridRow.Selected = true;
                            grFormaPago.ActiveRow = gridRow;
                            grFormaPago.ActiveCell = gridRow.Cells["Detallepago"];
                            grFormaPago.ActiveCell.Activate();
                            grFormaPago.ActiveCell.Selected = true;
                            grFormaPago.PerformAction(UltraGridAction.EnterEditMode);
                            decimal monto_final = Convert.ToDecimal(gridRow.Cells["DetallePago"].Value);
                            monto_final += monto_utilizar;
                            gridRow.Cells["DetallePago"].Value = monto_final;
                            gridRow.Cells["marcada"].Value = true;
                        }
                    }
                    // The continue skips contador++, so reused deposits never count toward
                    // choosing the first non-reused deposit.
                    continue;
                }
                else
                {
                    // These fields are overwritten for each non-reused deposit and are also copied
                    // into that deposit's grid row.
                    sCuentaBancaria = _row["numero_cuenta"].ToString();
                    // This is an unboxing cast, so it succeeds only if codigo_banco comes back as
                    // a boxed int; any other numeric type throws.
                    iCodigoBanco = (int)_row["codigo_banco"];
                    // Only the first non-reused deposit (contador 0) reuses the existing row with
                    // tipoemisor 11. The full monto is written there, replacing any earlier value.
                    if (contador == 0)
                    {
                        foreach (UltraGridRow gridRow in grFormaPago.Rows)
                        {
                            if (gridRow.Cells["tipoemisor"].Value != DBNull.Value && gridRow.Cells["tipoemisor"].Value != null && Convert.ToInt32(gridRow.Cells["tipoemisor"].Value) == 11)
                            {                                
                                gridRow.Activate();
                                gridRow.Selected = true;
                                grFormaPago.ActiveRow = gridRow;
                                grFormaPago.ActiveCell = gridRow.Cells["Detallepago"];
                                grFormaPago.ActiveCell.Activate();
                                grFormaPago.ActiveCell.Selected = true;
                                grFormaPago.PerformAction(UltraGridAction.EnterEditMode);
                                gridRow.Cells["DetallePago"].Value = monto;
                                gridRow.Cells["marcada"].Value = true;
                                gridRow.Cells["codigo_banco"].Value = iCodigoBanco;
                                gridRow.Cells["cuenta"].Value = sCuentaBancaria;
                            }
                        }
                    }
                    else
                    {
                        (grFormaPago.DataSource as DataTable).Rows.Add(11, "DEPOSITO A CUENTA", true, _row["monto"].ToString(), "1", "0");

                        // After the new row is added, every row gets comision_extraf set to 0 and
                        // a read-only descripcion.
                        foreach (UltraGridRow gridRow in grFormaPago.Rows)
                        {
                            gridRow.Cells["comision_extraf"].Value = 0;
                            gridRow.Cells["descripcion"].Activation = Activation.NoEdit;
                            // Impuesto stays editable only on rows whose tipoemisor is 1.
                            if (Convert.ToInt32(gridRow.Cells["tipoemisor"].Value) != 1)
                            {
                                gridRow.Cells["Impuesto"].Activation = Activation.NoEdit;
                            }
                        }

                        // The code takes the last grid row to be the one just added to the
                        // DataSource. It activates that row and puts its DetallePago cell into
                        // edit mode.
                        grFormaPago.Rows[grFormaPago.Rows.Count - 1].Activate();
                        grFormaPago.Rows[grFormaPago.Rows.Count - 1].Selected = true;
                        grFormaPago.ActiveRow = grFormaPago.Rows[grFormaPago.Rows.Count - 1];
                        grFormaPago.ActiveCell = grFormaPago.Rows[grFormaPago.Rows.Count - 1].Cells["Detallepago"];
                        grFormaPago.ActiveCell.Activate();
                        grFormaPago.ActiveCell.Selected = true;
                        grFormaPago.PerformAction(UltraGridAction.EnterEditMode);

                        // The marcada, codigo_banco and cuenta writes below happen with the events
                        // off. The events stay off through CalcularSaldo and CalcularCambio and
                        // are restored afterwards.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.ActiveRow.Cells["marcada"].Value = true;
                        grFormaPago.ActiveRow.Cells["codigo_banco"].Value = iCodigoBanco;
                        grFormaPago.ActiveRow.Cells["cuenta"].Value = sCuentaBancaria;

                        CalcularSaldo();
                        CalcularCambio();
                        grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                    }
                }
                // Counts only non-reused deposits, because the reused branch leaves through
                // continue.
                contador++;
            }
        }

        /// <summary>
        /// Constructor for paying several selected grid rows together. It derives the document
        /// list, numbers, client names and total from the selected rows. It does not take an enum
        /// document type or run the single-document credit-note, promotion or deposit steps.
        /// </summary>
        public frmSeleccioneFormaPago(PgSqlConnection pConnection
                                , string sucursal
                                , Selected pfilaseleccionadas
                                , string pUser
                                , DateTime pFechaPosteo
                                , decimal monto
                                , int pTipoDocumentoRef
                                , string codigocajero
                                , string cajaid
                                , string cajeroid
                                , Galnelin.Core.Users_Login.UsersLogin pUserActual)
        {
            InitializeComponent();
            psConnection = pConnection;

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            UserActual = pUserActual;
            bPagoMultiple = true;
            slFilasSeleccionadas = pfilaseleccionadas;
            sSucursal = sucursal;
            caja_id = cajaid;
            documentosA = new System.Collections.ArrayList();
            ListaBannerAplicarACliente = new System.Collections.ArrayList();
            ListaDeBannerActivosConClientes = new System.Collections.ArrayList();
            CargarListaClientesBanners(pConnection);

            decimal monto_calc;
            monto_calc = 0;
            lblNombreCliente.Text = "";

            // Each selected row must provide numerofactura, tipo, cliente and valor_1 cells.
            foreach (UltraGridRow sRow in slFilasSeleccionadas.Rows)
            {
                Galnelin.CuentasxCobrar.NumeroAndTipoDocumento item = new Galnelin.CuentasxCobrar.NumeroAndTipoDocumento();
                item.NumeroDocumento = sRow.Cells["numerofactura"].Value.ToString();
                item.TipoDocumento = sRow.Cells["tipo"].Value.ToString();
                // Overwritten on every pass, so proNumeroFactura ends as the last selected row's
                // number. That number is what cargarAplicaPuntosCliente queries with.
                proNumeroFactura = sRow.Cells["numerofactura"].Value.ToString();
                documentosA.Add(item);

                // The numbers build up with a trailing comma. For example, rows F1 (valor_1 100)
                // and F2 (valor_1 250) give "F1,F2," here, and monto_calc reaches 350.
                txtNumeroFactura.Text = txtNumeroFactura.Text.Trim() + sRow.Cells["numerofactura"].Value.ToString() + ",";
                lblNombreCliente.Text = lblNombreCliente.Text + sRow.Cells["cliente"].Text.Trim() + ", ";
                monto_calc = monto_calc + Convert.ToDecimal(sRow.Cells["valor_1"].Value);
                // tTipo_Documento becomes FacturaContado only when pTipoDocumentoRef is 1.
                // Otherwise it keeps its default value.
                if (pTipoDocumentoRef == 1)
                {
                    tTipo_Documento = Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.FacturaContado;
                }
            }

            // A smaller font leaves room for the comma-separated list of client names, which keeps
            // its trailing ", ".
            lblNombreCliente.Appearance.FontData.SizeInPoints = 8.5f;
            // Removes the final character, the trailing comma, so "F1,F2," becomes "F1,F2".
            txtNumeroFactura.Text = txtNumeroFactura.Text.Trim().Substring(0, txtNumeroFactura.Text.Trim().Length - 1);
            Monto = monto_calc;
            txtMontoACancelar.Value = monto_calc;
            ValorInicialFactura = monto_calc;
            txtValorInicial.Value = monto_calc;
            sUser = pUser;
            TipoDocumentoRef = pTipoDocumentoRef;
            lblUsuario.Text = UserActual.EmpleadoObj.Alias;
            FechaPosteo = pFechaPosteo;
            CargarTipoPago();
            CargarComboTipoPago();
            cCajero = new Galnelin.Core.Caja.Cajero(psConnection);

            if (cCajero.RecuperarRegistroPorCodigoCajero(UserActual.EmpleadoObj.CodigoCajero))
            {
                // Unlike the single-document path, cajero_id here comes from the recovered cashier
                // record, trimmed. It is set only when that record is found.
                txtCodigoCajero.Text = cajero_id = cCajero.CodigoCajero.Trim();
                txtCajeroLogueado.Text = cCajero.NombreCajero;
            }
            // Creacion de las columnas de las diferentes tablas
            // ejm masterDetalle
            dtDetallePago.Clear();
            dtDetallePago.Columns.Clear();
            dtDetallePago.Columns.Add("NombreDueño", typeof(string));
            dtDetallePago.Columns.Add("TelefonoDueño", typeof(string));
            dtDetallePago.Columns.Add("IdentidadPortador", typeof(string));
            dtDetallePago.Columns.Add("NombrePortador", typeof(string));
            dtDetallePago.Columns.Add("TelefonoPortador", typeof(string));
            dtDetallePago.Columns.Add("ConfirmadoPor", typeof(string));
            dtDetallePago.Columns.Add("Emisor", typeof(int));
            dtDetallePago.Columns.Add("Monto", typeof(decimal));
            // fin columnas del masterDetalle

            // columnas de la tabla de efectivo
            dtEfectivo.Clear();
            dtEfectivo.Columns.Clear();
            dtEfectivo.Columns.Add("NombreDueño", typeof(string));
            dtEfectivo.Columns.Add("TelefonoDueño", typeof(string));
            dtEfectivo.Columns.Add("IdentidadPortador", typeof(string));
            dtEfectivo.Columns.Add("NombrePortador", typeof(string));
            dtEfectivo.Columns.Add("TelefonoPortador", typeof(string));
            dtEfectivo.Columns.Add("ConfirmadoPor", typeof(string));
            dtEfectivo.Columns.Add("Emisor", typeof(int));
            dtEfectivo.Columns.Add("Monto", typeof(decimal));
            // fin de columnas de efectivo

            // columnas de la tabla de tarjeta
            dtTarjetas.Clear();
            dtTarjetas.Columns.Clear();
            dtTarjetas.Columns.Add("NombreDueño", typeof(string));
            dtTarjetas.Columns.Add("TelefonoDueño", typeof(string));
            dtTarjetas.Columns.Add("IdentidadPortador", typeof(string));
            dtTarjetas.Columns.Add("NombrePortador", typeof(string));
            dtTarjetas.Columns.Add("TelefonoPortador", typeof(string));
            dtTarjetas.Columns.Add("ConfirmadoPor", typeof(string));
            dtTarjetas.Columns.Add("Emisor", typeof(int));
            dtTarjetas.Columns.Add("Monto", typeof(decimal));
            dtTarjetas.Columns.Add("index", typeof(int));
            dtTarjetas.Columns.Add("Impuesto", typeof(decimal));
            dtTarjetas.Columns.Add("Ultimos4Digitos", typeof(string));
            // fin de columnas de Tarjeta

            // columnas de la tabla de cheques
            dtCheques.Clear();
            dtCheques.Columns.Clear();
            dtCheques.Columns.Add("NombreDueño", typeof(string));
            dtCheques.Columns.Add("IdentidadPortador", typeof(string));
            dtCheques.Columns.Add("NombrePortador", typeof(string));
            dtCheques.Columns.Add("TelefonoPortador", typeof(string));
            dtCheques.Columns.Add("Emisor", typeof(int));
            dtCheques.Columns.Add("NombreEmisorCheque", typeof(string));
            dtCheques.Columns.Add("Monto", typeof(decimal));
            dtCheques.Columns.Add("FechaCheque", typeof(System.DateTime));
            dtCheques.Columns.Add("index", typeof(int));
            // fin de columnas de la tabla de cheques

            Determinar_Forma_Pago(pfilaseleccionadas);
            // Both constructors start with no promotion discount applied.
            proAplicoDescuentoBanpais = false;
            cargarAplicaPuntosCliente();
        }

        /// <summary>
        /// Asks whether the invoice in proNumeroFactura earns loyalty points and stores the answer
        /// in ProAcreditarPuntosCliente. Unlike the promotion checks, it does not call
        /// verificarConexion first.
        /// </summary>
        private void cargarAplicaPuntosCliente()
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_verifica_factura_aplica_puntos_cliente_lealtad(:p_numerofactura);", psConnection);
            cmd.Parameters.Add("p_numerofactura", PgSqlType.VarChar).Value = proNumeroFactura;
            try
            {
                ProAcreditarPuntosCliente = Convert.ToBoolean(cmd.ExecuteScalar());
                // The warning label is visible exactly when points do not apply.
                lblAcreditarPuntosCliente.Visible = !ProAcreditarPuntosCliente;
            }
            catch(Exception e)
            {
                // On failure the error is shown, and ProAcreditarPuntosCliente and the label are
                // left as they were.
                CajaDialogo.Error("Error al intentar verificar si aplica puntos, Error: ",e);
            }
        }
        #endregion
    }
}
