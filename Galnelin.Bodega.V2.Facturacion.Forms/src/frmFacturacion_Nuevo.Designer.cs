using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion.Clases;
using Galnelin.Bodega.V2.Facturacion.Components;
using Galnelin.Core;
using Galnelin.Core.Televentas;
using Galnelin.Core.Users_Login;
using Core.Clases.CajaDialogo;
using Core.Lealtad.Clases;
using SistemaLealtadCliente;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>
    /// The point-of-sale quote and invoice form: its constructors, controls and the checks and steps that the other
    /// pieces call. A work order opens it with its payment form, purchase order and days; it then only quotes, and
    /// hands the quote's number back (NumeroCotizacion) with DialogResult OK.
    /// </summary>
    public partial class frmFacturacion_Nuevo : Form
    {
        private PgSqlConnection pscConnection;
        private Sucursal soSucursal;
        private UsersLogin UserActual;
        private Tools.TipoFacturacion tFacturacion;
        private MonedaCambio mcCambio;
        private decimal dISC;
        private decimal dCTC;
        /// <summary>Quick mode (the quick quoter): the customer and seller are asked in one small window.</summary>
        public bool CodB;
        private bool pasar = true;
        private bool bModificar;
        private string sNumeroCotizacion = "";
        private bool esOrdenTrabajo;
        private int iTipoFactura;
        private int iDias;
        private string sOrdenCompra = "";
        private int iOrdenTrabajoId;
        private int codigotipoprecio;
        private int ClienteLealtadIDEncontradoEnTarjeta;
        private Ticket ticket_televentas;
        private string Pro_userToken;
        private bool EsRefacturacion;
        private string NumeroFacturaReferenciaRefactura = "";
        private EstadoLabelRefacturacion LabelRefacturacionEstado = EstadoLabelRefacturacion.Normal;
        private bool Pro_SucursalFacturaCCP;
        private bool Pro_Es_Factura_CCP;
        private bool Pro_Vendedor_EsAval;
        private bool Pro_VendedorAvalAplicaCCP;
        private bool Pro_HayClienteExclusivo;
        private int Pro_ClienteExperto;
        private decimal Pro_Monto_Disponible_Vendedor;
        private decimal Pro_Monto_Vencido;
        private bool Pro_TieneSaldoVencido;
        private string Pro_CodigoVendedor = "";
        private string Pro_CuentaCredito_CCP = "";
        private string Pro_JefeComercial_Autorizo = "";
        private string Pro_VendedorAval = "";

        private dsCotizacion dsCotizacion1;
        private UltraLabel lblTitulo;
        private UltraExplorerBar uExplorer;
        private cEncabezadoFactura cEncabezadoFactura2;
        private cDetalleFactura cDetalleFactura1;
        private cOpcionesFactura cOpcionesFactura1;
        private UltraButton cmdNuevo;
        private UltraButton cmdCotizar;
        private UltraButton cmdFacturar;
        private UltraButton cmdCerrar;
        private CheckBox chkEntregaSucursal;
        private Panel pnlAplicaCCP;
        private Label lblAplicaCCP;
        private PictureBox picAplicaCCP;
        private PictureBox picNoAPlicaCCP;
        private Timer Timer_lblTitulo;

        public frmFacturacion_Nuevo(PgSqlConnection pConnection, Sucursal pSucursal, UsersLogin pUsuario, Tools.TipoFacturacion pTipoFacturacion)
        {
            InitializeComponent();
            pscConnection = pConnection;
            soSucursal = pSucursal;
            UserActual = pUsuario;
            tFacturacion = pTipoFacturacion;
            if (pscConnection.State != ConnectionState.Open)
                pscConnection.Open();
            mcCambio = new MonedaCambio(pscConnection, soSucursal);
            PgSqlDataReader parametros = new PgSqlCommand("select isc, ctc from public.comisiones_parametros", pscConnection).ExecuteReader();
            if (parametros.Read())
            {
                dISC = parametros.GetDecimal(0);
                dCTC = parametros.GetDecimal(1);
            }
            parametros.Close();
            PgSqlCommand ccp = new PgSqlCommand("select count(*) from public.ccp_sucursales where sucursal = :sucursal", pscConnection);
            ccp.Parameters.Add("sucursal", PgSqlType.VarChar).Value = soSucursal.NumSucursal;
            Pro_SucursalFacturaCCP = Convert.ToInt32(ccp.ExecuteScalar()) > 0;
            Pro_CodigoVendedor = UserActual.CodigoEmpleado;
            ValidarVendedorEsAval(Pro_CodigoVendedor, false);
            ObtenerMontoCreditoCCPVendedor(Pro_CodigoVendedor, false);

            cEncabezadoFactura2.Connection = cDetalleFactura1.Connection = cOpcionesFactura1.Connection = pscConnection;
            cEncabezadoFactura2.TipoFacturacion = tFacturacion;
            cDetalleFactura1.Sucursal = soSucursal.NumSucursal;
            TipoFactura(tFacturacion);
            ClearWindowAndControls();
        }

        /// <summary>For a work order: it keeps its payment form (iTipoFactura), purchase order and credit days, and only quotes.</summary>
        public frmFacturacion_Nuevo(PgSqlConnection pConnection, Sucursal pSucursal, UsersLogin pUsuario, Tools.TipoFacturacion pTipoFacturacion,
            int pTipoFactura, string pOrdenCompra, int pDias, int pOrdenTrabajoId)
            : this(pConnection, pSucursal, pUsuario, pTipoFacturacion)
        {
            esOrdenTrabajo = true;
            iTipoFactura = pTipoFactura;
            sOrdenCompra = pOrdenCompra;
            iDias = pDias;
            iOrdenTrabajoId = pOrdenTrabajoId;
            borrado();
        }

        /// <summary>The number of the quote last made or loaded.</summary>
        public string NumeroCotizacion
        {
            get { return sNumeroCotizacion; }
        }

        private void InitializeComponent()
        {
            dsCotizacion1 = new dsCotizacion();
            lblTitulo = new UltraLabel();
            uExplorer = new UltraExplorerBar();
            cEncabezadoFactura2 = new cEncabezadoFactura();
            cDetalleFactura1 = new cDetalleFactura();
            cOpcionesFactura1 = new cOpcionesFactura();
            cmdNuevo = new UltraButton();
            cmdCotizar = new UltraButton();
            cmdFacturar = new UltraButton();
            cmdCerrar = new UltraButton();
            chkEntregaSucursal = new CheckBox();
            pnlAplicaCCP = new Panel();
            lblAplicaCCP = new Label();
            picAplicaCCP = new PictureBox();
            picNoAPlicaCCP = new PictureBox();
            Timer_lblTitulo = new Timer();
            Panel pnlBotones = new Panel();
            SuspendLayout();

            lblTitulo.Dock = DockStyle.Top;
            lblTitulo.Height = 36;
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            lblTitulo.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblTitulo.ForeColor = Color.White;
            lblTitulo.BackColor = Color.SteelBlue;
            lblTitulo.Appearance.BackColor = Color.SteelBlue;

            uExplorer.Dock = DockStyle.Left;
            uExplorer.Width = 200;
            UltraExplorerBarGroup cotizacion = uExplorer.Groups.Add("cotizacion", "Cotización");
            cotizacion.Items.Add("recuperarcotizacion", "Recuperar cotización");
            cotizacion.Items.Add("trabajosugerido", "Trabajos sugeridos");
            cotizacion.Items.Add("imprimir", "Imprimir cotización");
            cotizacion.Items.Add("enviarcorreo", "Enviar cotización por correo");
            cotizacion.Items.Add("cotizador_rapido", "Cotizador rápido");
            UltraExplorerBarGroup clientes = uExplorer.Groups.Add("clientes", "Clientes");
            clientes.Items.Add("asignar_cliente_exclusivo", "Tarjeta cliente exclusivo");
            clientes.Items.Add("asignar_cliente_experto", "Tarjeta cliente experto");
            UltraExplorerBarGroup factura = uExplorer.Groups.Add("factura", "Factura");
            factura.Items.Add("recuperar_factura", "Refacturar factura");
            uExplorer.ItemClick += uExplorer_ItemClick;

            cEncabezadoFactura2.Dock = DockStyle.Top;
            cEncabezadoFactura2.LastControl += cHeaderFactura1_LastControl;
            cEncabezadoFactura2.Chain += cHeaderFactura1_Chain;
            cEncabezadoFactura2.InputError += cHeaderFactura1_InputError;
            cEncabezadoFactura2.OnCargarClienteTiendaDefault += cEncabezadoFactura2_OnCargarClienteTiendaDefault;
            cEncabezadoFactura2.txtCuentaCredito.Validated += (s, e) => cOpcionesFactura1.ccClienteCredito = cEncabezadoFactura2.ClienteCredito;
            cDetalleFactura1.Dock = DockStyle.Fill;
            cDetalleFactura1.dsCotizacion1 = dsCotizacion1;
            cDetalleFactura1.LastControl += cDetalleFactura1_LastControl;
            cDetalleFactura1.Chain += cDetalleFactura1_Chain;
            cDetalleFactura1.InputError += cDetalleFactura1_InputError;
            cOpcionesFactura1.Dock = DockStyle.Bottom;
            cOpcionesFactura1.LastControl += cOpcionesFactura1_LastControl;
            cOpcionesFactura1.Chain += cOpcionesFactura1_Chain;
            cOpcionesFactura1.ExentoImpuestoChanged += cOpcionesFactura1_ExentoImpuestoChanged;

            pnlBotones.Dock = DockStyle.Bottom;
            pnlBotones.Height = 44;
            Boton(cmdNuevo, "&Nuevo", 0, cmdNuevo_Click);
            Boton(cmdCotizar, "&Cotizar", 1, cmdCotizar_Click);
            Boton(cmdFacturar, "&Facturar", 2, cmdFacturar_Click);
            Boton(cmdCerrar, "Ce&rrar", 3, cmdCerrar_Click);
            chkEntregaSucursal.Text = "Entrega en otra sucursal";
            chkEntregaSucursal.Location = new Point(470, 12);
            chkEntregaSucursal.AutoSize = true;
            pnlAplicaCCP.Location = new Point(680, 4);
            pnlAplicaCCP.Size = new Size(200, 36);
            pnlAplicaCCP.Visible = false;
            picAplicaCCP.Location = picNoAPlicaCCP.Location = new Point(4, 4);
            picAplicaCCP.Size = picNoAPlicaCCP.Size = new Size(28, 28);
            picAplicaCCP.BackColor = Color.LimeGreen;
            picNoAPlicaCCP.BackColor = Color.Red;
            lblAplicaCCP.Location = new Point(40, 10);
            lblAplicaCCP.AutoSize = true;
            lblAplicaCCP.Font = new Font("Arial", 10F, FontStyle.Bold);
            pnlAplicaCCP.Controls.AddRange(new Control[] { picAplicaCCP, picNoAPlicaCCP, lblAplicaCCP });
            pnlBotones.Controls.AddRange(new Control[] { cmdNuevo, cmdCotizar, cmdFacturar, cmdCerrar, chkEntregaSucursal, pnlAplicaCCP });

            Timer_lblTitulo.Interval = 500;
            Timer_lblTitulo.Tick += Timer_lblTitulo_Tick;

            Controls.Add(cDetalleFactura1);
            Controls.Add(cOpcionesFactura1);
            Controls.Add(cEncabezadoFactura2);
            Controls.Add(pnlBotones);
            Controls.Add(uExplorer);
            Controls.Add(lblTitulo);
            ClientSize = new Size(1120, 640);
            Name = "frmFacturacion_Nuevo";
            Text = "Facturación";
            ResumeLayout(false);

            void Boton(UltraButton boton, string texto, int posicion, EventHandler click)
            {
                boton.Text = texto;
                boton.Location = new Point(8 + posicion * 112, 6);
                boton.Size = new Size(104, 32);
                boton.Click += click;
                pnlBotones.Controls.Add(boton);
            }
        }

        /// <summary>The title of the billing type (the quick quoter has its own), in its usual colour.</summary>
        private void TipoFactura(Tools.TipoFacturacion tipo)
        {
            string[] titulos = { "", "FACTURACION", "FACTURACION DETALLE", "FACTURACION MAYORISTA", "FACTURACION FLOTA", "FACTURACION ORDEN",
                                 "FACTURACION TICKET", "FACTURACION HOJA DE REPUESTO", "FACTURACION FORZADA" };
            lblTitulo.Text = CodB ? "COTIZADOR RAPIDO" : titulos[(int)tipo];
            lblTitulo.ForeColor = Color.White;
            lblTitulo.Appearance.BackColor2 = Color.SteelBlue;
            Text = lblTitulo.Text;
        }

        /// <summary>While re-invoicing, the title blinks.</summary>
        private void Timer_lblTitulo_Tick(object sender, EventArgs e)
        {
            if (LabelRefacturacionEstado == EstadoLabelRefacturacion.Normal)
            {
                Timer_lblTitulo.Stop();
                lblTitulo.ForeColor = Color.White;
                return;
            }
            lblTitulo.ForeColor = lblTitulo.ForeColor == Color.White ? Color.Yellow : Color.White;
        }

        /// <summary>The header, lines and options hold what a quote or invoice needs; otherwise says what is missing.</summary>
        private bool IsOk()
        {
            if (cEncabezadoFactura2.NombreCliente.Trim() == "")
                return Falta("Ingrese el nombre del cliente.", cEncabezadoFactura2.txtNombreCliente);
            var lineas = dsCotizacion1.cotizacionesdetalle.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            if (lineas.Count == 0)
                return Falta("Ingrese al menos un producto.", cDetalleFactura1);
            if (lineas.Any(r => Convert.ToString(r["codigoproducto"]).Trim() == ""))
                return Falta("Hay líneas sin producto.", cDetalleFactura1);
            Vendedor vendedor = new Vendedor(ref pscConnection);
            if (!vendedor.RecuperarRegistro(cOpcionesFactura1.CodigoVendedor))
                return Falta("El código de vendedor no existe.", cOpcionesFactura1.txtCodigoVendedor);
            Mecanico mecanico = new Mecanico(ref pscConnection);
            if (cOpcionesFactura1.CodigoMecanico.Trim() != "" && !mecanico.RecuperarRegistro(cOpcionesFactura1.CodigoMecanico.Trim()))
                return Falta("El código de mecánico no existe.", cOpcionesFactura1.txtCodigoMecanico);
            if (cOpcionesFactura1.EsExenta && cOpcionesFactura1.CarnetExoneracion.Trim() == "")
                return Falta("Una venta exenta de impuesto necesita el carnet de exoneración.", cOpcionesFactura1.txtCarnetExoneracion);
            return true;
        }

        private bool Falta(string mensaje, Control control)
        {
            AlertasSistema.Error(mensaje);
            control.Focus();
            return false;
        }

        /// <summary>The note the call centre left on the quote ("" when none).</summary>
        private string RecueperarNotaAdicional(string numeroCotizacion)
        {
            PgSqlCommand cmd = new PgSqlCommand("select nota from public.cotizaciones_nota_adicional where numerocotizacion = :numero", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroCotizacion;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        /// <summary>The overdue invoices of the account, as a text for the quote's observations.</summary>
        private string VerificaSaldosVencidosCuentaCredito(ClienteCredito cuenta, ref PgSqlConnection psConnection)
        {
            PgSqlCommand cmd = new PgSqlCommand("select numerofactura, fechavence, saldo from public.ft_saldos_vencidos_cuenta_credito(:cuenta)", psConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = cuenta.CuentaCredito;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string texto = "";
            while (dr.Read())
                texto += "\nFactura " + dr.GetString(0) + " vencida el " + dr.GetDateTime(1).ToString("dd/MM/yyyy") + ": " + dr.GetDecimal(2).ToString("N2");
            dr.Close();
            return texto == "" ? "CUENTA SIN SALDOS VENCIDOS" : "SALDOS VENCIDOS DE LA CUENTA " + cuenta.CuentaCredito.Trim() + ":" + texto;
        }

        /// <summary>A credit sale needs an account with nothing overdue whose limit covers its balance and this sale.</summary>
        private bool ValidarCuentaCredito(ClienteCredito cuenta)
        {
            ClienteCredito actual = new ClienteCredito(pscConnection);
            if (!actual.RecuperarRegistro(cuenta.CuentaCredito))
            {
                AlertasSistema.Error("La cuenta de crédito " + cuenta.CuentaCredito + " no existe.");
                return false;
            }
            ValidarClienteTieneSaldosVencidos(actual.CuentaCredito);
            if (Pro_TieneSaldoVencido)
            {
                AlertasSistema.Error("La cuenta " + actual.CuentaCredito + " tiene saldos vencidos por " + Pro_Monto_Vencido.ToString("N2") + ".");
                return false;
            }
            decimal saldo = actual.Saldo();
            if (actual.LimiteCredito > 0 && saldo + cDetalleFactura1.Total > actual.LimiteCredito)
            {
                AlertasSistema.Error("La venta excede el límite de crédito de la cuenta (" + actual.LimiteCredito.ToString("N2") + "): su saldo es "
                    + saldo.ToString("N2") + ".");
                return false;
            }
            return true;
        }

        /// <summary>The expert customer's short-term credit account (made on its first CCP sale) becomes the sale's account.</summary>
        private void ValidacionCreacionCuentaCreditoExperto(int formaPago)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_crear_cuenta_ccp_experto(:cliente, :formapago)", pscConnection);
            cmd.Parameters.Add("cliente", PgSqlType.Int).Value = Pro_ClienteExperto;
            cmd.Parameters.Add("formapago", PgSqlType.Int).Value = formaPago;
            Pro_CuentaCredito_CCP = Convert.ToString(cmd.ExecuteScalar());
            ClienteCredito cuenta = new ClienteCredito(pscConnection);
            cuenta.RecuperarRegistro(Pro_CuentaCredito_CCP);
            cEncabezadoFactura2.ClienteCredito = cuenta;
            cEncabezadoFactura2.txtCuentaCredito.Text = Pro_CuentaCredito_CCP;
            cEncabezadoFactura2.TipoPago = 2;
            cOpcionesFactura1.ccClienteCredito = cuenta;
        }

        private void ValidarClienteTieneSaldosVencidos(string cuentaCredito)
        {
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(sum(saldo), 0) from public.ft_saldos_vencidos_cuenta_credito(:cuenta)", pscConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = cuentaCredito;
            Pro_Monto_Vencido = Convert.ToDecimal(cmd.ExecuteScalar());
            Pro_TieneSaldoVencido = Pro_Monto_Vencido > 0;
        }

        /// <summary>Whether the seller guarantees short-term credit; pAvalQueAutoriza asks whether the guarantor who authorized may do so now.</summary>
        private void ValidarVendedorEsAval(string codigoVendedor, bool pAvalQueAutoriza)
        {
            PgSqlCommand cmd = new PgSqlCommand("select count(*) from public.ccp_avales where codigovendedor = :codigo and (aplica_ccp or not :autoriza)", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoVendedor ?? "").Trim();
            cmd.Parameters.Add("autoriza", PgSqlType.Boolean).Value = pAvalQueAutoriza;
            bool esAval = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            if (pAvalQueAutoriza)
                Pro_VendedorAvalAplicaCCP = esAval;
            else
                Pro_Vendedor_EsAval = esAval;
        }

        /// <summary>What the guarantor may still lend on short-term credit; pMostrar also tells the user.</summary>
        private void ObtenerMontoCreditoCCPVendedor(string codigoVendedor, bool pMostrar)
        {
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_monto_disponible_aval_ccp(:codigo)", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoVendedor ?? "").Trim();
            Pro_Monto_Disponible_Vendedor = Convert.ToDecimal(cmd.ExecuteScalar());
            if (pMostrar)
                CajaDialogo.Information("Crédito corto plazo disponible: " + Pro_Monto_Disponible_Vendedor.ToString("N2"));
        }

        private bool ValidarClienteExpertoAplicaCCP()
        {
            ClienteLealtad experto = new ClienteLealtad(pscConnection);
            return experto.RecuperarRegistro(Pro_ClienteExperto) && experto.AplicaCCP;
        }

        /// <summary>A quote on a credit account asks for the account customer's exclusive card, which gives its discount, keeping the account.</summary>
        private void CargarDatos_TarjetaLealtadParaCuentaCredito(ClienteCredito cuenta)
        {
            frmDeslizarTarjeta tarjeta = new frmDeslizarTarjeta(pscConnection, ClienteLealtad.TipoCliente_Lealtad.Exclusivo);
            tarjeta.Text += " - cuenta " + cuenta.CuentaCredito.Trim();
            if (tarjeta.ShowDialog(this) != DialogResult.OK)
                return;
            cEncabezadoFactura2.txtClienteExclusivo.Value = tarjeta.ClienteID_Encontrado;
            cDetalleFactura1.ClienteExclusivo = tarjeta.ClienteID_Encontrado;
            cDetalleFactura1.ClienteExclusivoRecalcularPrecios();
        }

        /// <summary>Bills the branch's store customer.</summary>
        private void cEncabezadoFactura2_OnCargarClienteTiendaDefault(object sender, EventArgs e)
        {
            Cliente tienda = new Cliente(pscConnection);
            if (!tienda.RecuperarClienteTiendaSucursal(soSucursal.NumSucursal))
                return;
            cEncabezadoFactura2.Cliente = tienda;
            cEncabezadoFactura2.NombreCliente = tienda.Nombre;
        }

        /// <summary>The quick quoter: another window of this billing, in quick mode.</summary>
        private void AbrirCotizadorRapido()
        {
            frmFacturacion_Nuevo cotizador = new frmFacturacion_Nuevo(pscConnection, soSucursal, UserActual, tFacturacion) { CodB = true, MdiParent = MdiParent };
            cotizador.TipoFactura(tFacturacion);
            cotizador.Show();
        }

        /// <summary>The invoice of what the form holds: header, credit account, lines and totals, options, cards and ticket.</summary>
        private Factura BuildFactura(ref PgSqlConnection psConnection)
        {
            Factura factura = new Factura(ref psConnection);
            factura.Sucursal = soSucursal.NumSucursal;
            factura.FechaEmision = Tools.FacturacionDate(ref psConnection, soSucursal.NumSucursal);
            factura.Tipo_Factura = cEncabezadoFactura2.TipoPago == 2 ? Factura.Tipo_Factura_.Credito : Factura.Tipo_Factura_.Contado;
            factura.Tipo_Facturacion = Factura.TipoFacturacionDe(tFacturacion);
            factura.Forma_Pago = (Factura.Forma_Pago_)cEncabezadoFactura2.FormaPago;
            factura.Cliente = cEncabezadoFactura2.Cliente;
            factura.CuentaCredito = cEncabezadoFactura2.ClienteCredito;
            if (cEncabezadoFactura2.CuentaCredito == "")
            {
                factura.NombreCliente = factura.CambiosFiscales_NombreyApellidoCliente = cEncabezadoFactura2.NombreCliente.Trim();
                factura.RTN_Cliente = factura.CambiosFiscales_NumeroIdentificacionCliente = cOpcionesFactura1.rtnCliente.Text.Trim();
                if (cOpcionesFactura1.cmbIdentificacion.Value != null)
                    factura.CambiosFiscales_TipoDocumentoCliente = Convert.ToInt32(cOpcionesFactura1.cmbIdentificacion.Value);
            }
            factura.DiasPlazo = cOpcionesFactura1.DiasPlazo;
            factura.CarnetExoneracionImpuesto = cOpcionesFactura1.EsExenta ? cOpcionesFactura1.CarnetExoneracion.Trim() : "";
            factura.OrdenCompra = cEncabezadoFactura2.OrdenCompra;
            factura.Observaciones = cOpcionesFactura1.Observaciones;
            factura.CodigoVendedor = cOpcionesFactura1.CodigoVendedor.Trim();
            factura.SubTotal = Math.Round(cDetalleFactura1.SubTotal, 2);
            factura.Descuento = Math.Round(cDetalleFactura1.Descuento, 2);
            factura.Impuesto = Math.Round(cDetalleFactura1.Impuesto, 2, MidpointRounding.AwayFromZero);
            factura.Total = factura.SubTotal - factura.Descuento + factura.Impuesto;
            if (cEncabezadoFactura2.txtClienteExclusivo.Value != null)
                factura.Cliente_Exclusivo_ID = Convert.ToInt32(cEncabezadoFactura2.txtClienteExclusivo.Value);
            if (cOpcionesFactura1.txtClienteExpertoID.Value != null)
                factura.Cliente_Experto_ID = Convert.ToInt32(cOpcionesFactura1.txtClienteExpertoID.Value);
            factura.TicketTeleventasAsociado = ticket_televentas;
            factura.TasaInteresExtraFinanciamientoComision = cDetalleFactura1.TasaInteresExtraF;
            factura.NumeroOrdenTrabajo = iOrdenTrabajoId;
            foreach (dsCotizacion.cotizacionesdetalleRow linea in dsCotizacion1.cotizacionesdetalle.Rows)
            {
                if (linea.RowState == DataRowState.Deleted || linea.codigoproducto.Trim() == "")
                    continue;
                factura.Detalle.Add(new FacturaDetalle
                {
                    CodigoProducto = linea.codigoproducto.Trim(),
                    Descripcion = linea.descripcion,
                    Cantidad = linea.cantidad,
                    PrecioVenta = linea.precioventa,
                    Descuento = linea.descuento,
                    TipoPrecioAcordado = linea.tipoprecioacordado,
                    EsProductoPromocional = linea["es_producto_promocional"] is bool && linea.es_producto_promocional,
                    CostoProductoEspecial = linea["costo_producto_especial"] is decimal ? linea.costo_producto_especial : 0
                });
            }
            return factura;
        }

        /// <summary>
        /// After the invoice's transaction committed: the mechanic's commission that no stored function recorded is
        /// saved, the quote keeps its new state, and the number to pay at the cashier is told.
        /// </summary>
        private void FacturaCommit(Factura factura, ComisionVendedor comisionVendedor, ComisionMecanico comisionMecanico, Cotizacion cotizacion,
            bool comisionMecanicoCreada, ref PgSqlConnection psConnection)
        {
            if (!comisionMecanicoCreada && comisionMecanico.CodigoMecanico != "")
            {
                comisionMecanico.Connection = psConnection;
                comisionMecanico.SalvarBaseDatos();
            }
            cotizacion.Commit();
            CajaDialogo.Information("Se creó la factura No. " + factura.NumeroFactura + " por " + factura.Total.ToString("N2")
                + (factura.Tipo_Factura == Factura.Tipo_Factura_.Contado ? ".\nPase a caja a pagarla." : " al crédito."));
        }

        /// <summary>The invoice was not saved: the quote gets back its state, and the user is told why.</summary>
        private void FacturaRollback(Factura factura, ComisionVendedor comisionVendedor, ComisionMecanico comisionMecanico, Cotizacion cotizacion, string mensaje)
        {
            if (cotizacion != null)
                cotizacion.Rollback();
            AlertasSistema.Error(mensaje);
        }

        /// <summary>The value a confirmed line takes in a promotion column: the column's default (none when the table lacks it).</summary>
        private object AsignarColumn(DataColumn columna)
        {
            return columna == null ? DBNull.Value : columna.DefaultValue;
        }

        /// <summary>Whether a product of the invoice sold more than the branch has in stock.</summary>
        private bool verificarProductosSinInventarios(string numeroFactura)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select count(*) from public.facturasdetalle d
                                                  left join public.inventario i on i.codigoproducto = d.codigoproducto and i.sucursal = d.sucursal
                                                  where d.numerofactura = :numero and d.cantidad > coalesce(i.existencia, 0)", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroFactura;
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
    }
}
