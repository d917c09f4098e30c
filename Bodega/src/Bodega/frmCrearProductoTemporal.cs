/*
 * Creates or edits a product tied to one contribution record and lets the user correct that
 * contribution's classification before saving. Each constructor fills designer controls, loads the
 * contribution through codigosAportacion, labels it Laser or Manual, fills the category, brand and
 * suggested-brand lists, and looks up a catalog OEM for the product. The classification code
 * fields copied from the contribution are shared state: LlenarTablaMarca filters by them and
 * corregir checks and sends them. So cargarCodigosAportaciones must run before either of those.
 * corregir runs its checks in order, stops at the first failure, and only writes the correction
 * inside a transaction once all checks pass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Galnelin.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;
using Galnelin.Core.Users_Login;
using Galnelin.Bodega.V2.Busqueda.DataSets;

namespace Bodega
{
    public partial class frmCrearProductoTemporal : Form
    {
        /// <summary>
        /// Shared connection for every query. Some methods open it when it is closed, but
        /// tipoAportacion, LlenarTablaMarca, LlenarTablaCategorias, CargarMarcas and corregir use
        /// it in whatever state they find it.
        /// </summary>
        private PgSqlConnection psConnection;
        private string sOEM;
        private string sMarca;
        private string sDescripcion;
        private UsersLogin UsuarioLogueado;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// OEM and brand exactly as the constructor received them. They are kept apart from txtOEM
        /// and cmbMarca, which the editing constructor overwrites with the stored product's values.
        /// </summary>
        string eomAportacion;
        string marcaAportacion;
        /// <summary>
        /// Identifier of the contribution detail row, held as a string even though tipoAportacion
        /// and corregir bind it to integer parameters.
        /// </summary>
        string idAportacion;
        /// <summary>
        /// Classification codes copied from the contribution by cargarCodigosAportaciones. An empty
        /// string means nothing was chosen; corregir rejects that case, and LlenarTablaMarca passes
        /// these codes as its filters.
        /// </summary>
        string CodigoFamilia = "";
        string Codigocategoria = "";
        string Codigoclase = "";
        string CodigoSubclase = "";


        /// <summary>
        /// Contribution record loaded by cargarDatos in every constructor. It supplies the
        /// classification codes, brand, observation and the corrected flag.
        /// </summary>
        codigosAportacion codigoAportacion;
        /// <summary>
        /// Holds "Laser" or "Manual" as returned by tipoAportacion's query. It stays null when no
        /// row matches.
        /// </summary>
        string tipoAportado;
        string eomAportado;

        private DateTime _FechaNacimiento;
        private string _Aportante;
        private string _Aportante_CodigoEmpleado;
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        private Galnelin.Bodega.V2.ExcelTable.DataSets.dsProducto dsProducto1;
        private UltraTabControl utTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid grdEquivalencias;
        private UltraGrid grdOemSecundarios;
        private UltraButton cmdGuardar;
        private UltraButton cmdSalir;
        private UltraTextEditor txtDescripcion;
        private UltraTextEditor txtMarca;
        private UltraNumericEditor txtMinimo;
        private UltraNumericEditor txtMaximo;
        private UltraNumericEditor txtcantidadProductoVehiculo;
        private UltraGroupBox ultraGroupBox1;
        private UltraTextEditor txtOEM;
        private UltraLabel ultraLabel7;
        private UltraNumericEditor txtUnidadVenta;
        private UltraLabel ultraLabel8;
        public UltraTextEditor txtCodigoProducto;
        private UltraCombo cmbMarcas;
        private UltraComboEditor cmbTipo;
        private UltraCombo cmbMarca;
        private UltraPanel PanelAportacionManual;
        private UltraLabel ultraLabel13;
        public UltraTextEditor APMarca;
        public UltraTextEditor APDescripcion;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel10;
        public UltraTextEditor APOem;
        public UltraTextEditor APAportante;
        public UltraTextEditor APMotor;
        public UltraTextEditor APModelo;
        public UltraTextEditor APAnio;
        public UltraTextEditor APVersion;
        public UltraTextEditor APMarcaVehicul;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel17;
        private Galnelin.Bodega.V2.Busqueda.Catalogo.Datasets.dsVehiculosTiposSuspencion dsVehiculosTiposSuspencion1;
        private Galnelin.Bodega.V2.Busqueda.DataSets.dsDatosAportaciones dsDatosAportaciones1;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel19;
        private UltraTextEditor txtDescripcionParte;
        private UltraLabel lblDescripcionCompleta;
        private UltraButton cmdBuscarProducto;
        private UltraLabel ultraLabel21;
        private UltraLabel lbTipoAportacion;
        private UltraGrid grdCategorias;
        private Galnelin.Bodega.V2.Busqueda.DataSets.dsDatosAportaciones dsDatosAportaciones;
        public UltraCombo cmbMarcarVehiculo;
        private UltraTextEditor txtObservacionEspecial;
        private ErrorProvider errorProvider2;
        private UltraTextEditor txtAportacionEom;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel22;
        private UltraLabel lbSenialG;
        private UltraLabel lbSenialB;
        private UltraCombo cmbAportacionMarca;
        private UltraLabel lbCorregida;
        private UltraTextEditor txtOemCatalogo;
        private UltraLabel ultraLabel23;

        /// <summary>
        /// Inicializa la forma de creaciòn de productos
        /// </summary>
        /// <param name="pConnection"></param>
        /// <param name="pOEM"></param>
        /// <param name="pMarca"></param>
        /// <param name="pDescripcion"></param>
        public frmCrearProductoTemporal(PgSqlConnection pConnection, string pOEM, string pMarca, string pDescripcion, UsersLogin pUser, string idAportacion)
        {
            // Must run first, because every following line reads or sets controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.psConnection = pConnection;
            this.UsuarioLogueado = pUser;
            this.idAportacion = idAportacion;
            this.eomAportacion = pOEM;
            this.marcaAportacion = pMarca;
            txtOEM.Value = pOEM;
            txtMarca.Value = pMarca;
            // The contribution is loaded before tipoAportacion and cargarCodigosAportaciones,
            // since both read from it.
            this.codigoAportacion = new codigosAportacion(this.psConnection);
            this.codigoAportacion.cargarDatos(idAportacion);
            tipoAportacion();
            // The Tags keep the values as received, while the user may edit the Value of the same
            // boxes.
            txtOEM.Tag = pOEM;
            txtMarca.Tag = pMarca;
            txtDescripcion.Value = pDescripcion;
            // Brands are loaded before cmbMarca.Value is set, so the value can match an item
            // already in the list.
            CargarMarcas();
            cmbMarca.Value = pMarca;

            utTabControl.Enabled = false;

            ///carga para cosas dinamicas
            this.txtAportacionEom.Text = pOEM;
            this.eomAportado = pOEM;
            // cargarCodigosAportaciones later replaces this text with the brand stored on the
            // contribution record.
            this.cmbAportacionMarca.Text = pMarca;

            // The order matters here. Categories are filled before cargarCodigosAportaciones so it
            // can select the matching row, and the codes are copied before LlenarTablaMarca so the
            // suggested-brand query receives them.
            this.LlenarTablaCategorias();
            this.cargarCodigosAportaciones();
            this.LlenarTablaMarca();

            // This constructor never sets txtCodigoProducto, so the lookup uses whatever text the
            // control holds after InitializeComponent. When no catalog row comes back,
            // txtOemCatalogo is filled from txtOEM.
            this.ObtenerOemCatalogo(this.txtCodigoProducto.Text);
        }

        /// <summary>
        /// Inicializa la forma de creaciòn de productos
        /// </summary>
        /// <param name="pConnection"></param>
        /// <param name="pOEM"></param>
        /// <param name="pMarca"></param>
        /// <param name="pDescripcion"></param>
        public frmCrearProductoTemporal(PgSqlConnection pConnection, string pOEM, string pMarca, string pDescripcion, UsersLogin pUser, Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2 frm, string idAportacion)
        {
            InitializeComponent();
            this.psConnection = pConnection;
            this.UsuarioLogueado = pUser;
            txtOEM.Value = pOEM;
            txtMarca.Value = pMarca;
            this.idAportacion = idAportacion;
            this.eomAportacion = pOEM;
            this.marcaAportacion = pMarca;
            txtOEM.Tag = pOEM;
            txtMarca.Tag = pMarca;
            this.codigoAportacion = new codigosAportacion(this.psConnection);
            this.codigoAportacion.cargarDatos(idAportacion);
            txtDescripcion.Value = pDescripcion;
            CargarMarcas();
            cmbMarca.Value = pMarca;

            utTabControl.Enabled = false;
            // As in the other constructors, this runs after cargarDatos.
            tipoAportacion();


            // Copies the manual contribution's fields from the given form, trimmed. frm must not
            // be null, because each of these reads dereferences it.
            APMarca.Text = frm.txtmarcaprod.Text.Trim();
            APOem.Text = frm.txtOEM.Text.Trim();
            APDescripcion.Text = frm.txtDescripcion.Text.Trim();
            APMarcaVehicul.Text = frm.txtMarca.Text.Trim();
            APModelo.Text = frm.txtModelo.Text.Trim();
            APAnio.Text = frm.txtAnio.Text.Trim();
            APVersion.Text = frm.txtVersion.Text.Trim();
            APMotor.Text = frm.txtMotor.Text.Trim();
            APAportante.Text = frm.txtAportadoPor.Text.Trim();




            ///carga para cosas dinamicas
            this.txtAportacionEom.Text = pOEM;
            this.eomAportado = pOEM;
            this.cmbAportacionMarca.Text = pMarca;

            this.LlenarTablaCategorias();
            this.cargarCodigosAportaciones();
            this.LlenarTablaMarca();

            this.ObtenerOemCatalogo(this.txtCodigoProducto.Text);

        }




        /// <summary>
        /// Inicializa la forma de creaciòn de productos
        /// </summary>
        /// <param name="pConnection"></param>
        /// <param name="pOEM"></param>
        /// <param name="pMarca"></param>
        /// <param name="pDescripcion"></param>
        public frmCrearProductoTemporal(PgSqlConnection pConnection, string pCodigoProducto, string pOEM, string pMarca, string pDescripcion, UsersLogin pUserLogin, string idAportacion, Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2 frm)
        {
            InitializeComponent();
            this.psConnection = pConnection;
            this.UsuarioLogueado = pUserLogin;
            txtCodigoProducto.Value = pCodigoProducto;
            txtOEM.Value = pOEM;
            txtMarca.Value = pMarca;
            txtOEM.Tag = pOEM;
            txtMarca.Tag = pMarca;
            this.idAportacion = idAportacion;
            this.eomAportacion = pOEM;
            this.marcaAportacion = pMarca;

            txtDescripcion.Value = pDescripcion;

            // Loads the existing product by code. Its description, minimum, maximum, sale unit and
            // units per vehicle then replace the passed-in description and fill the editors.
            Producto L_rProducto = new Producto(psConnection);
            L_rProducto.RecuperarRegistro(pCodigoProducto);

            this.codigoAportacion = new codigosAportacion(this.psConnection);
            this.codigoAportacion.cargarDatos(idAportacion);


            // lbCorregida is shown only when the contribution is flagged as corrected; otherwise
            // this code leaves its visibility untouched.
            if (this.codigoAportacion.corregida)
            {
                this.lbCorregida.Visible = true;

            }

            txtDescripcion.Value = L_rProducto.Descripcion;
            txtMinimo.Value = L_rProducto.Minimo;
            txtMaximo.Value = L_rProducto.Maximo;
            this.eomAportado = pOEM;
            txtUnidadVenta.Value = L_rProducto.UnidadVenta;
            txtcantidadProductoVehiculo.Value = L_rProducto.CantidadUnidadesPorVehiculo;
            // The save button is relabelled because this constructor edits an existing product
            // instead of creating one.
            cmdGuardar.Text = "Modificar Producto";
            CargarMarcas();
            this.tipoAportacion();
            // The product's stored OEM and brand replace pOEM and pMarca in the editors. The Tags
            // and the contribution fields still hold the values that were passed in.
            txtOEM.Value = L_rProducto.Oem;
            cmbMarca.Value = L_rProducto.Marca;

            ///carga para cosas dinamicas
            this.txtAportacionEom.Text = pOEM;
            this.cmbAportacionMarca.Text = pMarca;



            // Unlike the other two constructors, this one does not call LlenarTablaMarca, so no
            // suggested-brand list is loaded here.
            this.LlenarTablaCategorias();
            this.cargarCodigosAportaciones();

            APMarca.Text = frm.txtmarcaprod.Text.Trim();
            APOem.Text = frm.txtOEM.Text.Trim();
            APDescripcion.Text = frm.txtDescripcion.Text.Trim();
            APMarcaVehicul.Text = frm.txtMarca.Text.Trim();
            APModelo.Text = frm.txtModelo.Text.Trim();
            APAnio.Text = frm.txtAnio.Text.Trim();
            APVersion.Text = frm.txtVersion.Text.Trim();
            APMotor.Text = frm.txtMotor.Text.Trim();
            APAportante.Text = frm.txtAportadoPor.Text.Trim();

            // Looks up the catalog OEM using the product code argument, not the text box.
            this.ObtenerOemCatalogo(pCodigoProducto);

        }

        /// <summary>
        /// Obtenemos el oem del producto desde la parte, en caso de que este ya haya sido válido
        /// </summary>
        private void ObtenerOemCatalogo(string pCodigoProducto)
        {
            // Opens the shared connection only if it is not already open. The connection stays
            // open afterwards for later queries.
            if (psConnection.State != ConnectionState.Open)
            {
                psConnection.Open();
            }

            PgSqlCommand psCommand = new PgSqlCommand(@"SELECT * FROM punto_reorden.ft_proc_obtiene_oem_catalogo_producto (
                                                                                                  :p_codigoproducto
                                                                                              )", psConnection);

            psCommand.Parameters.Add("p_codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;

            try {
                PgSqlDataReader psReader = psCommand.ExecuteReader();
                // A returned row means a catalog OEM already exists. It is shown and locked so the
                // user cannot change it.
                if (psReader.Read())
                {
                    this.txtOemCatalogo.Text = psReader.GetString("oem");
                    this.txtOemCatalogo.ReadOnly = true;
                }else
                {
                    // With no catalog OEM, the box becomes editable and is prefilled with the
                    // product's OEM as a starting value.
                    this.txtOemCatalogo.ReadOnly = false;
                    this.txtOemCatalogo.Text = this.txtOEM.Text;
                }


                // Any exception from the query is caught and ignored, so on failure txtOemCatalogo
                // keeps its previous text and read-only state.
                psReader.Close();
            } catch (Exception)
            {

            }

            

        }



        /// <summary>
        /// Vinculamos el numero de parte con el producto que acabamos de crear
        /// </summary>
        /// <param name="pCodigoProducto"></param>
        private void CrearParteVinculacionProducto(string pCodigoProducto)
        {
            // There is no try block, so any database error here propagates to the caller. The link
            // is built from txtOEM, the selected cmbMarca value and the logged-in employee.
            if (psConnection.State != ConnectionState.Open)
            {
                psConnection.Open();
            }

            PgSqlCommand psCommand = new PgSqlCommand(@"SELECT * FROM punto_reorden.ft_proc_crear_parte_producto (
                                                                                      :p_codigoproducto,
                                                                                      :p_oem,
                                                                                      :p_marca,
                                                                                      :p_codigoempleado
                                                                                    )", psConnection);

            psCommand.Parameters.Add("p_codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;
            psCommand.Parameters.Add("p_oem", PgSqlType.VarChar).Value = this.txtOEM.Text;
            psCommand.Parameters.Add("p_marca", PgSqlType.VarChar).Value = cmbMarca.Value;
            psCommand.Parameters.Add("p_codigoempleado", PgSqlType.VarChar).Value = UsuarioLogueado.CodigoEmpleado;




            psCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Validamos que no exista una parte con el mismo OEM y Marca antes de crear un producto
        /// </summary>
        /// <returns></returns>
        private bool ValidarVinculacionParteProducto() {
            // The return value means "blocked": true when a part with this OEM and brand already
            // exists or when the check itself fails, and false only when the query returns no row.
            if (psConnection.State != ConnectionState.Open) {
                psConnection.Open();
            }

            PgSqlCommand psCommand = new PgSqlCommand(@"SELECT * FROM punto_reorden.ft_proc_valida_existencia_parte(:p_oem,
                                                                                       :p_marca)", psConnection);

            psCommand.Parameters.Add("p_oem", PgSqlType.VarChar).Value = this.txtOEM.Text;
            psCommand.Parameters.Add("p_marca", PgSqlType.VarChar).Value = cmbMarca.Value;

            try
            {
                bool existeParte = false;
                PgSqlDataReader psReader = psCommand.ExecuteReader();
                // A row describes the existing part, so the user is shown its OEM, brand, part id
                // and the product it is already linked to.
                if (psReader.Read()) {
                    CajaDialogo.Show(this.ParentForm.Owner, "GALNELIN", "El numero de parte compuesto por OEM: " + psReader.GetString("numero_parte") + " Marca: " + psReader.GetString("marca") + " ID Parte: " + psReader.GetString("id_parte") + " ya está vinculada al producto " + psReader.GetString("codigoproducto"), CajaDialogo.BotonesDialogo.OKCancelar);

                    return true;
                }
                else {
                    existeParte = false;
                }

                psReader.Close();

                return existeParte;

            }
            catch (Exception eex)
            {
                // On an error the method reports it and returns true, so the caller treats the
                // check as failed rather than letting creation go ahead.
                CajaDialogo.Error("Algo salió mal en el momento de validar la vinculación de Partes - Producto. " + eex.Message);
                return true;
            }
            
        }


        /// <summary>
        /// Sets lbTipoAportacion's colour and caption from the contribution type: 1 gives red
        /// "APORTACION LASER", 2 gives blue "APORTACION MANUAL". It does not open the connection
        /// itself, so the connection must already be open when it runs.
        /// </summary>
        private void tipoAportacion()
        {
            PgSqlCommand command = new PgSqlCommand(@"SELECT CASE ap.tipo_aportacion 
		                        WHEN 1 THEN 'Laser'
                                WHEN 2 THEN 'Manual'
                                END as tipo
                        FROM aportaciones.aportaciones ap JOIN 
			                        aportaciones.aportaciones_detalle adt ON
                                    ap.archivoid = adt.archivoid
                        WHERE adt.aportacion_detalle_id = :idAportacion", psConnection);

            command.Parameters.Add("idAportacion", PgSqlType.Int).Value = this.idAportacion;

            PgSqlDataReader reader = command.ExecuteReader();

            // If no row matches, tipoAportado keeps its earlier value and neither branch below
            // changes the label.
            if (reader.Read())
            {
                this.tipoAportado = reader.GetString(0);
            }

            if(this.tipoAportado == "Laser")
            {
                this.lbTipoAportacion.Appearance.BackColor = Color.Red;
                this.lbTipoAportacion.Text =  "APORTACION LASER";
            } else if (this.tipoAportado == "Manual")
            {
                this.lbTipoAportacion.Appearance.BackColor = Color.Blue;
                this.lbTipoAportacion.Text = "APORTACION MANUAL";
            }
        }


        /// <summary>
        /// Selects the contribution's category in the grid, fills the class, subclass description,
        /// brand and observation controls, and copies the four classification codes into the form's
        /// fields. Any exception is shown in a message box, and the fields not yet assigned keep
        /// their previous values.
        /// </summary>
        private void cargarCodigosAportaciones()
        {
            try
            {
                // Every row is checked without stopping early, so if several rows share the same
                // code, the last match becomes the active row.
                foreach (UltraGridRow item in grdCategorias.Rows)
                {
                    if (item.Cells["codigocategoria"].Text == this.codigoAportacion.codigocategoria)
                    {
                        this.grdCategorias.ActiveRow = item;
                    }     
                }

                this.cmbMarcarVehiculo.Value = this.codigoAportacion.codigoclase;
                this.txtDescripcionParte.Text = this.codigoAportacion.descripcionSubclase;
                this.cmbAportacionMarca.Text = this.codigoAportacion.marca;
                this.txtObservacionEspecial.Text = this.codigoAportacion.observacion;

                // These copies drive LlenarTablaMarca's filters and corregir's required-field
                // checks and correction parameters.
                this.CodigoFamilia = this.codigoAportacion.codigofamilia;
                this.Codigocategoria = this.codigoAportacion.codigocategoria;
                this.Codigoclase = this.codigoAportacion.codigoclase;
                this.CodigoSubclase = this.codigoAportacion.codigosubclase;


            }
            catch (Exception ex)
            {
             MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Carga los datos de marcas sugeridas
        /// </summary>
        private void LlenarTablaMarca()
        {
            // Binds cmbAportacionMarca to the brands suggested for the current family, category,
            // class and subclass codes. An empty code is sent as an empty string.
            PgSqlCommand command = new PgSqlCommand(@"select marca
                            from aportaciones.sp_devuelve_marcas_sugeridas (
                              :codigofamilia,
                              :codigocategoria ,
                              :codigoclase,
                              :codigosubclase
                            )", psConnection);

            command.Parameters.Add("codigofamilia",PgSqlType.VarChar).Value = this.CodigoFamilia;
            command.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value = this.Codigocategoria;
            command.Parameters.Add("codigoclase", PgSqlType.VarChar).Value = this.Codigoclase;
            command.Parameters.Add("codigosubclase", PgSqlType.VarChar).Value = this.CodigoSubclase;

            PgSqlDataAdapter adapter = new PgSqlDataAdapter(command);

            DataTable dt = new DataTable("dt1");

            adapter.Fill(dt);


            // Replacing the DataSource swaps the combo's whole item list for the new query result.
            cmbAportacionMarca.DataSource = dt;


        }




        /// <summary>
        /// Carga los datos en la tabla de la forma
        /// </summary>
        private void LlenarTablaCategorias()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand("select * from aportaciones.sp_devuelve_categorias ()", psConnection));
            // The table is cleared before filling, so after each call it holds only this query's
            // rows.
            dsDatosAportaciones.categorias.Clear();
            psDataAdapter.Fill(this.dsDatosAportaciones.categorias);

        }

        /// <summary>
        /// Concatena toda la descripcion que se necesite,
        /// </summary>
        private void Concatenar_Cadena_Objetos()
        {
            // Builds a readable path of category, class and subclass in lblDescripcionCompleta.
            // Any missing part becomes an empty string.
            lblDescripcionCompleta.Text = "";

            string codigocategoria = "";
            string codigoclase = "";
            string codigosubclase = "";


            if (grdCategorias.ActiveRow != null)
            {
                codigocategoria = this.grdCategorias.ActiveRow.Cells["descripcion"].Value.ToString().Trim();
            }

            // Both null and DBNull count as no class selected.
            if (cmbMarcarVehiculo.Value != null && cmbMarcarVehiculo.Value != DBNull.Value)
            {
                codigoclase = this.cmbMarcarVehiculo.Text.Trim();
            }

            if (this.txtDescripcionParte.Text.Trim() != "")
            {
                codigosubclase = this.txtDescripcionParte.Text.Trim();
            }


            // Each level pairs the stored code field with the text the user sees. For example,
            // category "Frenos", Codigoclase "12", class text "Toyota", CodigoSubclase "5" and
            // part text "Pastilla" give "Frenos -> 12-Toyota -> 5-Pastilla".
            this.lblDescripcionCompleta.Text = codigocategoria + " -> " + Codigoclase + "-" + codigoclase + " -> " + CodigoSubclase + "-" + codigosubclase;
        }



        /// <summary>
        /// Cargamos todos los combos de los datos en la forma
        /// </summary>
        private void CargarMarcas()
        {
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(@"  select mar.marca
			                  from public.producto_marcas mar
			                  order by mar.marca", psConnection));
            // The marcas table is cleared before filling, so reloading it never doubles the list.
            dsProducto1.marcas.Clear();
            psDataAdapter.Fill(this.dsProducto1.marcas);


        }

        /// <summary>
        /// Salimos de la forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Verifica si todos los campos necesarios estan llenos para así poder crear un producto.
        /// </summary>
        /// <returns></returns>
        private bool corregir()
        {
            // Earlier error marks are cleared so that only the first failure from this run is
            // shown.
            errorProvider2.Clear();
            // The checks run in a fixed order, and each failure marks its control and returns
            // false before any database write happens.
            if (this.txtAportacionEom.Value == null)
            {
                errorProvider2.SetError(this.txtAportacionEom, "Ingrese el codigo de aportacion");
                this.txtAportacionEom.Focus();
                return false;
            }

            if (this.cmbAportacionMarca.Value == null)
            {
                errorProvider2.SetError(this.cmbAportacionMarca, "Ingrese una marca");
                this.cmbAportacionMarca.Focus();
                return false;
            }

            // An empty Codigocategoria means cargarCodigosAportaciones assigned no category code,
            // so no correction can be sent.
            if (this.Codigocategoria == "")
            {
                errorProvider2.SetError(grdCategorias, "Debe seleccionar una categoria.");
                return false;
            }

            // Both the stored class code and the visible class text must be present.
            if (this.Codigoclase == "" || this.cmbMarcarVehiculo.Text == "")
            {
                errorProvider2.SetError(this.cmbMarcarVehiculo, "Debe seleccionar una marca de vehiculo.");
                this.cmbMarcarVehiculo.Focus();
                return false;
            }

            if (this.CodigoSubclase == "" || this.txtDescripcionParte.Text == "")
            {
                errorProvider2.SetError(this.cmbMarcarVehiculo, "Debe seleccionar una opcion");
                this.cmbMarcarVehiculo.Focus();
                return false;
            }


            

            // The correction is written only when both an OEM and a brand text are present; the
            // else branches below handle each missing value.
            if (!string.IsNullOrEmpty(this.txtOEM.Text))
            {

                if (!string.IsNullOrEmpty(this.txtMarca.Text))
                {

                    // BeginTransaction needs the connection to be open already, since this method
                    // does not open it.
                    PgSqlTransaction psTransaction = psConnection.BeginTransaction();
                    PgSqlCommand command = new PgSqlCommand(@"SELECT * FROM  aportaciones.ft_correccion_aportaciones(:p_codigofamilia,
                                                                                        :p_codigocategoria,
                                                                                        :p_codigoclase,
                                                                                        :p_codigosubclase,
                                                                                        :p_numeroparte,
                                                                                        :p_marca,
                                                                                        :p_observacion,
                                                                                        :aportacionid,
                                                                                        :p_codigocorrigio)", psConnection);
                    try
                    {
                        command.Parameters.Add("p_codigofamilia", PgSqlType.VarChar).Value = this.CodigoFamilia;
                        command.Parameters.Add("p_codigocategoria", PgSqlType.VarChar).Value = this.Codigocategoria;
                        command.Parameters.Add("p_codigoclase", PgSqlType.VarChar).Value = this.Codigoclase;
                        command.Parameters.Add("p_codigosubclase", PgSqlType.VarChar).Value = this.CodigoSubclase;
                        command.Parameters.Add("p_numeroparte", PgSqlType.VarChar).Value = this.txtAportacionEom.Text;
                        command.Parameters.Add("p_marca", PgSqlType.VarChar).Value = this.cmbAportacionMarca.Text;
                        command.Parameters.Add("p_observacion", PgSqlType.VarChar).Value = this.txtObservacionEspecial.Text;
                        // idAportacion is a string here but is bound to an integer parameter.
                        command.Parameters.Add("aportacionid", PgSqlType.Int).Value = this.idAportacion;
                        command.Parameters.Add("p_codigocorrigio",PgSqlType.VarChar).Value = this.UsuarioLogueado.CodigoEmpleado;


                        command.ExecuteNonQuery();
                        // Commit runs only after the correction call succeeds. Any exception
                        // instead rolls back, shows the error and returns false.
                        psTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        psTransaction.Rollback();
                        CajaDialogo.Error("Error al registrar aportación."+ex.Message);
                        return false;
                    }

                }
                else
                {
                    errorProvider2.SetError(this.cmbMarca, "Debe seleccionar una marca de la lista.");
                    this.cmbMarca.Focus();
                    return false;

                }

            }
            else
            {
                errorProvider2.SetError(this.cmbMarca, "Debe ingresar el Número OEM.");
                this.txtOEM.Focus();
                return false;
            }
            // Reaching this line means every check passed and the correction was committed.
            return true;
        }
    }

}
