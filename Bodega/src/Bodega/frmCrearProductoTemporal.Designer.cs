using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Excel;
using Bodega.Busqueda;
using Core;

namespace Bodega
{
    public partial class frmCrearProductoTemporal : Form
    {
        /// <summary>
        /// Hidden cmbMarcas and cmbTipo serve as the dropdown editors for the marca and tipo grid
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("marcas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("oemsecundarios", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oemsecundarioid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto_origen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("borrar", 0);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrearProductoTemporal));
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("t_producto_producto1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto_b");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad_b");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto_r");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion_r");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem_r");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("borrar");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("registroid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_equivalencia", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(29729688);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("marcas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("marca");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("clases", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("categorias", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            this.cmbMarcas = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsProducto1 = new Galnelin.Bodega.V2.ExcelTable.DataSets.dsProducto();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdOemSecundarios = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdEquivalencias = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmbTipo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.txtCodigoProducto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMarca = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMinimo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMaximo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtcantidadProductoVehiculo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtOemCatalogo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMarca = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtUnidadVenta = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtOEM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.PanelAportacionManual = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.APAportante = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APMotor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APModelo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APAnio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APMarcaVehicul = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.APMarca = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.APDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.APOem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescripcionParte = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescripcionCompleta = new Infragistics.Win.Misc.UltraLabel();
            this.cmdBuscarProducto = new Infragistics.Win.Misc.UltraButton();
            this.lbTipoAportacion = new Infragistics.Win.Misc.UltraLabel();
            this.txtObservacionEspecial = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider();
            this.txtAportacionEom = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.lbSenialG = new Infragistics.Win.Misc.UltraLabel();
            this.lbSenialB = new Infragistics.Win.Misc.UltraLabel();
            this.cmbAportacionMarca = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbCorregida = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMarcarVehiculo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsDatosAportaciones = new Galnelin.Bodega.V2.Busqueda.DataSets.dsDatosAportaciones();
            this.grdCategorias = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarcas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProducto1)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOemSecundarios)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEquivalencias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utTabControl)).BeginInit();
            this.utTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcantidadProductoVehiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOemCatalogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEM)).BeginInit();
            this.PanelAportacionManual.ClientArea.SuspendLayout();
            this.PanelAportacionManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.APAportante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APModelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APAnio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMarcaVehicul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.APOem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionParte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservacionEspecial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAportacionEom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAportacionMarca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarcarVehiculo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosAportaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategorias)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMarcas
            // 
            this.cmbMarcas.CheckedListSettings.CheckStateMember = "";
            this.cmbMarcas.DataMember = "marcas";
            this.cmbMarcas.DataSource = this.dsProducto1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbMarcas.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 250;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.cmbMarcas.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbMarcas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbMarcas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbMarcas.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbMarcas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cmbMarcas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbMarcas.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cmbMarcas.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbMarcas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbMarcas.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbMarcas.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cmbMarcas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbMarcas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMarcas.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbMarcas.DisplayLayout.Override.CellAppearance = appearance8;
            this.cmbMarcas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbMarcas.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbMarcas.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cmbMarcas.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cmbMarcas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbMarcas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cmbMarcas.DisplayLayout.Override.RowAppearance = appearance11;
            this.cmbMarcas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbMarcas.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cmbMarcas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbMarcas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbMarcas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbMarcas.DisplayMember = "marca";
            this.cmbMarcas.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMarcas.Location = new System.Drawing.Point(371, 348);
            this.cmbMarcas.Name = "cmbMarcas";
            this.cmbMarcas.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMarcas.Size = new System.Drawing.Size(29, 22);
            this.cmbMarcas.TabIndex = 10;
            this.cmbMarcas.ValueMember = "marca";
            this.cmbMarcas.Visible = false;
            // 
            // dsProducto1
            // 
            this.dsProducto1.DataSetName = "dsProducto";
            this.dsProducto1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsProducto1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.grdOemSecundarios);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(455, 249);
            // 
            // grdOemSecundarios
            // 
            this.grdOemSecundarios.DataMember = "oemsecundarios";
            this.grdOemSecundarios.DataSource = this.dsProducto1;
            this.grdOemSecundarios.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 79;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(336, 0);
            ultraGridColumn3.Width = 83;
            ultraGridColumn4.EditorComponent = this.cmbMarcas;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(321, 0);
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn4.Width = 81;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 84;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 107;
            appearance13.Image = resources.GetObject("appearance17.Image");
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn7.CellAppearance = appearance13;
            appearance14.Image = resources.GetObject("appearance38.Image");
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn7.CellButtonAppearance = appearance14;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 0);
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdOemSecundarios.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdOemSecundarios.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdOemSecundarios.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdOemSecundarios.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdOemSecundarios.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdOemSecundarios.DisplayLayout.Override.MaxSelectedRows = 1;
            this.grdOemSecundarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOemSecundarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdOemSecundarios.Location = new System.Drawing.Point(0, 0);
            this.grdOemSecundarios.Name = "grdOemSecundarios";
            this.grdOemSecundarios.Size = new System.Drawing.Size(455, 249);
            this.grdOemSecundarios.TabIndex = 0;
            this.grdOemSecundarios.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdOemSecundarios_AfterRowInsert);
            this.grdOemSecundarios.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdOemSecundarios_AfterRowUpdate);
            this.grdOemSecundarios.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdOemSecundarios_BeforeRowUpdate);
            this.grdOemSecundarios.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdOemSecundarios_ClickCellButton);
            this.grdOemSecundarios.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdOemSecundarios_BeforeCellUpdate);
            this.grdOemSecundarios.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdOemSecundarios_BeforeRowsDeleted);
            this.grdOemSecundarios.Enter += new System.EventHandler(this.grdOemSecundarios_Enter);
            this.grdOemSecundarios.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdOemSecundarios_KeyDown);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdEquivalencias);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(455, 249);
            // 
            // grdEquivalencias
            // 
            this.grdEquivalencias.DataMember = "t_producto_producto1";
            this.grdEquivalencias.DataSource = this.dsProducto1;
            this.grdEquivalencias.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdEquivalencias.DisplayLayout.Appearance = appearance15;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Header.Caption = "Cantidad base";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Header.Caption = "Codigo de producto";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Header.Caption = "Cantidad";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.EditorComponent = this.cmbTipo;
            ultraGridColumn12.Header.Caption = "Tipo";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn13.Header.Caption = "Descripcion";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Header.Caption = "Descuento";
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            appearance16.Image = resources.GetObject("appearance15.Image");
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn16.CellAppearance = appearance16;
            appearance17.Image = resources.GetObject("appearance16.Image");
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn16.CellButtonAppearance = appearance17;
            ultraGridColumn16.Header.Caption = "Borrar";
            ultraGridColumn16.Header.VisiblePosition = 8;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Header.VisiblePosition = 9;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Header.Caption = "Tipo equivalencia";
            ultraGridColumn18.Header.VisiblePosition = 10;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdEquivalencias.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdEquivalencias.DisplayLayout.GroupByBox.Hidden = true;
            this.grdEquivalencias.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.grdEquivalencias.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdEquivalencias.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdEquivalencias.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdEquivalencias.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdEquivalencias.DisplayLayout.Override.NullText = "";
            valueList1.Key = "ddTipo";
            valueList1.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            valueListItem1.DataValue = "E";
            valueListItem1.DisplayText = "Equivalentes";
            valueListItem2.DataValue = "C";
            valueListItem2.DisplayText = "Combos";
            valueListItem3.DataValue = "S";
            valueListItem3.DisplayText = "Servicios";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.grdEquivalencias.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.grdEquivalencias.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdEquivalencias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEquivalencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdEquivalencias.Location = new System.Drawing.Point(0, 0);
            this.grdEquivalencias.Name = "grdEquivalencias";
            this.grdEquivalencias.Size = new System.Drawing.Size(455, 249);
            this.grdEquivalencias.TabIndex = 0;
            this.grdEquivalencias.AfterCellActivate += new System.EventHandler(this.grdEquivalencias_AfterCellActivate);
            this.grdEquivalencias.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdEquivalencias_AfterCellUpdate);
            this.grdEquivalencias.AfterRowActivate += new System.EventHandler(this.grdEquivalencias_AfterRowActivate);
            this.grdEquivalencias.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdEquivalencias_AfterRowInsert);
            this.grdEquivalencias.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdEquivalencias_AfterRowUpdate);
            this.grdEquivalencias.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdEquivalencias_BeforeRowUpdate);
            this.grdEquivalencias.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdEquivalencias_ClickCellButton);
            this.grdEquivalencias.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grdEquivalencias_BeforeCellDeactivate);
            this.grdEquivalencias.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.grdEquivalencias_BeforeExitEditMode);
            this.grdEquivalencias.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdEquivalencias_BeforeCellUpdate);
            this.grdEquivalencias.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdEquivalencias_BeforeRowsDeleted);
            this.grdEquivalencias.Enter += new System.EventHandler(this.grdEquivalencias_Enter);
            this.grdEquivalencias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdEquivalencias_KeyDown);
            // 
            // cmbTipo
            // 
            valueListItem4.DataValue = "C";
            valueListItem4.DisplayText = "Combo";
            valueListItem5.DataValue = "E";
            valueListItem5.DisplayText = "Equivalencia";
            valueListItem6.DataValue = "S";
            valueListItem6.DisplayText = "Servicio";
            valueListItem7.DataValue = "R";
            valueListItem7.DisplayText = "Producto Relacionado";
            this.cmbTipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cmbTipo.Location = new System.Drawing.Point(406, 358);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.NullText = "(Seleccione un Tipo)";
            this.cmbTipo.Size = new System.Drawing.Size(26, 21);
            this.cmbTipo.TabIndex = 11;
            this.cmbTipo.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(24, 18);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(111, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Codigo Producto:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(24, 105);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(111, 15);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Descripción:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(24, 168);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(111, 15);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Marca";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(24, 204);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Mínimo:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(24, 225);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Máximo:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(24, 281);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(125, 29);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Cantidad de Producto por Vehiculo:";
            // 
            // utTabControl
            // 
            this.utTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.utTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utTabControl.Controls.Add(this.ultraTabPageControl1);
            this.utTabControl.Controls.Add(this.ultraTabPageControl2);
            this.utTabControl.Location = new System.Drawing.Point(7, 380);
            this.utTabControl.Name = "utTabControl";
            this.utTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utTabControl.Size = new System.Drawing.Size(459, 275);
            this.utTabControl.TabIndex = 6;
            ultraTab1.Key = "OEM SECUNDARIOS";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "OEM SECUNDARIOS";
            ultraTab2.Key = "COMBOS / EQUIVALENTES";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "COMBOS / EQUIVALENTES";
            this.utTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(455, 249);
            // 
            // cmdGuardar
            // 
            appearance18.Image = global::Bodega.Properties.Resources.disk;
            this.cmdGuardar.Appearance = appearance18;
            this.cmdGuardar.Location = new System.Drawing.Point(24, 322);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(163, 42);
            this.cmdGuardar.TabIndex = 7;
            this.cmdGuardar.Text = "Crear Nuevo Producto";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdSalir
            // 
            appearance19.Image = global::Bodega.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance19;
            this.cmdSalir.Location = new System.Drawing.Point(193, 322);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(163, 42);
            this.cmdSalir.TabIndex = 8;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // txtCodigoProducto
            // 
            this.txtCodigoProducto.Location = new System.Drawing.Point(141, 14);
            this.txtCodigoProducto.Name = "txtCodigoProducto";
            this.txtCodigoProducto.NullText = "( Producto Temporal )";
            this.txtCodigoProducto.ReadOnly = true;
            this.txtCodigoProducto.Size = new System.Drawing.Size(147, 21);
            this.txtCodigoProducto.TabIndex = 5;
            this.txtCodigoProducto.ValueChanged += new System.EventHandler(this.txtCodigoProducto_ValueChanged);
            this.txtCodigoProducto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoProducto_KeyDown);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcion.Location = new System.Drawing.Point(141, 102);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(318, 61);
            this.txtDescripcion.TabIndex = 1;
            this.txtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescripcion_KeyDown);
            // 
            // txtMarca
            // 
            this.txtMarca.Location = new System.Drawing.Point(331, 169);
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.ReadOnly = true;
            this.txtMarca.Size = new System.Drawing.Size(128, 21);
            this.txtMarca.TabIndex = 2;
            this.txtMarca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMarca_KeyDown);
            // 
            // txtMinimo
            // 
            this.txtMinimo.Location = new System.Drawing.Point(141, 198);
            this.txtMinimo.Name = "txtMinimo";
            this.txtMinimo.Size = new System.Drawing.Size(100, 21);
            this.txtMinimo.TabIndex = 3;
            this.txtMinimo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMinimo_KeyDown);
            // 
            // txtMaximo
            // 
            this.txtMaximo.Location = new System.Drawing.Point(141, 221);
            this.txtMaximo.Name = "txtMaximo";
            this.txtMaximo.Size = new System.Drawing.Size(100, 21);
            this.txtMaximo.TabIndex = 4;
            this.txtMaximo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaximo_KeyDown);
            // 
            // txtcantidadProductoVehiculo
            // 
            this.txtcantidadProductoVehiculo.Location = new System.Drawing.Point(141, 277);
            this.txtcantidadProductoVehiculo.Name = "txtcantidadProductoVehiculo";
            this.txtcantidadProductoVehiculo.Size = new System.Drawing.Size(100, 21);
            this.txtcantidadProductoVehiculo.TabIndex = 6;
            this.txtcantidadProductoVehiculo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcantidadProductoVehiculo_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraGroupBox1.Controls.Add(this.txtOemCatalogo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel23);
            this.ultraGroupBox1.Controls.Add(this.cmbMarca);
            this.ultraGroupBox1.Controls.Add(this.cmbTipo);
            this.ultraGroupBox1.Controls.Add(this.cmbMarcas);
            this.ultraGroupBox1.Controls.Add(this.txtcantidadProductoVehiculo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.txtUnidadVenta);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.txtOEM);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.txtMaximo);
            this.ultraGroupBox1.Controls.Add(this.txtMinimo);
            this.ultraGroupBox1.Controls.Add(this.txtMarca);
            this.ultraGroupBox1.Controls.Add(this.txtDescripcion);
            this.ultraGroupBox1.Controls.Add(this.txtCodigoProducto);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.cmdGuardar);
            this.ultraGroupBox1.Controls.Add(this.cmdSalir);
            this.ultraGroupBox1.Location = new System.Drawing.Point(7, 4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(469, 374);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // txtOemCatalogo
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.txtOemCatalogo.Appearance = appearance20;
            this.txtOemCatalogo.BackColor = System.Drawing.Color.White;
            this.txtOemCatalogo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOemCatalogo.Location = new System.Drawing.Point(141, 68);
            this.txtOemCatalogo.Name = "txtOemCatalogo";
            this.txtOemCatalogo.Size = new System.Drawing.Size(147, 21);
            this.txtOemCatalogo.TabIndex = 12;
            this.txtOemCatalogo.Validating += new System.ComponentModel.CancelEventHandler(this.txtOemCatalogo_Validating);
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.Location = new System.Drawing.Point(24, 71);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(111, 15);
            this.ultraLabel23.TabIndex = 13;
            this.ultraLabel23.Text = "OEM Catálogo:";
            // 
            // cmbMarca
            // 
            this.cmbMarca.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cmbMarca.CheckedListSettings.CheckStateMember = "";
            this.cmbMarca.DataMember = "marcas";
            this.cmbMarca.DataSource = this.dsProducto1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbMarca.DisplayLayout.Appearance = appearance21;
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.Width = 250;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn19});
            this.cmbMarca.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbMarca.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbMarca.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbMarca.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbMarca.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.cmbMarca.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbMarca.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.cmbMarca.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbMarca.DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbMarca.DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbMarca.DisplayLayout.Override.ActiveRowAppearance = appearance26;
            this.cmbMarca.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbMarca.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMarca.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbMarca.DisplayLayout.Override.CellAppearance = appearance28;
            this.cmbMarca.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbMarca.DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbMarca.DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            this.cmbMarca.DisplayLayout.Override.HeaderAppearance = appearance30;
            this.cmbMarca.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbMarca.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            this.cmbMarca.DisplayLayout.Override.RowAppearance = appearance31;
            this.cmbMarca.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmbMarca.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.cmbMarca.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbMarca.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbMarca.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbMarca.DisplayMember = "marca";
            this.cmbMarca.Location = new System.Drawing.Point(141, 168);
            this.cmbMarca.Name = "cmbMarca";
            this.cmbMarca.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMarca.Size = new System.Drawing.Size(184, 22);
            this.cmbMarca.TabIndex = 2;
            this.cmbMarca.ValueMember = "marca";
            this.cmbMarca.ValueChanged += new System.EventHandler(this.cmbMarca_ValueChanged);
            this.cmbMarca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMarca_KeyDown);
            this.cmbMarca.Leave += new System.EventHandler(this.cmbMarca_Leave);
            // 
            // txtUnidadVenta
            // 
            this.txtUnidadVenta.Location = new System.Drawing.Point(141, 253);
            this.txtUnidadVenta.Name = "txtUnidadVenta";
            this.txtUnidadVenta.Size = new System.Drawing.Size(100, 21);
            this.txtUnidadVenta.TabIndex = 5;
            this.txtUnidadVenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnidadVenta_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(24, 257);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(125, 29);
            this.ultraLabel8.TabIndex = 9;
            this.ultraLabel8.Text = "Unidad de venta:";
            // 
            // txtOEM
            // 
            appearance33.BackColor = System.Drawing.Color.White;
            this.txtOEM.Appearance = appearance33;
            this.txtOEM.BackColor = System.Drawing.Color.White;
            this.txtOEM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOEM.Location = new System.Drawing.Point(141, 41);
            this.txtOEM.Name = "txtOEM";
            this.txtOEM.Size = new System.Drawing.Size(147, 21);
            this.txtOEM.TabIndex = 0;
            this.txtOEM.ValueChanged += new System.EventHandler(this.txtOEM_ValueChanged);
            this.txtOEM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOEM_KeyDown);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(24, 44);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(111, 15);
            this.ultraLabel7.TabIndex = 8;
            this.ultraLabel7.Text = "OEM:";
            // 
            // PanelAportacionManual
            // 
            this.PanelAportacionManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelAportacionManual.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel21);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APAportante);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APMotor);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APModelo);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APAnio);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APVersion);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APMarcaVehicul);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel12);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel9);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel14);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel15);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel16);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel17);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel13);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APMarca);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APDescripcion);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel11);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.ultraLabel10);
            this.PanelAportacionManual.ClientArea.Controls.Add(this.APOem);
            this.PanelAportacionManual.Location = new System.Drawing.Point(481, 458);
            this.PanelAportacionManual.Name = "PanelAportacionManual";
            this.PanelAportacionManual.Size = new System.Drawing.Size(654, 187);
            this.PanelAportacionManual.TabIndex = 13;
            this.PanelAportacionManual.PaintClient += new System.Windows.Forms.PaintEventHandler(this.ultraPanel1_PaintClient);
            // 
            // ultraLabel21
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.TextHAlignAsString = "Center";
            appearance34.TextVAlignAsString = "Middle";
            this.ultraLabel21.Appearance = appearance34;
            this.ultraLabel21.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel21.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel21.Location = new System.Drawing.Point(334, 11);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(309, 21);
            this.ultraLabel21.TabIndex = 177;
            this.ultraLabel21.Text = "Vehiculo";
            // 
            // APAportante
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            this.APAportante.Appearance = appearance35;
            this.APAportante.BackColor = System.Drawing.Color.White;
            this.APAportante.Location = new System.Drawing.Point(91, 156);
            this.APAportante.Name = "APAportante";
            this.APAportante.ReadOnly = true;
            this.APAportante.Size = new System.Drawing.Size(226, 21);
            this.APAportante.TabIndex = 3;
            // 
            // APMotor
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            this.APMotor.Appearance = appearance36;
            this.APMotor.BackColor = System.Drawing.Color.White;
            this.APMotor.Location = new System.Drawing.Point(414, 157);
            this.APMotor.Name = "APMotor";
            this.APMotor.ReadOnly = true;
            this.APMotor.Size = new System.Drawing.Size(229, 21);
            this.APMotor.TabIndex = 8;
            // 
            // APModelo
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            this.APModelo.Appearance = appearance37;
            this.APModelo.BackColor = System.Drawing.Color.White;
            this.APModelo.Location = new System.Drawing.Point(414, 129);
            this.APModelo.Name = "APModelo";
            this.APModelo.ReadOnly = true;
            this.APModelo.Size = new System.Drawing.Size(229, 21);
            this.APModelo.TabIndex = 7;
            // 
            // APAnio
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            this.APAnio.Appearance = appearance38;
            this.APAnio.BackColor = System.Drawing.Color.White;
            this.APAnio.Location = new System.Drawing.Point(414, 101);
            this.APAnio.Name = "APAnio";
            this.APAnio.ReadOnly = true;
            this.APAnio.Size = new System.Drawing.Size(229, 21);
            this.APAnio.TabIndex = 6;
            // 
            // APVersion
            // 
            appearance39.BackColor = System.Drawing.Color.White;
            this.APVersion.Appearance = appearance39;
            this.APVersion.BackColor = System.Drawing.Color.White;
            this.APVersion.Location = new System.Drawing.Point(414, 73);
            this.APVersion.Name = "APVersion";
            this.APVersion.ReadOnly = true;
            this.APVersion.Size = new System.Drawing.Size(229, 21);
            this.APVersion.TabIndex = 5;
            this.APVersion.ValueChanged += new System.EventHandler(this.txtVersion_ValueChanged);
            // 
            // APMarcaVehicul
            // 
            appearance40.BackColor = System.Drawing.Color.White;
            this.APMarcaVehicul.Appearance = appearance40;
            this.APMarcaVehicul.BackColor = System.Drawing.Color.White;
            this.APMarcaVehicul.Location = new System.Drawing.Point(414, 45);
            this.APMarcaVehicul.Name = "APMarcaVehicul";
            this.APMarcaVehicul.ReadOnly = true;
            this.APMarcaVehicul.Size = new System.Drawing.Size(229, 21);
            this.APMarcaVehicul.TabIndex = 4;
            // 
            // ultraLabel12
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.TextHAlignAsString = "Right";
            appearance41.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance41;
            this.ultraLabel12.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel12.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel12.Location = new System.Drawing.Point(11, 158);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel12.TabIndex = 170;
            this.ultraLabel12.Text = "Aportante:";
            // 
            // ultraLabel9
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.TextHAlignAsString = "Right";
            appearance42.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance42;
            this.ultraLabel9.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel9.Location = new System.Drawing.Point(334, 42);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel9.TabIndex = 167;
            this.ultraLabel9.Text = "Marca";
            // 
            // ultraLabel14
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.TextHAlignAsString = "Right";
            appearance43.TextVAlignAsString = "Middle";
            this.ultraLabel14.Appearance = appearance43;
            this.ultraLabel14.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel14.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel14.Location = new System.Drawing.Point(334, 71);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel14.TabIndex = 166;
            this.ultraLabel14.Text = "Version:";
            // 
            // ultraLabel15
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.TextHAlignAsString = "Right";
            appearance44.TextVAlignAsString = "Middle";
            this.ultraLabel15.Appearance = appearance44;
            this.ultraLabel15.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel15.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel15.Location = new System.Drawing.Point(334, 100);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel15.TabIndex = 165;
            this.ultraLabel15.Text = "Año:";
            // 
            // ultraLabel16
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.TextHAlignAsString = "Right";
            appearance45.TextVAlignAsString = "Middle";
            this.ultraLabel16.Appearance = appearance45;
            this.ultraLabel16.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel16.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel16.Location = new System.Drawing.Point(334, 158);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel16.TabIndex = 169;
            this.ultraLabel16.Text = "Motor:";
            // 
            // ultraLabel17
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.TextHAlignAsString = "Right";
            appearance46.TextVAlignAsString = "Middle";
            this.ultraLabel17.Appearance = appearance46;
            this.ultraLabel17.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel17.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel17.Location = new System.Drawing.Point(334, 129);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(74, 21);
            this.ultraLabel17.TabIndex = 168;
            this.ultraLabel17.Text = "Modelo:";
            // 
            // ultraLabel13
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.TextHAlignAsString = "Right";
            appearance47.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance47;
            this.ultraLabel13.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel13.Location = new System.Drawing.Point(11, 66);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(75, 21);
            this.ultraLabel13.TabIndex = 124;
            this.ultraLabel13.Text = "Marca:";
            // 
            // APMarca
            // 
            appearance48.BackColor = System.Drawing.Color.White;
            this.APMarca.Appearance = appearance48;
            this.APMarca.BackColor = System.Drawing.Color.White;
            this.APMarca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.APMarca.Location = new System.Drawing.Point(92, 65);
            this.APMarca.Name = "APMarca";
            this.APMarca.ReadOnly = true;
            this.APMarca.Size = new System.Drawing.Size(229, 21);
            this.APMarca.TabIndex = 1;
            // 
            // APDescripcion
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            this.APDescripcion.Appearance = appearance49;
            this.APDescripcion.BackColor = System.Drawing.Color.White;
            this.APDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.APDescripcion.Location = new System.Drawing.Point(92, 92);
            this.APDescripcion.Multiline = true;
            this.APDescripcion.Name = "APDescripcion";
            this.APDescripcion.ReadOnly = true;
            this.APDescripcion.Size = new System.Drawing.Size(229, 53);
            this.APDescripcion.TabIndex = 2;
            // 
            // ultraLabel11
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.TextHAlignAsString = "Right";
            appearance50.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance50;
            this.ultraLabel11.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel11.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel11.Location = new System.Drawing.Point(11, 93);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(75, 21);
            this.ultraLabel11.TabIndex = 123;
            this.ultraLabel11.Text = "Descripción:";
            // 
            // ultraLabel10
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            appearance51.TextHAlignAsString = "Right";
            appearance51.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance51;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel10.Location = new System.Drawing.Point(11, 43);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(75, 21);
            this.ultraLabel10.TabIndex = 122;
            this.ultraLabel10.Text = "OEM:";
            // 
            // APOem
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            this.APOem.Appearance = appearance52;
            this.APOem.BackColor = System.Drawing.Color.White;
            this.APOem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.APOem.Location = new System.Drawing.Point(92, 42);
            this.APOem.Name = "APOem";
            this.APOem.ReadOnly = true;
            this.APOem.Size = new System.Drawing.Size(229, 21);
            this.APOem.TabIndex = 0;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(856, 94);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(149, 19);
            this.ultraLabel18.TabIndex = 27;
            this.ultraLabel18.Text = "Marca Vehiculo:";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel19.Location = new System.Drawing.Point(809, 181);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(149, 19);
            this.ultraLabel19.TabIndex = 26;
            this.ultraLabel19.Text = "Nombre de Parte:";
            // 
            // txtDescripcionParte
            // 
            this.txtDescripcionParte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColorDisabled = System.Drawing.Color.White;
            appearance53.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtDescripcionParte.Appearance = appearance53;
            this.txtDescripcionParte.BackColor = System.Drawing.Color.White;
            this.txtDescripcionParte.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescripcionParte.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcionParte.Location = new System.Drawing.Point(809, 212);
            this.txtDescripcionParte.Multiline = true;
            this.txtDescripcionParte.Name = "txtDescripcionParte";
            this.txtDescripcionParte.ReadOnly = true;
            this.txtDescripcionParte.Scrollbars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtDescripcionParte.Size = new System.Drawing.Size(317, 78);
            this.txtDescripcionParte.TabIndex = 3;
            this.txtDescripcionParte.ValueChanged += new System.EventHandler(this.txtDescripcionParte_ValueChanged);
            // 
            // lblDescripcionCompleta
            // 
            this.lblDescripcionCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblDescripcionCompleta.Appearance = appearance54;
            this.lblDescripcionCompleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcionCompleta.Location = new System.Drawing.Point(495, 298);
            this.lblDescripcionCompleta.Name = "lblDescripcionCompleta";
            this.lblDescripcionCompleta.Size = new System.Drawing.Size(631, 48);
            this.lblDescripcionCompleta.TabIndex = 25;
            // 
            // cmdBuscarProducto
            // 
            this.cmdBuscarProducto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBuscarProducto.Location = new System.Drawing.Point(1045, 163);
            this.cmdBuscarProducto.Name = "cmdBuscarProducto";
            this.cmdBuscarProducto.Size = new System.Drawing.Size(81, 37);
            this.cmdBuscarProducto.TabIndex = 2;
            this.cmdBuscarProducto.Text = "Buscar";
            this.cmdBuscarProducto.Click += new System.EventHandler(this.cmdBuscarProducto_Click);
            // 
            // lbTipoAportacion
            // 
            this.lbTipoAportacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance55.BackColor = System.Drawing.Color.Blue;
            appearance55.FontData.BoldAsString = "True";
            appearance55.FontData.SizeInPoints = 10F;
            appearance55.ForeColor = System.Drawing.Color.White;
            appearance55.TextHAlignAsString = "Center";
            appearance55.TextVAlignAsString = "Middle";
            this.lbTipoAportacion.Appearance = appearance55;
            this.lbTipoAportacion.Location = new System.Drawing.Point(486, 4);
            this.lbTipoAportacion.Name = "lbTipoAportacion";
            this.lbTipoAportacion.Size = new System.Drawing.Size(661, 26);
            this.lbTipoAportacion.TabIndex = 72;
            this.lbTipoAportacion.Text = "TEXT";
            // 
            // txtObservacionEspecial
            // 
            this.txtObservacionEspecial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance56.FontData.ItalicAsString = "True";
            appearance56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance56.ForeColorDisabled = System.Drawing.Color.Silver;
            this.txtObservacionEspecial.Appearance = appearance56;
            this.txtObservacionEspecial.Location = new System.Drawing.Point(486, 390);
            this.txtObservacionEspecial.Multiline = true;
            this.txtObservacionEspecial.Name = "txtObservacionEspecial";
            this.txtObservacionEspecial.NullText = "OBSERVACION";
            this.txtObservacionEspecial.Size = new System.Drawing.Size(640, 62);
            this.txtObservacionEspecial.TabIndex = 75;
            this.txtObservacionEspecial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObservacionEspecial_KeyDown);
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // txtAportacionEom
            // 
            this.txtAportacionEom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance57.BackColor = System.Drawing.Color.White;
            this.txtAportacionEom.Appearance = appearance57;
            this.txtAportacionEom.BackColor = System.Drawing.Color.White;
            this.txtAportacionEom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAportacionEom.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAportacionEom.Location = new System.Drawing.Point(538, 353);
            this.txtAportacionEom.Name = "txtAportacionEom";
            this.txtAportacionEom.NullText = "( Ingresar )";
            this.txtAportacionEom.ReadOnly = true;
            this.txtAportacionEom.Size = new System.Drawing.Size(191, 31);
            this.txtAportacionEom.TabIndex = 4;
            this.txtAportacionEom.ValueChanged += new System.EventHandler(this.txtAportacionEom_ValueChanged);
            this.txtAportacionEom.TextChanged += new System.EventHandler(this.txtAportacionEom_TextChanged);
            this.txtAportacionEom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAportacionEom_KeyDown);
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel20.Location = new System.Drawing.Point(740, 357);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(151, 31);
            this.ultraLabel20.TabIndex = 80;
            this.ultraLabel20.Text = "Marca del OEM:";
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(482, 357);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(60, 31);
            this.ultraLabel22.TabIndex = 79;
            this.ultraLabel22.Text = "OEM:";
            // 
            // lbSenialG
            // 
            appearance58.BackColor = System.Drawing.Color.White;
            appearance58.FontData.BoldAsString = "True";
            appearance58.FontData.SizeInPoints = 10F;
            appearance58.ForeColor = System.Drawing.Color.White;
            appearance58.Image = global::Bodega.Properties.Resources.accept1;
            appearance58.TextHAlignAsString = "Center";
            appearance58.TextVAlignAsString = "Middle";
            this.lbSenialG.Appearance = appearance58;
            this.lbSenialG.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSenialG.ImageSize = new System.Drawing.Size(45, 45);
            this.lbSenialG.Location = new System.Drawing.Point(1067, 36);
            this.lbSenialG.Name = "lbSenialG";
            this.lbSenialG.Size = new System.Drawing.Size(50, 54);
            this.lbSenialG.TabIndex = 81;
            // 
            // lbSenialB
            // 
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.FontData.BoldAsString = "True";
            appearance59.FontData.SizeInPoints = 10F;
            appearance59.ForeColor = System.Drawing.Color.White;
            appearance59.Image = global::Bodega.Properties.Resources.cancel1;
            appearance59.TextHAlignAsString = "Center";
            appearance59.TextVAlignAsString = "Middle";
            this.lbSenialB.Appearance = appearance59;
            this.lbSenialB.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSenialB.ImageSize = new System.Drawing.Size(45, 45);
            this.lbSenialB.Location = new System.Drawing.Point(1067, 36);
            this.lbSenialB.Name = "lbSenialB";
            this.lbSenialB.Size = new System.Drawing.Size(50, 54);
            this.lbSenialB.TabIndex = 82;
            this.lbSenialB.Visible = false;
            // 
            // cmbAportacionMarca
            // 
            this.cmbAportacionMarca.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAportacionMarca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbAportacionMarca.CheckedListSettings.CheckStateMember = "";
            this.cmbAportacionMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAportacionMarca.Location = new System.Drawing.Point(897, 353);
            this.cmbAportacionMarca.Name = "cmbAportacionMarca";
            this.cmbAportacionMarca.NullText = "( Seleccionar )";
            this.cmbAportacionMarca.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbAportacionMarca.Size = new System.Drawing.Size(229, 32);
            this.cmbAportacionMarca.TabIndex = 16;
            this.cmbAportacionMarca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAportacionMarca_KeyDown_2);
            // 
            // lbCorregida
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.FontData.BoldAsString = "True";
            appearance60.FontData.SizeInPoints = 10F;
            appearance60.ForeColor = System.Drawing.Color.White;
            appearance60.Image = global::Bodega.Properties.Resources.edit;
            appearance60.TextHAlignAsString = "Center";
            appearance60.TextVAlignAsString = "Middle";
            this.lbCorregida.Appearance = appearance60;
            this.lbCorregida.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCorregida.ImageSize = new System.Drawing.Size(45, 45);
            this.lbCorregida.Location = new System.Drawing.Point(1011, 36);
            this.lbCorregida.Name = "lbCorregida";
            this.lbCorregida.Size = new System.Drawing.Size(50, 54);
            this.lbCorregida.TabIndex = 83;
            this.lbCorregida.Visible = false;
            // 
            // cmbMarcarVehiculo
            // 
            this.cmbMarcarVehiculo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMarcarVehiculo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbMarcarVehiculo.CheckedListSettings.CheckStateMember = "";
            this.cmbMarcarVehiculo.DataMember = "clases";
            this.cmbMarcarVehiculo.DataSource = this.dsDatosAportaciones;
            ultraGridColumn20.Header.VisiblePosition = 0;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 1;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.Caption = "Descripcion";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(377, 0);
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            ultraGridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbMarcarVehiculo.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cmbMarcarVehiculo.DisplayMember = "descripcion";
            this.cmbMarcarVehiculo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMarcarVehiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMarcarVehiculo.Location = new System.Drawing.Point(856, 119);
            this.cmbMarcarVehiculo.Name = "cmbMarcarVehiculo";
            this.cmbMarcarVehiculo.NullText = "( Seleccione de Lista )";
            this.cmbMarcarVehiculo.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMarcarVehiculo.Size = new System.Drawing.Size(270, 29);
            this.cmbMarcarVehiculo.TabIndex = 1;
            this.cmbMarcarVehiculo.ValueMember = "codigoclase";
            this.cmbMarcarVehiculo.Click += new System.EventHandler(this.cmbMarcarVehiculo_Click);
            this.cmbMarcarVehiculo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMarcarVehiculo_KeyDown_1);
            // 
            // dsDatosAportaciones
            // 
            this.dsDatosAportaciones.DataSetName = "dsDatosAportaciones";
            this.dsDatosAportaciones.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdCategorias
            // 
            this.grdCategorias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCategorias.DataMember = "categorias";
            this.grdCategorias.DataSource = this.dsDatosAportaciones;
            appearance61.BackColor = System.Drawing.Color.White;
            this.grdCategorias.DisplayLayout.Appearance = appearance61;
            this.grdCategorias.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.Caption = "Descripción";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(230, 0);
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24});
            ultraGridBand6.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdCategorias.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.Color.White;
            this.grdCategorias.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.grdCategorias.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdCategorias.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdCategorias.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdCategorias.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdCategorias.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdCategorias.DisplayLayout.Override.MaxSelectedRows = 1;
            this.grdCategorias.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
            this.grdCategorias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdCategorias.Location = new System.Drawing.Point(495, 41);
            this.grdCategorias.Name = "grdCategorias";
            this.grdCategorias.Size = new System.Drawing.Size(301, 253);
            this.grdCategorias.TabIndex = 0;
            this.grdCategorias.Text = "Categorias";
            this.grdCategorias.AfterRowActivate += new System.EventHandler(this.grdCategorias_AfterRowActivate);
            this.grdCategorias.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grdCategorias_ClickCell);
            this.grdCategorias.Click += new System.EventHandler(this.grdCategorias_Click);
            this.grdCategorias.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdCategorias_KeyDown);
            // 
            // frmCrearProductoTemporal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 657);
            this.Controls.Add(this.lbCorregida);
            this.Controls.Add(this.cmbAportacionMarca);
            this.Controls.Add(this.lbSenialB);
            this.Controls.Add(this.lbSenialG);
            this.Controls.Add(this.txtAportacionEom);
            this.Controls.Add(this.ultraLabel20);
            this.Controls.Add(this.ultraLabel22);
            this.Controls.Add(this.txtObservacionEspecial);
            this.Controls.Add(this.cmbMarcarVehiculo);
            this.Controls.Add(this.grdCategorias);
            this.Controls.Add(this.lbTipoAportacion);
            this.Controls.Add(this.PanelAportacionManual);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.utTabControl);
            this.Controls.Add(this.cmdBuscarProducto);
            this.Controls.Add(this.ultraLabel18);
            this.Controls.Add(this.lblDescripcionCompleta);
            this.Controls.Add(this.ultraLabel19);
            this.Controls.Add(this.txtDescripcionParte);
            this.Name = "frmCrearProductoTemporal";
            this.Text = "Creación / Mantenimiento de Producto";
            this.Load += new System.EventHandler(this.frmCrearProductoTemporal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarcas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProducto1)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOemSecundarios)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdEquivalencias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utTabControl)).EndInit();
            this.utTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaximo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcantidadProductoVehiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOemCatalogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOEM)).EndInit();
            this.PanelAportacionManual.ClientArea.ResumeLayout(false);
            this.PanelAportacionManual.ClientArea.PerformLayout();
            this.PanelAportacionManual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.APAportante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APModelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APAnio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMarcaVehicul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.APOem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcionParte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservacionEspecial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAportacionEom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAportacionMarca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarcarVehiculo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosAportaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategorias)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
