namespace ControlTareas
{
    partial class frmAdministracionSemanal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("estados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdministracionSemanal));
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tareas_terminadas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_titulo");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_asignado");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_proyectoid");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_abiertocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_codigoasignado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_estado");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_essubtarea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("a_trabajado");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("sabados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("date");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tareas_reasignar", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado_asignado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("asignado");
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiempoestimado");
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("reasignar", 0);
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("agregar", 1);
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tareas_historial", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_titulo");
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_asignado");
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_proyectoid");
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_abiertocerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_codigoasignado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_estado");
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("h_tiempoestimado");
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.cbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tmTimer = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lbSemanadel = new System.Windows.Forms.Label();
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.btnRefrescar = new Infragistics.Win.Misc.UltraButton();
            this.lbInicio = new System.Windows.Forms.Label();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.panelResumen = new System.Windows.Forms.Panel();
            this.lbVTareasExtras = new System.Windows.Forms.Label();
            this.pbAdicionales = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbAdicionales = new System.Windows.Forms.Label();
            this.lbVTerminados = new System.Windows.Forms.Label();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbVSinTerminar = new System.Windows.Forms.Label();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pbarProgreso = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbProgreso = new System.Windows.Forms.Label();
            this.lbVTotal = new System.Windows.Forms.Label();
            this.pbTotal = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbTotal = new System.Windows.Forms.Label();
            this.lbCerradas = new System.Windows.Forms.Label();
            this.lbAbiertas = new System.Windows.Forms.Label();
            this.lbUsuarios = new System.Windows.Forms.Label();
            this.gbmain = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkPlanificadas = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkNoplanificadas = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uGridTrabajadas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnClearAsignado = new Reportes_ElvaNex.Controles.usrButton();
            this.cbSabados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnHistorial = new Infragistics.Win.Misc.UltraButton();
            this.cbUsuarios = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ugridTareasPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugridTareas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.frmAdministracionSemanal_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.btnReporte = new Infragistics.Win.Misc.UltraButton();
            this.btnExportar = new Infragistics.Win.Misc.UltraButton();
            this.btnSiguineteSemana = new Infragistics.Win.Misc.UltraButton();
            this.btnTareasExtras = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).BeginInit();
            this.panelNavegacion.SuspendLayout();
            this.panelResumen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbmain)).BeginInit();
            this.gbmain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanificadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoplanificadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridTrabajadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareasPendientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).BeginInit();
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.SuspendLayout();
            this.frmAdministracionSemanal_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProyectos
            // 
            this.cbProyectos.CheckedListSettings.CheckStateMember = "";
            this.cbProyectos.DataMember = "proyectos";
            this.cbProyectos.DataSource = this.setusuarios1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProyectos.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 120;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            this.cbProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbProyectos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProyectos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cbProyectos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cbProyectos.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProyectos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProyectos.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProyectos.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cbProyectos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProyectos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProyectos.DisplayLayout.Override.CellAppearance = appearance8;
            this.cbProyectos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProyectos.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cbProyectos.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cbProyectos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbProyectos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cbProyectos.DisplayLayout.Override.RowAppearance = appearance11;
            this.cbProyectos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProyectos.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cbProyectos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProyectos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProyectos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbProyectos.DisplayMember = "titulo";
            this.cbProyectos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.cbProyectos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbProyectos.Location = new System.Drawing.Point(166, 290);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbProyectos.Size = new System.Drawing.Size(96, 22);
            this.cbProyectos.TabIndex = 87;
            this.cbProyectos.ValueMember = "proyectoid";
            this.cbProyectos.Visible = false;
            // 
            // setusuarios1
            // 
            this.setusuarios1.DataSetName = "setusuarios";
            this.setusuarios1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbEstados
            // 
            this.cbEstados.CheckedListSettings.CheckStateMember = "";
            this.cbEstados.DataMember = "estados";
            this.cbEstados.DataSource = this.setusuarios1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbEstados.DisplayLayout.Appearance = appearance13;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15});
            this.cbEstados.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbEstados.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbEstados.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbEstados.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cbEstados.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbEstados.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cbEstados.DisplayLayout.MaxColScrollRegions = 1;
            this.cbEstados.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbEstados.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbEstados.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cbEstados.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbEstados.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbEstados.DisplayLayout.Override.CellAppearance = appearance20;
            this.cbEstados.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbEstados.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.cbEstados.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cbEstados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbEstados.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.cbEstados.DisplayLayout.Override.RowAppearance = appearance23;
            this.cbEstados.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbEstados.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cbEstados.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbEstados.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbEstados.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbEstados.DisplayMember = "descripcion";
            this.cbEstados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.cbEstados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbEstados.Location = new System.Drawing.Point(166, 330);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbEstados.Size = new System.Drawing.Size(96, 22);
            this.cbEstados.TabIndex = 88;
            this.cbEstados.ValueMember = "estadoid";
            this.cbEstados.Visible = false;
            // 
            // tmTimer
            // 
            this.tmTimer.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.tmTimer.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.tmTimer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.tmTimer.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.tmTimer.InputMask = "{longtime}";
            this.tmTimer.Location = new System.Drawing.Point(393, 276);
            this.tmTimer.Name = "tmTimer";
            this.tmTimer.NullText = "00:00:00";
            this.tmTimer.Size = new System.Drawing.Size(100, 20);
            this.tmTimer.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.tmTimer.TabIndex = 94;
            this.tmTimer.Text = "00:00:00 ";
            this.tmTimer.Visible = false;
            // 
            // lbTitulo
            // 
            this.lbTitulo.AutoSize = true;
            this.lbTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo.Location = new System.Drawing.Point(463, 51);
            this.lbTitulo.Name = "lbTitulo";
            this.lbTitulo.Size = new System.Drawing.Size(180, 25);
            this.lbTitulo.TabIndex = 74;
            this.lbTitulo.Text = "Estado semanal";
            // 
            // lbSemanadel
            // 
            this.lbSemanadel.AutoSize = true;
            this.lbSemanadel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSemanadel.Location = new System.Drawing.Point(17, 53);
            this.lbSemanadel.Name = "lbSemanadel";
            this.lbSemanadel.Size = new System.Drawing.Size(90, 18);
            this.lbSemanadel.TabIndex = 75;
            this.lbSemanadel.Text = "Semana del:";
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNavegacion.Controls.Add(this.btnRefrescar);
            this.panelNavegacion.Controls.Add(this.lbInicio);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(1157, 48);
            this.panelNavegacion.TabIndex = 76;
            // 
            // btnRefrescar
            // 
            appearance25.Image = global::ControlTareas.Properties.Resources.Button_Refresh_icon;
            appearance25.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance25.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnRefrescar.Appearance = appearance25;
            this.btnRefrescar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefrescar.ImageSize = new System.Drawing.Size(25, 25);
            this.btnRefrescar.Location = new System.Drawing.Point(1114, 0);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(41, 46);
            this.btnRefrescar.TabIndex = 65;
            this.toolTip1.SetToolTip(this.btnRefrescar, "Refrescar");
            // 
            // lbInicio
            // 
            this.lbInicio.AutoSize = true;
            this.lbInicio.Location = new System.Drawing.Point(4, 33);
            this.lbInicio.Name = "lbInicio";
            this.lbInicio.Size = new System.Drawing.Size(32, 13);
            this.lbInicio.TabIndex = 60;
            this.lbInicio.Text = "Inicio";
            // 
            // btnInicio
            // 
            this.btnInicio._imaAbajo = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._imagArriba = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._txtAyuda = "Inicio";
            this.btnInicio.BackColor = System.Drawing.Color.Transparent;
            this.btnInicio.BackgroundImage = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInicio.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnInicio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInicio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInicio.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInicio.Location = new System.Drawing.Point(3, 0);
            this.btnInicio.Name = "btnInicio";
            this.btnInicio.Size = new System.Drawing.Size(35, 33);
            this.btnInicio.TabIndex = 0;
            this.btnInicio.Text = " ";
            this.btnInicio.UseVisualStyleBackColor = false;
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuario.Location = new System.Drawing.Point(932, 28);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(132, 15);
            this.lbUsuario.TabIndex = 3;
            this.lbUsuario.Text = "NOMBRE USUARIO";
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelResumen
            // 
            this.panelResumen.BackColor = System.Drawing.Color.SkyBlue;
            this.panelResumen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResumen.Controls.Add(this.lbVTareasExtras);
            this.panelResumen.Controls.Add(this.pbAdicionales);
            this.panelResumen.Controls.Add(this.lbAdicionales);
            this.panelResumen.Controls.Add(this.lbVTerminados);
            this.panelResumen.Controls.Add(this.ultraPictureBox2);
            this.panelResumen.Controls.Add(this.lbVSinTerminar);
            this.panelResumen.Controls.Add(this.ultraPictureBox1);
            this.panelResumen.Controls.Add(this.pbarProgreso);
            this.panelResumen.Controls.Add(this.lbProgreso);
            this.panelResumen.Controls.Add(this.lbVTotal);
            this.panelResumen.Controls.Add(this.pbTotal);
            this.panelResumen.Controls.Add(this.lbTotal);
            this.panelResumen.Controls.Add(this.lbCerradas);
            this.panelResumen.Controls.Add(this.lbAbiertas);
            this.panelResumen.Location = new System.Drawing.Point(547, 10);
            this.panelResumen.Name = "panelResumen";
            this.panelResumen.Size = new System.Drawing.Size(342, 114);
            this.panelResumen.TabIndex = 79;
            // 
            // lbVTareasExtras
            // 
            this.lbVTareasExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVTareasExtras.Location = new System.Drawing.Point(253, 50);
            this.lbVTareasExtras.Name = "lbVTareasExtras";
            this.lbVTareasExtras.Size = new System.Drawing.Size(60, 29);
            this.lbVTareasExtras.TabIndex = 57;
            this.lbVTareasExtras.Text = "0";
            this.lbVTareasExtras.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbAdicionales
            // 
            this.pbAdicionales.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbAdicionales.Image = ((object)(resources.GetObject("pbAdicionales.Image")));
            this.pbAdicionales.Location = new System.Drawing.Point(253, 36);
            this.pbAdicionales.Name = "pbAdicionales";
            this.pbAdicionales.Size = new System.Drawing.Size(61, 56);
            this.pbAdicionales.TabIndex = 58;
            // 
            // lbAdicionales
            // 
            this.lbAdicionales.AutoSize = true;
            this.lbAdicionales.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAdicionales.Location = new System.Drawing.Point(248, 94);
            this.lbAdicionales.Name = "lbAdicionales";
            this.lbAdicionales.Size = new System.Drawing.Size(79, 16);
            this.lbAdicionales.TabIndex = 56;
            this.lbAdicionales.Text = "Adicionales";
            // 
            // lbVTerminados
            // 
            this.lbVTerminados.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVTerminados.Location = new System.Drawing.Point(8, 50);
            this.lbVTerminados.Name = "lbVTerminados";
            this.lbVTerminados.Size = new System.Drawing.Size(60, 29);
            this.lbVTerminados.TabIndex = 54;
            this.lbVTerminados.Text = "0";
            this.lbVTerminados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraPictureBox2
            // 
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(8, 36);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.Size = new System.Drawing.Size(61, 56);
            this.ultraPictureBox2.TabIndex = 55;
            // 
            // lbVSinTerminar
            // 
            this.lbVSinTerminar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVSinTerminar.Location = new System.Drawing.Point(95, 50);
            this.lbVSinTerminar.Name = "lbVSinTerminar";
            this.lbVSinTerminar.Size = new System.Drawing.Size(60, 29);
            this.lbVSinTerminar.TabIndex = 52;
            this.lbVSinTerminar.Text = "0";
            this.lbVSinTerminar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(95, 36);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(61, 56);
            this.ultraPictureBox1.TabIndex = 53;
            // 
            // pbarProgreso
            // 
            this.pbarProgreso.Location = new System.Drawing.Point(3, 19);
            this.pbarProgreso.Name = "pbarProgreso";
            this.pbarProgreso.Size = new System.Drawing.Size(334, 11);
            this.pbarProgreso.TabIndex = 51;
            this.pbarProgreso.Text = "[Formatted]";
            // 
            // lbProgreso
            // 
            this.lbProgreso.AutoSize = true;
            this.lbProgreso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgreso.Location = new System.Drawing.Point(123, -1);
            this.lbProgreso.Name = "lbProgreso";
            this.lbProgreso.Size = new System.Drawing.Size(64, 16);
            this.lbProgreso.TabIndex = 49;
            this.lbProgreso.Text = "Progreso";
            // 
            // lbVTotal
            // 
            this.lbVTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVTotal.Location = new System.Drawing.Point(172, 50);
            this.lbVTotal.Name = "lbVTotal";
            this.lbVTotal.Size = new System.Drawing.Size(60, 29);
            this.lbVTotal.TabIndex = 44;
            this.lbVTotal.Text = "0";
            this.lbVTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbTotal
            // 
            this.pbTotal.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbTotal.Image = ((object)(resources.GetObject("pbTotal.Image")));
            this.pbTotal.Location = new System.Drawing.Point(172, 36);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(61, 56);
            this.pbTotal.TabIndex = 47;
            // 
            // lbTotal
            // 
            this.lbTotal.AutoSize = true;
            this.lbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTotal.Location = new System.Drawing.Point(186, 95);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(39, 16);
            this.lbTotal.TabIndex = 43;
            this.lbTotal.Text = "Total";
            // 
            // lbCerradas
            // 
            this.lbCerradas.AutoSize = true;
            this.lbCerradas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCerradas.Location = new System.Drawing.Point(86, 95);
            this.lbCerradas.Name = "lbCerradas";
            this.lbCerradas.Size = new System.Drawing.Size(80, 16);
            this.lbCerradas.TabIndex = 42;
            this.lbCerradas.Text = "Sin Finalizar";
            // 
            // lbAbiertas
            // 
            this.lbAbiertas.AutoSize = true;
            this.lbAbiertas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAbiertas.Location = new System.Drawing.Point(3, 95);
            this.lbAbiertas.Name = "lbAbiertas";
            this.lbAbiertas.Size = new System.Drawing.Size(77, 16);
            this.lbAbiertas.TabIndex = 41;
            this.lbAbiertas.Text = "Finalizadas";
            // 
            // lbUsuarios
            // 
            this.lbUsuarios.AutoSize = true;
            this.lbUsuarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuarios.Location = new System.Drawing.Point(17, 18);
            this.lbUsuarios.Name = "lbUsuarios";
            this.lbUsuarios.Size = new System.Drawing.Size(72, 18);
            this.lbUsuarios.TabIndex = 80;
            this.lbUsuarios.Text = "Usuarios:";
            // 
            // gbmain
            // 
            this.gbmain.Controls.Add(this.chkPlanificadas);
            this.gbmain.Controls.Add(this.chkNoplanificadas);
            this.gbmain.Controls.Add(this.uGridTrabajadas);
            this.gbmain.Controls.Add(this.btnClearAsignado);
            this.gbmain.Controls.Add(this.cbSabados);
            this.gbmain.Controls.Add(this.btnHistorial);
            this.gbmain.Controls.Add(this.lbUsuarios);
            this.gbmain.Controls.Add(this.cbUsuarios);
            this.gbmain.Controls.Add(this.panelResumen);
            this.gbmain.Controls.Add(this.lbSemanadel);
            this.gbmain.Controls.Add(this.cbEstados);
            this.gbmain.Controls.Add(this.cbProyectos);
            this.gbmain.Controls.Add(this.tmTimer);
            this.gbmain.Controls.Add(this.ugridTareasPendientes);
            this.gbmain.Controls.Add(this.ugridTareas);
            this.gbmain.Location = new System.Drawing.Point(12, 83);
            this.gbmain.Name = "gbmain";
            this.gbmain.Size = new System.Drawing.Size(1086, 526);
            this.gbmain.TabIndex = 81;
            // 
            // chkPlanificadas
            // 
            this.chkPlanificadas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            appearance26.TextHAlignAsString = "Right";
            this.chkPlanificadas.CheckedAppearance = appearance26;
            this.chkPlanificadas.Location = new System.Drawing.Point(967, 78);
            this.chkPlanificadas.Name = "chkPlanificadas";
            this.chkPlanificadas.Size = new System.Drawing.Size(102, 20);
            this.chkPlanificadas.TabIndex = 93;
            this.chkPlanificadas.Text = "Planificadas";
            this.chkPlanificadas.CheckedValueChanged += new System.EventHandler(this.chkPlanificadas_CheckedValueChanged);
            // 
            // chkNoplanificadas
            // 
            this.chkNoplanificadas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            appearance27.TextHAlignAsString = "Right";
            this.chkNoplanificadas.CheckedAppearance = appearance27;
            this.chkNoplanificadas.Location = new System.Drawing.Point(967, 104);
            this.chkNoplanificadas.Name = "chkNoplanificadas";
            this.chkNoplanificadas.Size = new System.Drawing.Size(102, 20);
            this.chkNoplanificadas.TabIndex = 92;
            this.chkNoplanificadas.Text = "No planificadas";
            this.chkNoplanificadas.CheckedValueChanged += new System.EventHandler(this.chkNoplanificadas_CheckedValueChanged);
            // 
            // uGridTrabajadas
            // 
            this.uGridTrabajadas.DataMember = "tareas_terminadas";
            this.uGridTrabajadas.DataSource = this.setusuarios1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridTrabajadas.DisplayLayout.Appearance = appearance28;
            this.uGridTrabajadas.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 44;
            appearance29.FontData.SizeInPoints = 10F;
            ultraGridColumn17.CellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance30.FontData.SizeInPoints = 12F;
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn17.Header.Appearance = appearance30;
            ultraGridColumn17.Header.Caption = "Tarea";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 3;
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(414, 49);
            ultraGridColumn17.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 57);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn17.Width = 67;
            appearance31.FontData.SizeInPoints = 10F;
            ultraGridColumn18.CellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance32.FontData.SizeInPoints = 12F;
            ultraGridColumn18.Header.Appearance = appearance32;
            ultraGridColumn18.Header.Caption = "Asignado";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 26);
            ultraGridColumn18.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 29);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 56;
            appearance33.FontData.SizeInPoints = 10F;
            appearance33.ForeColor = System.Drawing.Color.Blue;
            appearance33.TextHAlignAsString = "Center";
            ultraGridColumn19.CellAppearance = appearance33;
            ultraGridColumn19.EditorComponent = this.cbProyectos;
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance34.FontData.SizeInPoints = 12F;
            appearance34.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance34;
            ultraGridColumn19.Header.Caption = "Proyecto";
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(414, 31);
            ultraGridColumn19.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 36);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn19.Width = 56;
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 63;
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 66;
            appearance35.FontData.SizeInPoints = 10F;
            ultraGridColumn22.CellAppearance = appearance35;
            ultraGridColumn22.EditorComponent = this.cbEstados;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance36.FontData.SizeInPoints = 12F;
            ultraGridColumn22.Header.Appearance = appearance36;
            ultraGridColumn22.Header.Caption = "Estado";
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 26);
            ultraGridColumn22.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 27);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 56;
            ultraGridColumn23.Header.VisiblePosition = 7;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 56;
            appearance37.FontData.SizeInPoints = 10F;
            ultraGridColumn24.CellAppearance = appearance37;
            ultraGridColumn24.EditorComponent = this.tmTimer;
            ultraGridColumn24.Format = "00:00";
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance38.FontData.SizeInPoints = 12F;
            ultraGridColumn24.Header.Appearance = appearance38;
            ultraGridColumn24.Header.Caption = "Trabajado";
            ultraGridColumn24.Header.VisiblePosition = 8;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 28);
            ultraGridColumn24.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 33);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 56;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.uGridTrabajadas.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.uGridTrabajadas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridTrabajadas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridTrabajadas.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridTrabajadas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.uGridTrabajadas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridTrabajadas.DisplayLayout.GroupByBox.Hidden = true;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridTrabajadas.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.uGridTrabajadas.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridTrabajadas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridTrabajadas.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridTrabajadas.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.uGridTrabajadas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridTrabajadas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridTrabajadas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridTrabajadas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridTrabajadas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.uGridTrabajadas.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridTrabajadas.DisplayLayout.Override.CellAppearance = appearance45;
            this.uGridTrabajadas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridTrabajadas.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.uGridTrabajadas.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridTrabajadas.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.uGridTrabajadas.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.uGridTrabajadas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridTrabajadas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.uGridTrabajadas.DisplayLayout.Override.RowAppearance = appearance48;
            this.uGridTrabajadas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridTrabajadas.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.uGridTrabajadas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridTrabajadas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridTrabajadas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridTrabajadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridTrabajadas.Location = new System.Drawing.Point(547, 136);
            this.uGridTrabajadas.Name = "uGridTrabajadas";
            this.uGridTrabajadas.Size = new System.Drawing.Size(522, 384);
            this.uGridTrabajadas.TabIndex = 91;
            this.uGridTrabajadas.Text = "ultraGrid1";
            // 
            // btnClearAsignado
            // 
            this.btnClearAsignado._imaAbajo = null;
            this.btnClearAsignado._imagArriba = null;
            this.btnClearAsignado._txtAyuda = "Limpiar";
            this.btnClearAsignado.BackColor = System.Drawing.Color.White;
            this.btnClearAsignado.FlatAppearance.BorderColor = System.Drawing.Color.LawnGreen;
            this.btnClearAsignado.FlatAppearance.BorderSize = 0;
            this.btnClearAsignado.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Aquamarine;
            this.btnClearAsignado.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Azure;
            this.btnClearAsignado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAsignado.Location = new System.Drawing.Point(94, 19);
            this.btnClearAsignado.Name = "btnClearAsignado";
            this.btnClearAsignado.Size = new System.Drawing.Size(19, 21);
            this.btnClearAsignado.TabIndex = 89;
            this.btnClearAsignado.Text = "X";
            this.btnClearAsignado.UseVisualStyleBackColor = false;
            this.btnClearAsignado.Click += new System.EventHandler(this.btnClearAsignado_Click);
            // 
            // cbSabados
            // 
            this.cbSabados.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbSabados.CheckedListSettings.CheckStateMember = "";
            this.cbSabados.DataMember = "sabados";
            this.cbSabados.DataSource = this.setusuarios1;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbSabados.DisplayLayout.Appearance = appearance50;
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26});
            this.cbSabados.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cbSabados.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbSabados.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.GroupByBox.Appearance = appearance51;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbSabados.DisplayLayout.GroupByBox.BandLabelAppearance = appearance52;
            this.cbSabados.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance53.BackColor2 = System.Drawing.SystemColors.Control;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbSabados.DisplayLayout.GroupByBox.PromptAppearance = appearance53;
            this.cbSabados.DisplayLayout.MaxColScrollRegions = 1;
            this.cbSabados.DisplayLayout.MaxRowScrollRegions = 1;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbSabados.DisplayLayout.Override.ActiveCellAppearance = appearance54;
            appearance55.BackColor = System.Drawing.SystemColors.Highlight;
            appearance55.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbSabados.DisplayLayout.Override.ActiveRowAppearance = appearance55;
            this.cbSabados.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbSabados.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.Override.CardAreaAppearance = appearance56;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbSabados.DisplayLayout.Override.CellAppearance = appearance57;
            this.cbSabados.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbSabados.DisplayLayout.Override.CellPadding = 0;
            appearance58.BackColor = System.Drawing.SystemColors.Control;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.cbSabados.DisplayLayout.Override.GroupByRowAppearance = appearance58;
            appearance59.TextHAlignAsString = "Left";
            this.cbSabados.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.cbSabados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbSabados.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            this.cbSabados.DisplayLayout.Override.RowAppearance = appearance60;
            this.cbSabados.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbSabados.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
            this.cbSabados.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbSabados.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbSabados.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbSabados.DisplayMember = "fecha";
            this.cbSabados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.cbSabados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbSabados.Location = new System.Drawing.Point(113, 53);
            this.cbSabados.Name = "cbSabados";
            this.cbSabados.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbSabados.Size = new System.Drawing.Size(149, 22);
            this.cbSabados.TabIndex = 85;
            this.cbSabados.ValueMember = "date";
            // 
            // btnHistorial
            // 
            appearance62.Image = global::ControlTareas.Properties.Resources.week;
            appearance62.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.btnHistorial.Appearance = appearance62;
            this.btnHistorial.ImageSize = new System.Drawing.Size(50, 50);
            this.btnHistorial.Location = new System.Drawing.Point(268, 52);
            this.btnHistorial.Name = "btnHistorial";
            this.btnHistorial.Size = new System.Drawing.Size(109, 67);
            this.btnHistorial.TabIndex = 81;
            this.btnHistorial.Text = "Ver Historial";
            this.toolTip1.SetToolTip(this.btnHistorial, "Ver historial");
            this.btnHistorial.Click += new System.EventHandler(this.btnHistorial_Click);
            // 
            // cbUsuarios
            // 
            this.cbUsuarios.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbUsuarios.CheckedListSettings.CheckStateMember = "";
            this.cbUsuarios.DataMember = "empleados_registrados_habilitados";
            this.cbUsuarios.DataSource = this.setusuarios1;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbUsuarios.DisplayLayout.Appearance = appearance63;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 200;
            ultraGridColumn28.Header.VisiblePosition = 1;
            ultraGridColumn28.Width = 240;
            ultraGridColumn29.Header.VisiblePosition = 2;
            ultraGridColumn29.Hidden = true;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29});
            this.cbUsuarios.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cbUsuarios.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbUsuarios.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance64.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance64.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance64.BorderColor = System.Drawing.SystemColors.Window;
            this.cbUsuarios.DisplayLayout.GroupByBox.Appearance = appearance64;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbUsuarios.DisplayLayout.GroupByBox.BandLabelAppearance = appearance65;
            this.cbUsuarios.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance66.BackColor2 = System.Drawing.SystemColors.Control;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbUsuarios.DisplayLayout.GroupByBox.PromptAppearance = appearance66;
            this.cbUsuarios.DisplayLayout.MaxColScrollRegions = 1;
            this.cbUsuarios.DisplayLayout.MaxRowScrollRegions = 1;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbUsuarios.DisplayLayout.Override.ActiveCellAppearance = appearance67;
            appearance68.BackColor = System.Drawing.SystemColors.Highlight;
            appearance68.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbUsuarios.DisplayLayout.Override.ActiveRowAppearance = appearance68;
            this.cbUsuarios.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbUsuarios.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            this.cbUsuarios.DisplayLayout.Override.CardAreaAppearance = appearance69;
            appearance70.BorderColor = System.Drawing.Color.Silver;
            appearance70.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbUsuarios.DisplayLayout.Override.CellAppearance = appearance70;
            this.cbUsuarios.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbUsuarios.DisplayLayout.Override.CellPadding = 0;
            appearance71.BackColor = System.Drawing.SystemColors.Control;
            appearance71.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance71.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance71.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance71.BorderColor = System.Drawing.SystemColors.Window;
            this.cbUsuarios.DisplayLayout.Override.GroupByRowAppearance = appearance71;
            appearance72.TextHAlignAsString = "Left";
            this.cbUsuarios.DisplayLayout.Override.HeaderAppearance = appearance72;
            this.cbUsuarios.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbUsuarios.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            this.cbUsuarios.DisplayLayout.Override.RowAppearance = appearance73;
            this.cbUsuarios.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbUsuarios.DisplayLayout.Override.TemplateAddRowAppearance = appearance74;
            this.cbUsuarios.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbUsuarios.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbUsuarios.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbUsuarios.DisplayMember = "nombre";
            this.cbUsuarios.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.ScenicRibbon;
            this.cbUsuarios.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbUsuarios.Location = new System.Drawing.Point(113, 18);
            this.cbUsuarios.Name = "cbUsuarios";
            this.cbUsuarios.NullText = "Todos";
            this.cbUsuarios.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbUsuarios.Size = new System.Drawing.Size(240, 22);
            this.cbUsuarios.TabIndex = 56;
            this.cbUsuarios.ValueMember = "codigo";
            // 
            // ugridTareasPendientes
            // 
            this.ugridTareasPendientes.DataMember = "tareas_reasignar";
            this.ugridTareasPendientes.DataSource = this.setusuarios1;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridTareasPendientes.DisplayLayout.Appearance = appearance75;
            this.ugridTareasPendientes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn30.Header.VisiblePosition = 0;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 63;
            appearance76.FontData.SizeInPoints = 11F;
            ultraGridColumn31.CellAppearance = appearance76;
            appearance77.BackColor = System.Drawing.Color.Crimson;
            appearance77.FontData.SizeInPoints = 12F;
            appearance77.TextHAlignAsString = "Center";
            ultraGridColumn31.Header.Appearance = appearance77;
            ultraGridColumn31.Header.Caption = "Tarea";
            ultraGridColumn31.Header.VisiblePosition = 1;
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn31.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(373, 51);
            ultraGridColumn31.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn31.Width = 74;
            appearance78.FontData.SizeInPoints = 11F;
            appearance78.ForeColor = System.Drawing.Color.Blue;
            appearance78.TextHAlignAsString = "Center";
            ultraGridColumn32.CellAppearance = appearance78;
            ultraGridColumn32.EditorComponent = this.cbProyectos;
            appearance79.BackColor = System.Drawing.Color.Crimson;
            appearance79.FontData.SizeInPoints = 12F;
            appearance79.TextHAlignAsString = "Center";
            ultraGridColumn32.Header.Appearance = appearance79;
            ultraGridColumn32.Header.Caption = "Proyecto";
            ultraGridColumn32.Header.VisiblePosition = 2;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(373, 33);
            ultraGridColumn32.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 31);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Width = 70;
            appearance80.FontData.SizeInPoints = 11F;
            ultraGridColumn33.CellAppearance = appearance80;
            ultraGridColumn33.EditorComponent = this.cbEstados;
            appearance81.BackColor = System.Drawing.Color.Crimson;
            appearance81.FontData.SizeInPoints = 12F;
            ultraGridColumn33.Header.Appearance = appearance81;
            ultraGridColumn33.Header.Caption = "Estado";
            ultraGridColumn33.Header.VisiblePosition = 3;
            ultraGridColumn33.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn33.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn33.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 30);
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.Width = 70;
            ultraGridColumn34.Header.VisiblePosition = 4;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 113;
            appearance82.FontData.SizeInPoints = 11F;
            ultraGridColumn35.CellAppearance = appearance82;
            appearance83.BackColor = System.Drawing.Color.Crimson;
            appearance83.FontData.SizeInPoints = 12F;
            ultraGridColumn35.Header.Appearance = appearance83;
            ultraGridColumn35.Header.Caption = "Asignado";
            ultraGridColumn35.Header.VisiblePosition = 5;
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn35.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 29);
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn35.Width = 70;
            appearance84.FontData.SizeInPoints = 11F;
            ultraGridColumn36.CellAppearance = appearance84;
            ultraGridColumn36.EditorComponent = this.tmTimer;
            ultraGridColumn36.Format = "00:00";
            appearance85.BackColor = System.Drawing.Color.Crimson;
            appearance85.FontData.SizeInPoints = 12F;
            ultraGridColumn36.Header.Appearance = appearance85;
            ultraGridColumn36.Header.Caption = "Estimado";
            ultraGridColumn36.Header.VisiblePosition = 6;
            ultraGridColumn36.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn36.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 33);
            ultraGridColumn36.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 31);
            ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn36.Width = 73;
            appearance86.Image = global::ControlTareas.Properties.Resources.add_task;
            ultraGridColumn37.CellAppearance = appearance86;
            appearance87.Image = global::ControlTareas.Properties.Resources.add_task;
            ultraGridColumn37.CellButtonAppearance = appearance87;
            appearance88.BackColor = System.Drawing.Color.Crimson;
            appearance88.FontData.SizeInPoints = 12F;
            ultraGridColumn37.Header.Appearance = appearance88;
            ultraGridColumn37.Header.Caption = "";
            ultraGridColumn37.Header.VisiblePosition = 7;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(48, 0);
            ultraGridColumn37.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            appearance89.BackColor = System.Drawing.Color.Crimson;
            ultraGridColumn38.Header.Appearance = appearance89;
            ultraGridColumn38.Header.Caption = "";
            ultraGridColumn38.Header.VisiblePosition = 8;
            ultraGridColumn38.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn38.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(48, 0);
            ultraGridColumn38.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 31);
            ultraGridColumn38.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn38.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            ultraGridBand6.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.ugridTareasPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ugridTareasPendientes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTareasPendientes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance90.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance90.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance90.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTareasPendientes.DisplayLayout.GroupByBox.Appearance = appearance90;
            appearance91.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTareasPendientes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance91;
            this.ugridTareasPendientes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTareasPendientes.DisplayLayout.GroupByBox.Hidden = true;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance92.BackColor2 = System.Drawing.SystemColors.Control;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTareasPendientes.DisplayLayout.GroupByBox.PromptAppearance = appearance92;
            this.ugridTareasPendientes.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridTareasPendientes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            appearance93.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridTareasPendientes.DisplayLayout.Override.ActiveCellAppearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Highlight;
            appearance94.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridTareasPendientes.DisplayLayout.Override.ActiveRowAppearance = appearance94;
            this.ugridTareasPendientes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugridTareasPendientes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTareasPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTareasPendientes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridTareasPendientes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            this.ugridTareasPendientes.DisplayLayout.Override.CardAreaAppearance = appearance95;
            appearance96.BorderColor = System.Drawing.Color.Silver;
            appearance96.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugridTareasPendientes.DisplayLayout.Override.CellAppearance = appearance96;
            this.ugridTareasPendientes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugridTareasPendientes.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugridTareasPendientes.DisplayLayout.Override.CellPadding = 0;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTareasPendientes.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.TextHAlignAsString = "Left";
            this.ugridTareasPendientes.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.ugridTareasPendientes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugridTareasPendientes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.ugridTareasPendientes.DisplayLayout.Override.RowAppearance = appearance99;
            this.ugridTareasPendientes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridTareasPendientes.DisplayLayout.Override.TemplateAddRowAppearance = appearance100;
            this.ugridTareasPendientes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugridTareasPendientes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridTareasPendientes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugridTareasPendientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugridTareasPendientes.Location = new System.Drawing.Point(1, 136);
            this.ugridTareasPendientes.Name = "ugridTareasPendientes";
            this.ugridTareasPendientes.Size = new System.Drawing.Size(535, 384);
            this.ugridTareasPendientes.TabIndex = 90;
            this.ugridTareasPendientes.Text = "ultraGrid1";
            this.ugridTareasPendientes.Visible = false;
            this.ugridTareasPendientes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridTareasPendientes_ClickCellButton);
            this.ugridTareasPendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugridTareasPendientes_KeyDown);
            // 
            // ugridTareas
            // 
            this.ugridTareas.DataMember = "tareas_historial";
            this.ugridTareas.DataSource = this.setusuarios1;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridTareas.DisplayLayout.Appearance = appearance101;
            this.ugridTareas.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 58;
            appearance102.FontData.SizeInPoints = 11F;
            ultraGridColumn40.CellAppearance = appearance102;
            appearance103.BackColor = System.Drawing.Color.Chocolate;
            appearance103.FontData.SizeInPoints = 12F;
            appearance103.TextHAlignAsString = "Center";
            ultraGridColumn40.Header.Appearance = appearance103;
            ultraGridColumn40.Header.Caption = "Tarea";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn40.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn40.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn40.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(421, 51);
            ultraGridColumn40.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn40.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn40.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn40.Width = 67;
            appearance104.FontData.SizeInPoints = 10F;
            ultraGridColumn41.CellAppearance = appearance104;
            appearance105.BackColor = System.Drawing.Color.Chocolate;
            appearance105.FontData.SizeInPoints = 12F;
            ultraGridColumn41.Header.Appearance = appearance105;
            ultraGridColumn41.Header.Caption = "Asignado";
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridColumn41.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn41.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn41.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(111, 26);
            ultraGridColumn41.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 31);
            ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn41.Width = 63;
            appearance106.FontData.SizeInPoints = 12F;
            appearance106.ForeColor = System.Drawing.Color.Blue;
            appearance106.TextHAlignAsString = "Center";
            ultraGridColumn42.CellAppearance = appearance106;
            ultraGridColumn42.EditorComponent = this.cbProyectos;
            appearance107.BackColor = System.Drawing.Color.Chocolate;
            appearance107.FontData.SizeInPoints = 12F;
            appearance107.TextHAlignAsString = "Center";
            ultraGridColumn42.Header.Appearance = appearance107;
            ultraGridColumn42.Header.Caption = "Proyecto";
            ultraGridColumn42.Header.VisiblePosition = 3;
            ultraGridColumn42.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn42.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(421, 29);
            ultraGridColumn42.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 33);
            ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn42.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn42.Width = 63;
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 70;
            ultraGridColumn44.Header.VisiblePosition = 5;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.Width = 74;
            appearance108.FontData.SizeInPoints = 10F;
            ultraGridColumn45.CellAppearance = appearance108;
            ultraGridColumn45.EditorComponent = this.cbEstados;
            appearance109.BackColor = System.Drawing.Color.Chocolate;
            appearance109.FontData.SizeInPoints = 12F;
            ultraGridColumn45.Header.Appearance = appearance109;
            ultraGridColumn45.Header.Caption = "Estado";
            ultraGridColumn45.Header.VisiblePosition = 6;
            ultraGridColumn45.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn45.RowLayoutColumnInfo.OriginY = 4;
            ultraGridColumn45.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(111, 21);
            ultraGridColumn45.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 31);
            ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn45.Width = 63;
            appearance110.FontData.SizeInPoints = 10F;
            ultraGridColumn46.CellAppearance = appearance110;
            ultraGridColumn46.EditorComponent = this.tmTimer;
            ultraGridColumn46.Format = "00:00";
            appearance111.BackColor = System.Drawing.Color.Chocolate;
            appearance111.FontData.SizeInPoints = 12F;
            ultraGridColumn46.Header.Appearance = appearance111;
            ultraGridColumn46.Header.Caption = "Estimado";
            ultraGridColumn46.Header.VisiblePosition = 7;
            ultraGridColumn46.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn46.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(111, 29);
            ultraGridColumn46.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 33);
            ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn46.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn46.Width = 74;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46});
            ultraGridBand7.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.ugridTareas.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.ugridTareas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTareas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance112.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance112.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance112.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTareas.DisplayLayout.GroupByBox.Appearance = appearance112;
            appearance113.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTareas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance113;
            this.ugridTareas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTareas.DisplayLayout.GroupByBox.Hidden = true;
            appearance114.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance114.BackColor2 = System.Drawing.SystemColors.Control;
            appearance114.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance114.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTareas.DisplayLayout.GroupByBox.PromptAppearance = appearance114;
            this.ugridTareas.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridTareas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            appearance115.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridTareas.DisplayLayout.Override.ActiveCellAppearance = appearance115;
            appearance116.BackColor = System.Drawing.SystemColors.Highlight;
            appearance116.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridTareas.DisplayLayout.Override.ActiveRowAppearance = appearance116;
            this.ugridTareas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugridTareas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTareas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTareas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridTareas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            this.ugridTareas.DisplayLayout.Override.CardAreaAppearance = appearance117;
            appearance118.BorderColor = System.Drawing.Color.Silver;
            appearance118.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugridTareas.DisplayLayout.Override.CellAppearance = appearance118;
            this.ugridTareas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugridTareas.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.ugridTareas.DisplayLayout.Override.CellPadding = 0;
            appearance119.BackColor = System.Drawing.SystemColors.Control;
            appearance119.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance119.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance119.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance119.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTareas.DisplayLayout.Override.GroupByRowAppearance = appearance119;
            appearance120.TextHAlignAsString = "Left";
            this.ugridTareas.DisplayLayout.Override.HeaderAppearance = appearance120;
            this.ugridTareas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugridTareas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance121.BackColor = System.Drawing.SystemColors.Window;
            appearance121.BorderColor = System.Drawing.Color.Silver;
            this.ugridTareas.DisplayLayout.Override.RowAppearance = appearance121;
            this.ugridTareas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance122.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridTareas.DisplayLayout.Override.TemplateAddRowAppearance = appearance122;
            this.ugridTareas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugridTareas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridTareas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugridTareas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugridTareas.Location = new System.Drawing.Point(1, 136);
            this.ugridTareas.Name = "ugridTareas";
            this.ugridTareas.Size = new System.Drawing.Size(534, 384);
            this.ugridTareas.TabIndex = 86;
            this.ugridTareas.Text = "ultraGrid1";
            // 
            // frmAdministracionSemanal_Fill_Panel
            // 
            // 
            // frmAdministracionSemanal_Fill_Panel.ClientArea
            // 
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.Controls.Add(this.gbmain);
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.Controls.Add(this.panelNavegacion);
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.Controls.Add(this.lbTitulo);
            this.frmAdministracionSemanal_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmAdministracionSemanal_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmAdministracionSemanal_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.frmAdministracionSemanal_Fill_Panel.Name = "frmAdministracionSemanal_Fill_Panel";
            this.frmAdministracionSemanal_Fill_Panel.Size = new System.Drawing.Size(1157, 615);
            this.frmAdministracionSemanal_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnReporte);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnExportar);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnSiguineteSemana);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnTareasExtras);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPanel1.Location = new System.Drawing.Point(1104, 48);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(53, 567);
            this.ultraPanel1.TabIndex = 91;
            // 
            // ultraButton1
            // 
            appearance123.Image = ((object)(resources.GetObject("appearance305.Image")));
            appearance123.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance123.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButton1.Appearance = appearance123;
            this.ultraButton1.ImageSize = new System.Drawing.Size(35, 35);
            this.ultraButton1.Location = new System.Drawing.Point(4, 108);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(43, 43);
            this.ultraButton1.TabIndex = 95;
            this.toolTip1.SetToolTip(this.ultraButton1, "Reporte Preciso");
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btnReporte
            // 
            appearance124.Image = global::ControlTareas.Properties.Resources.report;
            appearance124.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance124.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnReporte.Appearance = appearance124;
            this.btnReporte.ImageSize = new System.Drawing.Size(35, 35);
            this.btnReporte.Location = new System.Drawing.Point(4, 59);
            this.btnReporte.Name = "btnReporte";
            this.btnReporte.Size = new System.Drawing.Size(43, 43);
            this.btnReporte.TabIndex = 94;
            this.toolTip1.SetToolTip(this.btnReporte, "Ver reporte");
            this.btnReporte.Click += new System.EventHandler(this.btnReporte_Click);
            // 
            // btnExportar
            // 
            appearance125.Image = global::ControlTareas.Properties.Resources.Excel;
            appearance125.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance125.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnExportar.Appearance = appearance125;
            this.btnExportar.ImageSize = new System.Drawing.Size(35, 35);
            this.btnExportar.Location = new System.Drawing.Point(5, 10);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(43, 43);
            this.btnExportar.TabIndex = 93;
            this.toolTip1.SetToolTip(this.btnExportar, "Exportar");
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnSiguineteSemana
            // 
            appearance126.Image = global::ControlTareas.Properties.Resources.next_week;
            appearance126.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance126.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnSiguineteSemana.Appearance = appearance126;
            this.btnSiguineteSemana.Enabled = false;
            this.btnSiguineteSemana.ImageSize = new System.Drawing.Size(35, 35);
            this.btnSiguineteSemana.Location = new System.Drawing.Point(6, 206);
            this.btnSiguineteSemana.Name = "btnSiguineteSemana";
            this.btnSiguineteSemana.Size = new System.Drawing.Size(43, 43);
            this.btnSiguineteSemana.TabIndex = 92;
            this.toolTip1.SetToolTip(this.btnSiguineteSemana, "Reasignar todas las tareas");
            this.btnSiguineteSemana.Click += new System.EventHandler(this.btnSiguineteSemana_Click);
            // 
            // btnTareasExtras
            // 
            appearance127.Image = global::ControlTareas.Properties.Resources.task_add_new;
            appearance127.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance127.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnTareasExtras.Appearance = appearance127;
            this.btnTareasExtras.ImageSize = new System.Drawing.Size(35, 35);
            this.btnTareasExtras.Location = new System.Drawing.Point(4, 157);
            this.btnTareasExtras.Name = "btnTareasExtras";
            this.btnTareasExtras.Size = new System.Drawing.Size(43, 43);
            this.btnTareasExtras.TabIndex = 90;
            this.toolTip1.SetToolTip(this.btnTareasExtras, "Ver tareas adicionales");
            this.btnTareasExtras.Click += new System.EventHandler(this.btnTareasExtras_Click);
            // 
            // frmAdministracionSemanal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 615);
            this.Controls.Add(this.frmAdministracionSemanal_Fill_Panel);
            this.Name = "frmAdministracionSemanal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Administracion Semanal";
            this.Load += new System.EventHandler(this.frmAdministracionSemanal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).EndInit();
            this.panelNavegacion.ResumeLayout(false);
            this.panelNavegacion.PerformLayout();
            this.panelResumen.ResumeLayout(false);
            this.panelResumen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbmain)).EndInit();
            this.gbmain.ResumeLayout(false);
            this.gbmain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanificadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNoplanificadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridTrabajadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSabados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareasPendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTareas)).EndInit();
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmAdministracionSemanal_Fill_Panel.ClientArea.PerformLayout();
            this.frmAdministracionSemanal_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lbSemanadel;
        private System.Windows.Forms.Panel panelNavegacion;
        private System.Windows.Forms.Label lbInicio;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.Panel panelResumen;
        private System.Windows.Forms.Label lbVTerminados;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
        private System.Windows.Forms.Label lbVSinTerminar;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbarProgreso;
        private System.Windows.Forms.Label lbProgreso;
        private System.Windows.Forms.Label lbVTotal;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbTotal;
        private System.Windows.Forms.Label lbTotal;
        private System.Windows.Forms.Label lbCerradas;
        private System.Windows.Forms.Label lbAbiertas;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbUsuarios;
        private System.Windows.Forms.Label lbUsuarios;
        private Infragistics.Win.Misc.UltraGroupBox gbmain;
        private Infragistics.Win.Misc.UltraButton btnHistorial;
        private setusuarios setusuarios1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbSabados;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTareas;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbProyectos;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbEstados;
        private Reportes_ElvaNex.Controles.usrButton btnClearAsignado;
        private System.Windows.Forms.Label lbVTareasExtras;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbAdicionales;
        private System.Windows.Forms.Label lbAdicionales;
        private Infragistics.Win.Misc.UltraPanel frmAdministracionSemanal_Fill_Panel;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnTareasExtras;
        private Infragistics.Win.Misc.UltraButton btnSiguineteSemana;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTareasPendientes;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGridTrabajadas;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPlanificadas;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNoplanificadas;
        private Infragistics.Win.Misc.UltraButton btnReporte;
        private Infragistics.Win.Misc.UltraButton btnExportar;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit tmTimer;
        private Infragistics.Win.Misc.UltraButton btnRefrescar;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
    }
}
