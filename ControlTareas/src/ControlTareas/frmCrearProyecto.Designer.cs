using System.ComponentModel;
using Reportes_ElvaNex.Controles;

namespace ControlTareas
{
    public partial class frmCrearProyecto
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tagsgrid", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quiet", 0);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrearProyecto));
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tags", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1514 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn codigo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn nombre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn habilitado = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            this.lbDescripcion = new System.Windows.Forms.Label();
            this.lbTitulo = new System.Windows.Forms.Label();
            this.lnNuevo = new System.Windows.Forms.Label();
            this.panelNuevoProyecto = new System.Windows.Forms.Panel();
            this.btnEmergencia = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClearAsignado = new Reportes_ElvaNex.Controles.usrButton();
            this.ugridTags = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.setusuarios = new ControlTareas.setusuarios();
            this.cbTags = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.setusuariosBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dtpFechaMeta = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbResponsables = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.setusuariosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dtpFechaInicio = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbFechaActual = new System.Windows.Forms.Label();
            this.lbFechaCreado = new System.Windows.Forms.Label();
            this.lbNumero = new System.Windows.Forms.Label();
            this.lbTags = new System.Windows.Forms.Label();
            this.lbResponsable = new System.Windows.Forms.Label();
            this.lbFechaMeta = new System.Windows.Forms.Label();
            this.lbFechaInicio = new System.Windows.Forms.Label();
            this.utxtDescripcion = new Reportes_ElvaNex.Controles.usrTextBox();
            this.utxtTitulo = new Reportes_ElvaNex.Controles.usrTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.btnCrearProyecto = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            this.panelNuevoProyecto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuariosBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResponsables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuariosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelNavegacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDescripcion
            // 
            this.lbDescripcion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lbDescripcion.AutoSize = true;
            this.lbDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescripcion.Location = new System.Drawing.Point(384, 176);
            this.lbDescripcion.Name = "lbDescripcion";
            this.lbDescripcion.Size = new System.Drawing.Size(127, 24);
            this.lbDescripcion.TabIndex = 18;
            this.lbDescripcion.Text = "Descripcion:";
            // 
            // lbTitulo
            // 
            this.lbTitulo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbTitulo.AutoSize = true;
            this.lbTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo.Location = new System.Drawing.Point(390, 58);
            this.lbTitulo.Name = "lbTitulo";
            this.lbTitulo.Size = new System.Drawing.Size(68, 24);
            this.lbTitulo.TabIndex = 16;
            this.lbTitulo.Text = "Titulo:";
            // 
            // lnNuevo
            // 
            this.lnNuevo.AutoSize = true;
            this.lnNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnNuevo.Location = new System.Drawing.Point(-1, 53);
            this.lnNuevo.Name = "lnNuevo";
            this.lnNuevo.Size = new System.Drawing.Size(159, 24);
            this.lnNuevo.TabIndex = 15;
            this.lnNuevo.Text = "Nuevo Proyecto";
            // 
            // panelNuevoProyecto
            // 
            this.panelNuevoProyecto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNuevoProyecto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNuevoProyecto.Controls.Add(this.btnEmergencia);
            this.panelNuevoProyecto.Controls.Add(this.label2);
            this.panelNuevoProyecto.Controls.Add(this.btnClearAsignado);
            this.panelNuevoProyecto.Controls.Add(this.ugridTags);
            this.panelNuevoProyecto.Controls.Add(this.cbTags);
            this.panelNuevoProyecto.Controls.Add(this.dtpFechaMeta);
            this.panelNuevoProyecto.Controls.Add(this.cbResponsables);
            this.panelNuevoProyecto.Controls.Add(this.dtpFechaInicio);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaActual);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaCreado);
            this.panelNuevoProyecto.Controls.Add(this.lbNumero);
            this.panelNuevoProyecto.Controls.Add(this.lbTags);
            this.panelNuevoProyecto.Controls.Add(this.lbResponsable);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaMeta);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaInicio);
            this.panelNuevoProyecto.Location = new System.Drawing.Point(3, 80);
            this.panelNuevoProyecto.Name = "panelNuevoProyecto";
            this.panelNuevoProyecto.Size = new System.Drawing.Size(379, 342);
            this.panelNuevoProyecto.TabIndex = 14;
            this.panelNuevoProyecto.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNuevoProyecto_Paint);
            // 
            // btnEmergencia
            // 
            this.btnEmergencia.BackColor = System.Drawing.Color.White;
            this.btnEmergencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmergencia.Location = new System.Drawing.Point(132, 155);
            this.btnEmergencia.Name = "btnEmergencia";
            this.btnEmergencia.Size = new System.Drawing.Size(205, 42);
            this.btnEmergencia.TabIndex = 62;
            this.btnEmergencia.Text = "No es emergencia";
            this.btnEmergencia.UseVisualStyleBackColor = false;
            this.btnEmergencia.Click += new System.EventHandler(this.btnEmergencia_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 16);
            this.label2.TabIndex = 61;
            this.label2.Text = "Emergencia:";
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
            this.btnClearAsignado.Location = new System.Drawing.Point(118, 127);
            this.btnClearAsignado.Name = "btnClearAsignado";
            this.btnClearAsignado.Size = new System.Drawing.Size(15, 19);
            this.btnClearAsignado.TabIndex = 60;
            this.btnClearAsignado.Text = "X";
            this.btnClearAsignado.UseVisualStyleBackColor = false;
            this.btnClearAsignado.Click += new System.EventHandler(this.btnClearAsignado_Click);
            // 
            // ugridTags
            // 
            this.ugridTags.DataMember = "tagsgrid";
            this.ugridTags.DataSource = this.setusuarios;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridTags.DisplayLayout.Appearance = appearance1;
            this.ugridTags.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn3.Header.Caption = "Tags";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 190;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn1.CellAppearance = appearance14;
            appearance31.Image = ((object)(resources.GetObject("appearance31.Image")));
            appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance31.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn1.CellButtonAppearance = appearance31;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn1.Width = 19;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn1});
            this.ugridTags.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugridTags.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTags.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTags.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ugridTags.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTags.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTags.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugridTags.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridTags.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridTags.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridTags.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.ugridTags.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridTags.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugridTags.DisplayLayout.Override.CellAppearance = appearance23;
            this.ugridTags.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugridTags.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance22.TextHAlignAsString = "Left";
            this.ugridTags.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugridTags.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugridTags.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ugridTags.DisplayLayout.Override.RowAppearance = appearance21;
            this.ugridTags.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridTags.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.ugridTags.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugridTags.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridTags.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugridTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugridTags.Location = new System.Drawing.Point(118, 240);
            this.ugridTags.Name = "ugridTags";
            this.ugridTags.Size = new System.Drawing.Size(228, 90);
            this.ugridTags.TabIndex = 25;
            this.ugridTags.Text = "ultraGrid1";
            this.ugridTags.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridTags_ClickCellButton);
            // 
            // setusuarios
            // 
            this.setusuarios.DataSetName = "setusuarios";
            this.setusuarios.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbTags
            // 
            this.cbTags.CheckedListSettings.CheckStateMember = "";
            this.cbTags.DataMember = "tags";
            this.cbTags.DataSource = this.setusuariosBindingSource1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbTags.DisplayLayout.Appearance = appearance17;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 204;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2});
            this.cbTags.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cbTags.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbTags.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance1514.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTags.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1514;
            this.cbTags.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTags.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.cbTags.DisplayLayout.MaxColScrollRegions = 1;
            this.cbTags.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbTags.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbTags.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cbTags.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbTags.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbTags.DisplayLayout.Override.CellAppearance = appearance26;
            this.cbTags.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbTags.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance5.TextHAlignAsString = "Left";
            this.cbTags.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.cbTags.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbTags.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.cbTags.DisplayLayout.Override.RowAppearance = appearance18;
            this.cbTags.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbTags.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.cbTags.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbTags.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbTags.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbTags.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbTags.Location = new System.Drawing.Point(132, 203);
            this.cbTags.Name = "cbTags";
            this.cbTags.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbTags.Size = new System.Drawing.Size(204, 22);
            this.cbTags.TabIndex = 3;
            this.cbTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTags_KeyDown);
            // 
            // setusuariosBindingSource1
            // 
            this.setusuariosBindingSource1.DataSource = this.setusuarios;
            this.setusuariosBindingSource1.Position = 0;
            // 
            // dtpFechaMeta
            // 
            this.dtpFechaMeta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.dtpFechaMeta.Location = new System.Drawing.Point(133, 92);
            this.dtpFechaMeta.Name = "dtpFechaMeta";
            this.dtpFechaMeta.PromptChar = ' ';
            this.dtpFechaMeta.Size = new System.Drawing.Size(204, 21);
            this.dtpFechaMeta.TabIndex = 1;
            this.dtpFechaMeta.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.dtpFechaMeta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFechaMeta_KeyDown);
            // 
            // cbResponsables
            // 
            this.cbResponsables.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbResponsables.CheckedListSettings.CheckStateMember = "";
            this.cbResponsables.DataMember = "empleados_registrados_habilitados";
            this.cbResponsables.DataSource = this.setusuariosBindingSource;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbResponsables.DisplayLayout.Appearance = appearance2;
            codigo.Header.VisiblePosition = 0;
            codigo.Hidden = true;
            nombre.Header.VisiblePosition = 1;
            nombre.Width = 204;
            habilitado.Header.VisiblePosition = 2;
            habilitado.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            codigo,
            nombre,
            habilitado});
            this.cbResponsables.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cbResponsables.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbResponsables.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.cbResponsables.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbResponsables.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.cbResponsables.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbResponsables.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.cbResponsables.DisplayLayout.MaxColScrollRegions = 1;
            this.cbResponsables.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbResponsables.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance36.BackColor = System.Drawing.SystemColors.Highlight;
            appearance36.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbResponsables.DisplayLayout.Override.ActiveRowAppearance = appearance36;
            this.cbResponsables.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbResponsables.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.cbResponsables.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbResponsables.DisplayLayout.Override.CellAppearance = appearance37;
            this.cbResponsables.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbResponsables.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cbResponsables.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance38.TextHAlignAsString = "Left";
            this.cbResponsables.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.cbResponsables.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.cbResponsables.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cbResponsables.DisplayLayout.Override.RowAppearance = appearance35;
            this.cbResponsables.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbResponsables.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
            this.cbResponsables.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbResponsables.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbResponsables.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbResponsables.DisplayMember = "nombre";
            this.cbResponsables.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cbResponsables.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbResponsables.Enabled = false;
            this.cbResponsables.Location = new System.Drawing.Point(133, 126);
            this.cbResponsables.Name = "cbResponsables";
            this.cbResponsables.NullText = "Sin asignar";
            this.cbResponsables.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbResponsables.Size = new System.Drawing.Size(204, 22);
            this.cbResponsables.TabIndex = 2;
            this.cbResponsables.ValueMember = "codigo";
            this.cbResponsables.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbResponsables_KeyDown);
            // 
            // setusuariosBindingSource
            // 
            this.setusuariosBindingSource.DataSource = this.setusuarios;
            this.setusuariosBindingSource.Position = 0;
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.dtpFechaInicio.Location = new System.Drawing.Point(132, 59);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.PromptChar = ' ';
            this.dtpFechaInicio.Size = new System.Drawing.Size(204, 21);
            this.dtpFechaInicio.TabIndex = 0;
            this.dtpFechaInicio.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.dtpFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFechaInicio_KeyDown);
            // 
            // lbFechaActual
            // 
            this.lbFechaActual.AutoSize = true;
            this.lbFechaActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaActual.Location = new System.Drawing.Point(130, 33);
            this.lbFechaActual.Name = "lbFechaActual";
            this.lbFechaActual.Size = new System.Drawing.Size(0, 16);
            this.lbFechaActual.TabIndex = 9;
            // 
            // lbFechaCreado
            // 
            this.lbFechaCreado.AutoSize = true;
            this.lbFechaCreado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaCreado.Location = new System.Drawing.Point(8, 33);
            this.lbFechaCreado.Name = "lbFechaCreado";
            this.lbFechaCreado.Size = new System.Drawing.Size(95, 16);
            this.lbFechaCreado.TabIndex = 8;
            this.lbFechaCreado.Text = "Fecha creado:";
            // 
            // lbNumero
            // 
            this.lbNumero.AutoSize = true;
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumero.Location = new System.Drawing.Point(263, 5);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(21, 24);
            this.lbNumero.TabIndex = 4;
            this.lbNumero.Text = "#";
            // 
            // lbTags
            // 
            this.lbTags.AutoSize = true;
            this.lbTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTags.Location = new System.Drawing.Point(8, 209);
            this.lbTags.Name = "lbTags";
            this.lbTags.Size = new System.Drawing.Size(43, 16);
            this.lbTags.TabIndex = 3;
            this.lbTags.Text = "Tags:";
            // 
            // lbResponsable
            // 
            this.lbResponsable.AutoSize = true;
            this.lbResponsable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbResponsable.Location = new System.Drawing.Point(8, 132);
            this.lbResponsable.Name = "lbResponsable";
            this.lbResponsable.Size = new System.Drawing.Size(93, 16);
            this.lbResponsable.TabIndex = 2;
            this.lbResponsable.Text = "Responsable:";
            // 
            // lbFechaMeta
            // 
            this.lbFechaMeta.AutoSize = true;
            this.lbFechaMeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaMeta.Location = new System.Drawing.Point(8, 94);
            this.lbFechaMeta.Name = "lbFechaMeta";
            this.lbFechaMeta.Size = new System.Drawing.Size(82, 16);
            this.lbFechaMeta.TabIndex = 1;
            this.lbFechaMeta.Text = "Fecha meta:";
            // 
            // lbFechaInicio
            // 
            this.lbFechaInicio.AutoSize = true;
            this.lbFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaInicio.Location = new System.Drawing.Point(8, 60);
            this.lbFechaInicio.Name = "lbFechaInicio";
            this.lbFechaInicio.Size = new System.Drawing.Size(83, 16);
            this.lbFechaInicio.TabIndex = 0;
            this.lbFechaInicio.Text = "Fecha inicio:";
            // 
            // utxtDescripcion
            // 
            this.utxtDescripcion._Descripcion = "Descripcion del nuevo proyecto";
            this.utxtDescripcion._Validar = true;
            this.utxtDescripcion._validarlength = false;
            this.utxtDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtDescripcion.BackColor = System.Drawing.Color.White;
            this.utxtDescripcion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.utxtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.utxtDescripcion.ForeColor = System.Drawing.Color.Gray;
            this.utxtDescripcion.Location = new System.Drawing.Point(390, 203);
            this.utxtDescripcion.Multiline = true;
            this.utxtDescripcion.Name = "utxtDescripcion";
            this.utxtDescripcion.Size = new System.Drawing.Size(317, 159);
            this.utxtDescripcion.TabIndex = 1;
            this.utxtDescripcion.Text = "Descripcion del nuevo proyecto";
            this.utxtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utxtDescripcion_KeyDown);
            // 
            // utxtTitulo
            // 
            this.utxtTitulo._Descripcion = "Nombre del nuevo proyecto";
            this.utxtTitulo._Validar = false;
            this.utxtTitulo._validarlength = false;
            this.utxtTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtTitulo.BackColor = System.Drawing.Color.White;
            this.utxtTitulo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.utxtTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.utxtTitulo.ForeColor = System.Drawing.Color.Gray;
            this.utxtTitulo.Location = new System.Drawing.Point(388, 79);
            this.utxtTitulo.Multiline = true;
            this.utxtTitulo.Name = "utxtTitulo";
            this.utxtTitulo.Size = new System.Drawing.Size(317, 73);
            this.utxtTitulo.TabIndex = 0;
            this.utxtTitulo.Text = "Nombre del nuevo proyecto";
            this.utxtTitulo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utxtTitulo_KeyDown);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panelNavegacion
            // 
            this.panelNavegacion.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelNavegacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNavegacion.Controls.Add(this.label1);
            this.panelNavegacion.Controls.Add(this.btnInicio);
            this.panelNavegacion.Controls.Add(this.lbUsuario);
            this.panelNavegacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNavegacion.Location = new System.Drawing.Point(0, 0);
            this.panelNavegacion.Name = "panelNavegacion";
            this.panelNavegacion.Size = new System.Drawing.Size(712, 48);
            this.panelNavegacion.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Inicio";
            // 
            // btnInicio
            // 
            this.btnInicio._imaAbajo = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._imagArriba = global::ControlTareas.Properties.Resources.Home_icon;
            this.btnInicio._txtAyuda = "Volver a inicio";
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
            this.btnInicio.TabIndex = 53;
            this.btnInicio.Text = " ";
            this.btnInicio.UseVisualStyleBackColor = false;
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click_2);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuario.Location = new System.Drawing.Point(579, 29);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(132, 15);
            this.lbUsuario.TabIndex = 3;
            this.lbUsuario.Text = "NOMBRE USUARIO";
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCrearProyecto
            // 
            this.btnCrearProyecto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.Image = global::ControlTareas.Properties.Resources.save;
            this.btnCrearProyecto.Appearance = appearance11;
            this.btnCrearProyecto.ImageSize = new System.Drawing.Size(50, 50);
            this.btnCrearProyecto.Location = new System.Drawing.Point(483, 364);
            this.btnCrearProyecto.Name = "btnCrearProyecto";
            this.btnCrearProyecto.Size = new System.Drawing.Size(96, 58);
            this.btnCrearProyecto.TabIndex = 2;
            this.btnCrearProyecto.Text = "[F2]";
            this.toolTip1.SetToolTip(this.btnCrearProyecto, "Guardar proyecto");
            this.btnCrearProyecto.Click += new System.EventHandler(this.btnCrearProyecto_Click_1);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance39.Image = global::ControlTareas.Properties.Resources._out;
            this.btnSalir.Appearance = appearance39;
            this.btnSalir.ImageSize = new System.Drawing.Size(50, 50);
            this.btnSalir.Location = new System.Drawing.Point(596, 364);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(96, 58);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "[Esc]";
            this.toolTip1.SetToolTip(this.btnSalir, "Salir");
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmCrearProyecto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 423);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnCrearProyecto);
            this.Controls.Add(this.panelNavegacion);
            this.Controls.Add(this.utxtDescripcion);
            this.Controls.Add(this.lbDescripcion);
            this.Controls.Add(this.utxtTitulo);
            this.Controls.Add(this.lbTitulo);
            this.Controls.Add(this.lnNuevo);
            this.Controls.Add(this.panelNuevoProyecto);
            this.MaximizeBox = false;
            this.Name = "frmCrearProyecto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Crear Proyecto";
            this.Load += new System.EventHandler(this.frmCrearProyecto_Load);
            this.panelNuevoProyecto.ResumeLayout(false);
            this.panelNuevoProyecto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuariosBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbResponsables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuariosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelNavegacion.ResumeLayout(false);
            this.panelNavegacion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Reportes_ElvaNex.Controles.usrTextBox utxtDescripcion;
        private System.Windows.Forms.Label lbDescripcion;
        private Reportes_ElvaNex.Controles.usrTextBox utxtTitulo;
        private System.Windows.Forms.Label lbTitulo;
        private System.Windows.Forms.Label lnNuevo;
        private System.Windows.Forms.Panel panelNuevoProyecto;
        private System.Windows.Forms.Label lbNumero;
        private System.Windows.Forms.Label lbTags;
        private System.Windows.Forms.Label lbResponsable;
        private System.Windows.Forms.Label lbFechaMeta;
        private System.Windows.Forms.Label lbFechaInicio;
        private System.Windows.Forms.Label lbFechaActual;
        private System.Windows.Forms.Label lbFechaCreado;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFechaInicio;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbResponsables;
        private System.Windows.Forms.BindingSource setusuariosBindingSource;
        private setusuarios setusuarios;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFechaMeta;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbTags;
        private System.Windows.Forms.BindingSource setusuariosBindingSource1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugridTags;
        private System.Windows.Forms.Panel panelNavegacion;
        private System.Windows.Forms.Label label1;
        private Reportes_ElvaNex.Controles.usrButton btnInicio;
        private System.Windows.Forms.Label lbUsuario;
        private Infragistics.Win.Misc.UltraButton btnCrearProyecto;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraButton btnSalir;
        private usrButton btnClearAsignado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnEmergencia;
    }
}
