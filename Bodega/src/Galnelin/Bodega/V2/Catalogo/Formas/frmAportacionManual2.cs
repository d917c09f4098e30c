/*
 * Shows and records manual part contributions in a PostgreSQL database, using a Devart connection
 * that the caller passes in. Vehicle data is picked through a cascade of combos (brand, version,
 * year, model, engine specification). Each level's ValueChanged handler queries the taller schema
 * to fill the next list, and ConcatenarDescripcionVehiculo rebuilds the summary text in
 * txtSeleccion. cmdAceptar_Click checks the part fields and calls
 * aportaciones.sp_insert_aportacion_manual inside a transaction, while CargarDataAportacion loads
 * an existing manual contribution into the read-only text boxes. Key handlers route F5, F11 and
 * F12 to accept, clear and cancel through teclas_ or TeclasDeFuncion.
 */
using System;
using System.Windows.Forms;
using Galnelin.Core;
using Galnelin.Bodega.V2.Busqueda.Catalogo.Datasets;
using Galnelin.Bodega.V2.Busqueda.Aportaciones_Manuales;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Galnelin.Bodega.V2.Catalogo.Formas
{
    public partial class frmAportacionManual2 : Form
    {
        #region Variables y constructores

        /// <summary>
        /// Set only by the constructor that takes a bool; false for every other constructor.
        /// </summary>
        bool bDesdeMantenimientoCatalogo;
        /// <summary>
        /// Branch code sent as p_sucursal on insert and to sp_carga_vendedores. The detail-id and
        /// bool constructors never assign it, so there it stays null and is passed as it is.
        /// </summary>
        private string sSucursal;
        private int especificacionID;
        /// <summary>
        /// Holds column 0 (especificacionid) of the vehicle row read by ConfigurarVehiculo; it
        /// stays 0 until that method finds a row.
        /// </summary>
        public int iEspecificacionesVehiculo;
        private string oem_buscado;        
        #region constructores

        /// <summary>
        /// Builds a form for creating a contribution: stores the shared connection and the branch
        /// that the insert needs.
        /// </summary>
        public frmAportacionManual2(Devart.Data.PostgreSql.PgSqlConnection pConnection, string sucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = sucursal;
        }

        public frmAportacionManual2(Devart.Data.PostgreSql.PgSqlConnection pConnection, string sucursal, string OEM)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = sucursal;

        }

        /// <summary>
        /// Opens the form on an existing contribution detail. It loads the row straight away, so
        /// the connection must be open before construction. The designer leaves the text boxes
        /// read-only.
        /// </summary>
        public frmAportacionManual2(Devart.Data.PostgreSql.PgSqlConnection pConnection, int detalle_aportacion_id)
        {
            InitializeComponent();

            psConnection = pConnection;            

            // Runs after InitializeComponent because it writes into the designer-created text
            // boxes.
            CargarDataAportacion(detalle_aportacion_id);
           
            // Puts focus on Cancelar, the visible button, since Aceptar and Limpiar are hidden in
            // the designer; frmAportacionManual_Load does the same when the form loads.
            cmdCancelar.Focus();
        }

        /// <summary>
        /// Variant without a branch: sSucursal stays null, and the flag is kept in
        /// bDesdeMantenimientoCatalogo.
        /// </summary>
        public frmAportacionManual2(Devart.Data.PostgreSql.PgSqlConnection connection, bool b)
        {
            InitializeComponent();
            psConnection = connection;
            bDesdeMantenimientoCatalogo = b;
        }
        #endregion
        #endregion

        #region Eventos

        /// <summary>
        /// Empty handler kept because the designer wires the form's Activated event to it.
        /// </summary>
        private void frmAportacionManual_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing is enough to cancel, because the designer also sets this button's DialogResult
        /// to Cancel.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the whole form for a new entry. limpiar_new empties every vehicle combo, then the
        /// part fields, the contributor and the suspension are cleared. Brands are reloaded last so
        /// the cascade can start again from the top, and focus returns to the OEM box.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            this.limpiar_new();
            this.txtSeleccion.Text = "";
            this.txtOEM.Text = "";
            this.txtDescripcion.Text = "";
            this.txtmarcaprod.Text = "";
            cbxAportador.Value = null;
            cmbSuspencion.Value = null;
            this.LlenarComboMarca();
            this.txtOEM.Focus();
        }

        private void cbxVersion_ValueChanged(object sender, EventArgs e)
        {
            // The flags follow the cascade order marca, version, anio, modelo, especificacion,
            // grupo, subgrupo. A version change keeps brand and version and clears everything from
            // year down.
            LimpiarCombos(false, false, true, true, true, true, true);
            ConcatenarDescripcionVehiculo();            

        }

        private void cbxMarca_ValueChanged(object sender, EventArgs e)
        {
          // A brand change clears every level below brand, version included.
          LimpiarCombos(false, true, true, true, true, true,true);

            ConcatenarDescripcionVehiculo();
        }

        private void cbxAnio_ValueChanged(object sender, EventArgs e)
        {
            // A year change keeps brand, version and year and clears model and below.
            LimpiarCombos(false, false, false, true, true, true, true);
            ConcatenarDescripcionVehiculo();
        }

        private void cbxModelo_ValueChanged(object sender, EventArgs e)
        {
            
            this.LimpiarCombos(false, false, false, false, true, true, true);
            this.ConcatenarDescripcionVehiculo();
            
        }

        private void cbxEspecificacion_ValueChanged(object sender, EventArgs e)
        {
            LimpiarCombos(false, false, false, false, false, true, true);
            ConcatenarDescripcionVehiculo();

            // Suspension types are reloaded only when a real engine id is selected; a null or
            // DBNull value leaves the previous list in place.
            if (cbxEspecificacion.Value != null && cbxEspecificacion.Value != DBNull.Value)
            {
                this.dsVehiculosTiposSuspencion1.tipo_suspencion.Clear();
                // The UNION with a row of three nulls adds one row with no suspension id. UNION
                // also removes duplicate rows before they reach the dataset.
                Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(@" select tipo_suspencion_id,modelomotorid, tipo_suspencion 
                                from taller.sp_devuelve_suspenciones_segun_modelomotor(:modelomotorid)
                                union
                                select null,null,null", this.psConnection);

                // The combo's value (the id stored as each item's data value) is passed straight
                // through as the modelomotorid argument.
                cmd.Parameters.Add("modelomotorid", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxEspecificacion.Value;

                Devart.Data.PostgreSql.PgSqlDataAdapter dad = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);
                dad.Fill(this.dsVehiculosTiposSuspencion1.tipo_suspencion);
            }
        }

        /// <summary>
        /// A group change invalidates only the sub-group list.
        /// </summary>
        private void cbxGrupo_ValueChanged(object sender, EventArgs e)
        {
            LimpiarCombos(false, false, false, false, false, false, true);
        }

        private void cbxVersion_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves on to the next level of the cascade; any other key is checked for the
            // function-key shortcuts.
            if (e.KeyCode == Keys.Return)
                cbxAnio.Focus();
            else
                TeclasDeFuncion(sender, e);
        }


        /// <summary>
        /// Each key is tested on its own, so only the matching shortcut runs: F11 clears, F12
        /// closes and F5 tries to save. F5 runs cmdAceptar_Click directly even though the designer
        /// hides the Aceptar button.
        /// </summary>
        private void TeclasDeFuncion(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
                this.cmdLimpiar_Click(sender, e);
            if (e.KeyCode == Keys.F12)
                this.cmdCancelar_Click(sender, e);
            if (e.KeyCode == Keys.F5)
                cmdAceptar_Click(sender, e);
        }

        private void cbxMarca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cbxVersion.Focus();
            else
                TeclasDeFuncion(sender, e);
        }

        private void cbxAnio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cbxModelo.Focus();
            }
            else
                TeclasDeFuncion(sender, e);
        }

        private void cbxModelo_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                cbxEspecificacion.Focus();
            }
            else
            {
                TeclasDeFuncion(sender, e);
            }
        }

        private void cbxEspecificacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmbSuspencion.Focus();
            }
            else
                TeclasDeFuncion(sender, e);
        }

        private void cbxGrupo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cbxSubGrupo.Focus();
            }
            else
                TeclasDeFuncion(sender, e);
        }

        private void cbxSubGrupo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }
            else
                TeclasDeFuncion(sender, e);
        }

        private void cmdCancelar_KeyDown(object sender, KeyEventArgs e)
        {
            TeclasDeFuncion(sender, e);
        }

        private void cmdLimpiar_KeyDown(object sender, KeyEventArgs e)
        {
            TeclasDeFuncion(sender, e);
        }

        private void cmdAceptar_KeyDown(object sender, KeyEventArgs e)
        {
            TeclasDeFuncion(sender, e);
        }


        /// <summary>
        /// Every true flag sets that combo's value to DBNull and then empties its items, so the
        /// user cannot keep a choice that belonged to a parent selection that has been replaced.
        /// Example: (false, false, false, true, true, true, true) keeps brand, version and year and
        /// clears model, specification, group and sub-group.
        /// </summary>
        private void LimpiarCombos(bool bMarca, bool bVersion, bool bAnio, bool bModelo, bool bEspecificacion, bool bGrupo, bool bSubGrupo)
        {
            if (bMarca)
            {
                this.cbxMarca.Value = DBNull.Value;
                this.cbxMarca.Items.Clear();
            }
            if (bVersion)
            {
                this.cbxVersion.Value = DBNull.Value;
                this.cbxVersion.Items.Clear();
            }
            if (bAnio)
            {
                this.cbxAnio.Value = DBNull.Value;
                this.cbxAnio.Items.Clear();
            }
            if (bModelo)
            {
                this.cbxModelo.Value = DBNull.Value;
                this.cbxModelo.Items.Clear();
            }
            if (bEspecificacion)
            {
                this.cbxEspecificacion.Value = DBNull.Value;
                this.cbxEspecificacion.Items.Clear();
            }
            if (bGrupo)
            {
                this.cbxGrupo.Value = DBNull.Value;
                this.cbxGrupo.Items.Clear();
            }
            if (bSubGrupo)
            {
                this.cbxSubGrupo.Value = DBNull.Value;
                this.cbxSubGrupo.Items.Clear();
            }
        }

        private void ConcatenarDescripcionVehiculo()
        {
            // The parts are joined in the order version, brand, model, year, specification, each
            // separated by one space. With version "B", brand "A", model "C", year "2010" and
            // specification "D" the result is "B A C 2010 D". Empty combos still add their
            // separator, so a fully cleared cascade gives four spaces.
            this.txtSeleccion.Text = this.cbxVersion.Text
                                    + " " + this.cbxMarca.Text
                                    + " " + this.cbxModelo.Text
                                    + " " + this.cbxAnio.Text
                                    + " " + this.cbxEspecificacion.Text;

            // The suspension type is added, trimmed, only when one is actually selected, so a null
            // or DBNull selection adds nothing.
            if (this.cmbSuspencion.Value != DBNull.Value && this.cmbSuspencion.Value != null)
            {
                this.txtSeleccion.Text = this.txtSeleccion.Text + " " + this.cmbSuspencion.Text.Trim();
            }

        }


        private void cbxVersion_Enter(object sender, EventArgs e)
        {
            // The wait cursor covers the round trip to the database and is restored to the arrow
            // afterwards. An exception from the loader would skip the restore.
            this.Cursor = Cursors.WaitCursor;
            if (this.cbxMarca.Text != null || this.cbxMarca.Text != "")
                LlenarComboVersion();
            this.Cursor = Cursors.Arrow;
        }

        private void cbxMarca_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
                // The brand list is reloaded on every entry, whatever is already chosen.
                LlenarComboMarca();
            this.Cursor = Cursors.Arrow;
        }
        private void cbxAnio_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The year list is reloaded only while no model text is present, so re-entering a
            // filled cascade keeps the lists that match the current choices.
            if (this.cbxModelo.Text == null || this.cbxModelo.Text == "")
                LlenarComboAnio();
            this.Cursor = Cursors.Arrow;
        }

        private void cbxModelo_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Same guard one level down: the models are reloaded only while the specification text
            // is empty.
            if (this.cbxEspecificacion.Text == null || this.cbxEspecificacion.Text == "")
                LlenarComboModelo();
            this.Cursor = Cursors.Arrow;
        }

        private void cbxEspecificacion_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The engine specifications are reloaded only while no group text is present.
            if (this.cbxGrupo.Text == null || this.cbxGrupo.Text == "")
                LlenarComboEspecificacion();
            this.Cursor = Cursors.Arrow;
        }

        private void cbxGrupo_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The group list is reloaded only while no sub-group text is present.
            if (this.cbxSubGrupo.Text == null || this.cbxSubGrupo.Text == "")
                LlenarComboGrupo();
            this.Cursor = Cursors.Arrow;
        }

        private void cbxSubGrupo_Enter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The current value is saved before the list is refilled and put back afterwards,
            // because LlenarComboSubgrupo clears the items.
            object o = cbxSubGrupo.Value;
            LlenarComboSubgrupo();
            cbxSubGrupo.Value = o;
            this.Cursor = Cursors.Arrow;
        }

        #region métodos privados
        private void LlenarComboVersion()
        {
            // Brand rows are keyed per version: each (marcaid, version) pair of the chosen brand
            // becomes one item. The id goes into the item value and the version text is shown.
            Devart.Data.PostgreSql.PgSqlCommand cmd =
                new Devart.Data.PostgreSql.PgSqlCommand(@"SELECT DISTINCT marcaid, version FROM taller.marca where marca = :marca ORDER BY version;", this.psConnection);

            // The brand is matched by its trimmed display text, because cbxMarca holds plain
            // strings with no id.
            cmd.Parameters.Add("marca", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxMarca.Text.Trim();

            try
            {
                Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                this.cbxVersion.Items.Clear();
                while (dr.Read())
                {
                    // Items.Add(value, text) keeps marcaid as the data value. LlenarComboAnio and
                    // LlenarComboModelo later read that id back from cbxVersion.Value.
                    this.cbxVersion.Items.Add(dr.GetInt32(0), dr.GetString(1));
                }

                this.cbxVersion.DisplayMember = "version";
                this.cbxVersion.ValueMember = "marcaid";
            }
            catch (Devart.Data.PostgreSql.PgSqlException pgex)
            {
                // Database errors become a user message and leave the list as it was; other
                // exception types are not caught here.
                AlertasSistema.Error("No se pudieron cargar las Versiones." + "\n" + pgex.Message);
            }
        }

        private void LlenarComboMarca()
        {
            Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand("SELECT distinct marca FROM taller.marca ORDER BY marca;", this.psConnection);

            try
            {
                Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                this.cbxMarca.Items.Clear();
                while (dr.Read())
                {
                    // Brands are added as strings only, so cbxMarca.Value holds the brand name
                    // itself.
                    this.cbxMarca.Items.Add(dr.GetString(0));
                }
            }
            catch (Devart.Data.PostgreSql.PgSqlException pgex)
            {
                AlertasSistema.Error("No se pudieron cargar las Marcas." + "\n" + pgex.Message);
            }
        }

        /// <summary>
        /// Years come from the models of the chosen marcaid and are listed newest first.
        /// </summary>
        private void LlenarComboAnio()
        {
            try
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand("SELECT DISTINCT anio FROM taller.modelo WHERE marcaid = :value ORDER BY anio DESC;", this.psConnection);

                // The unboxing cast needs an int. When cbxVersion.Value is DBNull or null after a
                // reset, the cast throws, and the outer catch swallows it so the year list is left
                // untouched.
                cmd.Parameters.Add("value", Devart.Data.PostgreSql.PgSqlType.Int).Value = (int)this.cbxVersion.Value;
                try
                {
                    Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                    this.cbxAnio.Items.Clear();

                    while (dr.Read())
                    {
                        // Each year is added as a boxed int. ConfigurarVehiculo later sets
                        // cbxAnio.Value from a 16-bit column to select one of these items.
                        this.cbxAnio.Items.Add(dr.GetInt32(0));
                    }
                }
                catch (Devart.Data.PostgreSql.PgSqlException pgex)
                {
                    AlertasSistema.Error("No se pudieron cargar los Años." + "\n" + pgex.Message);
                }
            }
            catch
            {
            }
        }

        private void LlenarComboModelo()
        {
            try
            {
                // Items show the model name and style joined by a space, with modeloid as the data
                // value.
                Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand("SELECT modeloid, modelo || ' ' || estilo FROM taller.modelo WHERE anio = :anio AND marcaid = :marcaid ORDER BY modelo", this.psConnection);

                // Year and version values are passed without a cast, so DBNull goes to the query
                // as a SQL null parameter rather than throwing here.
                cmd.Parameters.Add("anio", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxAnio.Value;
                cmd.Parameters.Add("marcaid", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxVersion.Value;
                try
                {
                    Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                    this.cbxModelo.Items.Clear();

                    while (dr.Read())
                    {
                        this.cbxModelo.Items.Add(dr.GetInt32(0), dr.GetString(1));
                    }
                }
                catch (Devart.Data.PostgreSql.PgSqlException pgex)
                {
                    AlertasSistema.Error("No se pudieron cargar los Modelos." + "\n" + pgex.Message);
                }
            }
            catch
            {
            }
        }

        private void LlenarComboEspecificacion()
        {
            try
            {
                // The function's first two result columns are read as id and text. The id becomes
                // the combo value later used as modelomotorid for suspensions and as the grouping
                // key.
                Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand("SELECT * FROM taller.tools_catalogo_busqueda_modelomotor(:modeloid)", this.psConnection);

                // The cast throws when no model is selected, and the outer empty catch then leaves
                // the list unchanged.
                cmd.Parameters.Add("modeloid", Devart.Data.PostgreSql.PgSqlType.Int).Value = (int)this.cbxModelo.Value;
                try
                {
                    Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                    this.cbxEspecificacion.Items.Clear();

                    while (dr.Read())
                    {
                        this.cbxEspecificacion.Items.Add(dr.GetInt32(0), dr.GetString(1));
                    }
                }
                catch (Devart.Data.PostgreSql.PgSqlException pgex)
                {
                    AlertasSistema.Error("No se pudieron cargar las Especificaciones." + "\n" + pgex.Message);
                }
            }
            catch
            {
            }
        }

        private void LlenarComboGrupo()
        {
            // Groups depend only on the selected engine specification id, which is passed uncast.
            Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(@"SELECT * FROM taller.tools_catalogo_busqueda_grupos(:value);", this.psConnection);

            cmd.Parameters.Add("value", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxEspecificacion.Value;
            try
            {
                Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                this.cbxGrupo.Items.Clear();

                while (dr.Read())
                {
                    this.cbxGrupo.Items.Add(dr.GetInt32(0), dr.GetString(1));
                }
            }
            catch (Devart.Data.PostgreSql.PgSqlException pgex)
            {
                AlertasSistema.Error("No se pudieron cargar los Grupos." + "\n" + pgex.Message);
            }
        }

        /// <summary>
        /// Sub-groups need both the specification and a selected group. Without a group the user
        /// gets a warning and the list is not touched.
        /// </summary>
        private void LlenarComboSubgrupo()
        {
            if (this.cbxGrupo.Value != null && this.cbxGrupo.Value != DBNull.Value)
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand(@"SELECT * FROM taller.tools_catalogo_busqueda_subgrupos(:value, :grupo);", this.psConnection);

                cmd.Parameters.Add("value", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxEspecificacion.Value;
                cmd.Parameters.Add("grupo", Devart.Data.PostgreSql.PgSqlType.Int).Value = (int)this.cbxGrupo.Value;
                try
                {
                    Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
                    this.cbxSubGrupo.Items.Clear();

                    while (dr.Read())
                    {
                        this.cbxSubGrupo.Items.Add(dr.GetInt32(0), dr.GetString(1));
                    }
                }
                catch (Devart.Data.PostgreSql.PgSqlException pgex)
                {
                    AlertasSistema.Error("No se pudieron cargar los SubGrupos." + "\n" + pgex.Message);
                }
            }
            else
            {
                AlertasSistema.Warning("Debe seleccionar un Grupo.");
            }
        }

        #endregion

        private void cbxVersion_Leave(object sender, EventArgs e)
        {
            // Leaving the version combo always moves focus to Cancelar.
            cmdCancelar.Focus();
        }

        private void cbxMarca_Leave(object sender, EventArgs e)
        {
        }

        private void cbxAnio_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back while no year is chosen but choices exist, so the user cannot
            // tab past a loaded level. An empty list lets focus go.
            if (this.cbxAnio.Text == "" || this.cbxAnio.Text == null)
                if (this.cbxAnio.Items.Count > 0)
                    this.cbxAnio.Focus();
        }

        private void cbxModelo_Leave(object sender, EventArgs e)
        {
            // Same rule for the model combo: focus stays while it is blank and has items.
            if (this.cbxModelo.Text == "" || this.cbxModelo.Text == "")
                if (this.cbxModelo.Items.Count > 0)
                    this.cbxModelo.Focus();
        }

        private void cbxEspecificacion_Leave(object sender, EventArgs e)
        {
            // Same rule for the specification combo.
            if (this.cbxEspecificacion.Text == "" || this.cbxEspecificacion.Text == "")
            {
                if (this.cbxEspecificacion.Items.Count > 0)
                {
                    this.cbxEspecificacion.Focus();
                }
            }
        }


        /// <summary>
        /// Looks up the modelomotorid for an especificacionid. No row gives a null scalar, which
        /// Convert.ToInt32 turns into 0. Any exception, including a DBNull result, is swallowed, so
        /// 0 is also returned on failure.
        /// </summary>
        public int ObtenerModeloMotor(int especificacionid)
        {
            Devart.Data.PostgreSql.PgSqlCommand cmd =
                new Devart.Data.PostgreSql.PgSqlCommand("select modelomotorid " +
                                                          " from taller.especificacion " +
                                                        "where especificacionid = :especificacionid", psConnection);
            cmd.Parameters.Add("especificacionid", Devart.Data.PostgreSql.PgSqlType.Int).Value = especificacionid;
            int value = 0;
            try
            {
                value = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Saves a new manual contribution. The checks run in order OEM, description, product
        /// brand, contributor, and the first empty one shows a warning, takes focus and stops.
        /// IsNullOrEmpty lets text made only of spaces through.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtOEM.Text))
            {
                MessageBox.Show("El Número de Parte No puede quedar en Blanco!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtOEM.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDescripcion.Text))
            {
                MessageBox.Show("La Descripción no Puede quedar en Blanco!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtDescripcion.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtmarcaprod.Text))
            {
                MessageBox.Show("La Marca de la Aportación no puede quedar en Blanco!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtmarcaprod.Focus();
                return;
            }
            if (this.cbxAportador.Value == null)
            {
                MessageBox.Show("Debe seleccionar la persona que hace el aporte!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cbxAportador.Focus();
                return;
            }
            // A transaction is opened on the shared connection before the call. It is committed on
            // success and rolled back in the catch.
            Devart.Data.PostgreSql.PgSqlTransaction transaccion = psConnection.BeginTransaction();
            try
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(@"select * from aportaciones.sp_insert_aportacion_manual(
                                                        :p_fecha,
                                                        :p_codigo_vendedor,
                                                        :p_sucursal,
                                                        :p_marca,
                                                        :p_oem,
                                                        :p_descripcion,
                                                        :p_nombre_vendedor,
                                                        :p_marca_vehiculo,
                                                        :p_version,
                                                        :p_anio,
                                                        :p_modelo,
                                                        :p_motor
                                            )", psConnection);

                int anio = 0;

                try
                {
                    // Any year text that does not parse, such as an empty combo, leaves anio at 0,
                    // and 0 is what is stored.
                    anio = Convert.ToInt32(this.cbxAnio.Text);
                }
                catch { }

                // The timestamp comes from Core.Tools.Now on the same connection and is converted
                // with Convert.ToDateTime.
                cmd.Parameters.Add("p_fecha", Devart.Data.PostgreSql.PgSqlType.TimeStamp).Value = Convert.ToDateTime(Core.Tools.Now(psConnection));
                // Value and Text of cbxAportador give two different things: Value is the vendor
                // code (ValueMember "codigo"), and Text at p_nombre_vendedor is the shown name
                // (DisplayMember "nombre").
                cmd.Parameters.Add("p_codigo_vendedor", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxAportador.Value.ToString().Trim();
                cmd.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("p_marca", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.txtmarcaprod.Text;
                cmd.Parameters.Add("p_oem", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.txtOEM.Text;
                cmd.Parameters.Add("p_descripcion", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.txtDescripcion.Text;
                cmd.Parameters.Add("p_nombre_vendedor", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxAportador.Text;
                // The vehicle is stored as the display texts of the combos, not their ids, so an
                // empty combo sends an empty string.
                cmd.Parameters.Add("p_marca_vehiculo", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxMarca.Text;
                cmd.Parameters.Add("p_version", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxVersion.Text;
                cmd.Parameters.Add("p_anio", Devart.Data.PostgreSql.PgSqlType.Int).Value = anio;
                cmd.Parameters.Add("p_modelo", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxModelo.Text;
                cmd.Parameters.Add("p_motor", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.cbxEspecificacion.Text;
                // The procedure's scalar result is read as a boolean; a null result converts to
                // false.
                Boolean resultado = Convert.ToBoolean(cmd.ExecuteScalar());

                // The commit comes before the result is checked, so a false result is still
                // committed.
                transaccion.Commit();

                // Only a true result shows the confirmation. Either way the dialog returns OK and
                // closes.
                if (resultado)
                {
                    MessageBox.Show("¡La Aportación Manual se ha Creado con Exito!", "Confirmación", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception Error)
            {
                // On any failure the work is rolled back and the form stays open with the message,
                // so the user can correct the data and retry.
                transaccion.Rollback();
                MessageBox.Show("Ocurrio un error al tratar de crear la Aportación Manual!!" + "\n" + Error.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void frmAportacionManual_Load(object sender, EventArgs e)
        {
            cmdCancelar.Focus();
        }

        /// <summary>
        /// Selects a vehicle's brand, version, year, model and engine in the cascade from its
        /// vehicle id. Before each value is set, the matching Enter handler is called to fill that
        /// level's list, because the value must match an item loaded from the level above. Columns
        /// used: 0 especificacionid, 1 modelomotorid, 3 modeloid, 4 marcaid, 5 brand, 8 year.
        /// </summary>
        internal void ConfigurarVehiculo(int iVehiculoID)
        {

            Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(" select esp.especificacionid,\r\n                                   esp.modelomotorid,\r\n\t                               veh.vehiculoid,\r\n                                   mod.modeloid,\r\n                                   mar.marcaid,\r\n                                   mar.marca,\r\n                                   mod.modelo,       \r\n                                   mar.version,\r\n                                   mod.anio,\r\n                                   mod.estilo,\r\n                                   mm.motor\r\n                            from taller.vehiculo veh join\r\n\t                             taller.especificacion esp on esp.especificacionid = veh.especificacionid join\r\n                                 taller.modelo mod on esp.modeloid = mod.modeloid join\r\n                                 taller.marca mar on mod.marcaid = mar.marcaid join\r\n                                 taller.modelomotor mm on mm.modelomotorid = esp.modelomotorid\r\n                            where veh.vehiculoid = :vehiculoid", this.psConnection);

            cmd.Parameters.Add("vehiculoid", Devart.Data.PostgreSql.PgSqlType.Int).Value = (int)iVehiculoID;


            Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {

                // Kept in the public field so callers can read the specification after
                // configuring.
                this.iEspecificacionesVehiculo = dr.GetInt32(0);

                cbxMarca_Enter(this, EventArgs.Empty);
                // Brand is set by text, because the brand list stores plain strings.
                this.cbxMarca.Text = dr.GetString(5);
                cbxVersion_Enter(this, EventArgs.Empty);
                this.cbxVersion.Value = dr.GetInt32(4);
                cbxAnio_Enter(this, EventArgs.Empty);
                // The year column is read as a 16-bit integer here.
                this.cbxAnio.Value = dr.GetInt16(8);
                cbxModelo_Enter(this, EventArgs.Empty);
                this.cbxModelo.Value = dr.GetInt32(3);
                cbxEspecificacion_Enter(this, EventArgs.Empty);
                // The engine text is read but only modelomotorid is used to select the
                // specification.
                string s = dr.GetString(10);
                int iModeloMotorId = dr.GetInt32(1);
                // cbxEspecificacion items are keyed by the first column of
                // tools_catalogo_busqueda_modelomotor, and this id from the vehicle row is matched
                // against them.
                this.cbxEspecificacion.Value = iModeloMotorId;

            }
            // The reader is closed only on the normal path; an exception above leaves it open on
            // the shared connection.
            dr.Close();

        }

        private void cmbSuspencion_ValueChanged(object sender, EventArgs e)
        {
            this.ConcatenarDescripcionVehiculo();
        }

        private void cmbSuspencion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return on this handler moves to the contributor combo; no function keys are
                // checked here.
                this.cbxAportador.Focus();
            }
        }

        private void txtDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcut keys are checked first, then Return moves through the part fields: OEM,
            // then description, then product brand.
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
            {
                txtmarcaprod.Focus();
            }
        }

        private void txtOEM_KeyDown(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);

            if (e.KeyCode == Keys.Return)
            {
                txtDescripcion.Focus();
            }
        }

        /// <summary>
        /// Same shortcuts as TeclasDeFuncion, tested in the order F5, F11, F12, but with a fresh
        /// EventArgs in place of the key arguments. The designer leaves the form's KeyPreview
        /// unset, so frmAportacionManual2_KeyDown reaches this only for keys the form itself
        /// receives.
        /// </summary>
        private void teclas_(KeyEventArgs z, object sender)
        {
            EventArgs e = new EventArgs();
            if (z.KeyCode == Keys.F5)
                cmdAceptar_Click(sender, e);
            if (z.KeyCode == Keys.F11)
                cmdLimpiar_Click(sender, e);
            if (z.KeyCode == Keys.F12)
                cmdCancelar_Click(sender, e);

        }

        private void cbxAportador_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmdAceptar.Focus();
        }

        /// <summary>
        /// Fills the aportador table that backs cbxAportador (code hidden, name shown) with the
        /// vendors of sSucursal. Table rows are cleared first so a reload does not duplicate them.
        /// Any error is shown and leaves the table empty.
        /// </summary>
        private void cargar_vendedores()
        {
            try
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand("select * from aportaciones.sp_carga_vendedores(:p_sucursal);", this.psConnection);

                cmd.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;

                Devart.Data.PostgreSql.PgSqlDataAdapter dad =
                    new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);
                this.dsAportacionManual1.aportador.Clear();
                dad.Fill(this.dsAportacionManual1.aportador);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("¡No se pudo Cargar los Vendedores!" + "\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        private void cbxAportador_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmdAceptar.Focus();
        }

        private void txtmarcaprod_KeyDown(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            // From the product brand, Return jumps into the vehicle cascade at the brand combo.
            if (e.KeyCode == Keys.Return)
                cbxMarca.Focus();
        }

        /// <summary>
        /// Wired handler for a brand change: limpiar_new2 empties version and every level below,
        /// clears the contributor and summary, and then the versions of the new brand are loaded.
        /// </summary>
        private void cbxMarca_ValueChanged_1(object sender, EventArgs e)
        {
            limpiar_new2();
            this.LlenarComboVersion();
        }

        private void cbxVersion_ValueChanged_1(object sender, EventArgs e)
        {
            // A version change loads the years for the marcaid held in cbxVersion.Value.
            this.LlenarComboAnio();
        }

        private void cbxAnio_ValueChanged_1(object sender, EventArgs e)
        {
            // A year change loads the models for that year and version.
            this.LlenarComboModelo();
        }

        private void cbxModelo_ValueChanged_1(object sender, EventArgs e)
        {
            // A model change loads its engine specifications, blanks the summary, and then
            // rebuilds it from the current combo texts.
            this.LlenarComboEspecificacion();
            this.txtSeleccion.Text = "";
            this.ConcatenarDescripcionVehiculo();

        }

        private void cbxEspecificacion_ValueChanged_1(object sender, EventArgs e)
        {

            // Suspension types are reloaded only for a real engine id. Any error, including a
            // database failure, is swallowed and leaves the table cleared or partly filled. The
            // summary is rebuilt either way.
            if (cbxEspecificacion.Value != null && cbxEspecificacion.Value != DBNull.Value)
            {
                try
                {
                    this.dsVehiculosTiposSuspencion1.tipo_suspencion.Clear();
                    Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(@" select tipo_suspencion_id,modelomotorid, tipo_suspencion 
                                from taller.sp_devuelve_suspenciones_segun_modelomotor(:modelomotorid)
                                union
                                select null,null,null", this.psConnection);

                    cmd.Parameters.Add("modelomotorid", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.cbxEspecificacion.Value;

                    Devart.Data.PostgreSql.PgSqlDataAdapter dad = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);
                    dad.Fill(this.dsVehiculosTiposSuspencion1.tipo_suspencion);
                }
                catch { }
            }

            this.ConcatenarDescripcionVehiculo();
        }


        private void cbxMarca_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
                cbxVersion.Focus();
        }

        private void cbxVersion_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
                cbxAnio.Focus();
        }

        private void cbxAnio_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
                cbxModelo.Focus();
        }

        private void cbxModelo_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
                cbxEspecificacion.Focus();
        }

        private void cbxEspecificacion_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            // In this chain Return moves from the specification to the contributor, the next
            // visible field, since the designer hides cmbSuspencion.
            if (e.KeyCode == Keys.Return)
                this.cbxAportador.Focus();
        }

        private void cmbSuspencion_KeyDown_1(object sender, KeyEventArgs e)
        {
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
            {
                this.cbxAportador.Focus();
            }
        }

        private void cbxAportador_KeyDown_2(object sender, KeyEventArgs e)
        {
            // Return on the contributor combo moves to Aceptar, the end of the entry chain.
            teclas_(e, sender);
            if (e.KeyCode == Keys.Return)
                cmdAceptar.Focus();
        }

        private void cmbSuspencion_ValueChanged_1(object sender, EventArgs e)
        {
            this.ConcatenarDescripcionVehiculo();
        }

        private void frmAportacionManual2_KeyDown(object sender, KeyEventArgs e)
        {
            this.teclas_(e, sender);
        }

        /// <summary>
        /// Resets the suspension and then every vehicle level from specification up to brand, each
        /// value set to DBNull before its items are cleared. Group and sub-group are not touched
        /// here.
        /// </summary>
        private void limpiar_new()
        {
            cmbSuspencion.Value = null;
            this.cbxEspecificacion.Value = DBNull.Value;
            this.cbxEspecificacion.Items.Clear();

            this.cbxModelo.Value = DBNull.Value;
            this.cbxModelo.Items.Clear();

            this.cbxAnio.Value = DBNull.Value;
            this.cbxAnio.Items.Clear();


            this.cbxVersion.Value = DBNull.Value;
            this.cbxVersion.Items.Clear();

            this.cbxMarca.Value = DBNull.Value;
            this.cbxMarca.Items.Clear();
        }

        /// <summary>
        /// Like limpiar_new but keeps the brand, because it runs from the brand's own change
        /// handler. It also clears the contributor and the summary text.
        /// </summary>
        private void limpiar_new2()
        {
            this.cbxEspecificacion.Value = DBNull.Value;
            this.cbxEspecificacion.Items.Clear();

            this.cbxModelo.Value = DBNull.Value;
            this.cbxModelo.Items.Clear();

            this.cbxAnio.Value = DBNull.Value;
            this.cbxAnio.Items.Clear();


            this.cbxVersion.Value = DBNull.Value;
            this.cbxVersion.Items.Clear();

            this.cbxAportador.Value = null;
            this.txtSeleccion.Text = "";
        }

        /// <summary>
        /// Empty handler that the designer wires to txtVersion.ValueChanged.
        /// </summary>
        private void ultraTextEditor2_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads one detail row, joined to its header, and only when the header is flagged as a
        /// manual contribution. The contributor's name comes from a subquery on public.vendedores.
        /// When no row matches, the text boxes keep whatever they held.
        /// </summary>
        private void CargarDataAportacion(int AportacionDetalleId)
        {                                            
            Devart.Data.PostgreSql.PgSqlCommand cmd =
                    new Devart.Data.PostgreSql.PgSqlCommand(@"select apd.numero_parte,
	                              apd.descripcion,
                                  apd.marca,   
                                  apd.marca_del_vehiculo,
                                  apd.version,
                                  apd.anio,
                                  apd.modelo,
                                  apd.motor,
                                  (SELECT vd.nombre
		                           FROM public.vendedores vd
		                           where vd.codigovendedor = ap.aportante) as aportante
                          from aportaciones.aportaciones_detalle apd join
	                           aportaciones.aportaciones ap on
                               apd.archivoid = ap.archivoid
                          where apd.aportacion_detalle_id = :aportacion_detalle_id and
	                            ap.aportacion_manual is TRUE", this.psConnection);

            cmd.Parameters.Add("aportacion_detalle_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = AportacionDetalleId;


            // The reader is not closed here, so it stays open on the shared connection after this
            // method returns.
            Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                this.txtOEM.Text = dr.GetString(0);
                this.txtDescripcion.Text = dr.GetString(1);
                this.txtmarcaprod.Text = dr.GetString(2);
                this.txtMarca.Text = dr.GetString(3);
                this.txtVersion.Text = dr.GetString(4);
                // The year column is read as an int and shown as text.
                this.txtAnio.Text = dr.GetInt32(5).ToString();
                this.txtModelo.Text = dr.GetString(6);
                this.txtMotor.Text = dr.GetString(7);
                this.txtAportadoPor.Text = dr.GetString(8);
            }

        }

        /// <summary>
        /// Empty handler kept because the designer wires txtOEM.ValueChanged to it; the handlers
        /// below are likewise empty and wired to the other text boxes.
        /// </summary>
        private void txtOEM_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtDescripcion_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtmarcaprod_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtMarca_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtAnio_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtModelo_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtMotor_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
        #endregion
