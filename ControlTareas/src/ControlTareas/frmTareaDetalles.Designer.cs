namespace ControlTareas
{
    partial class frmTareaDetalles
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("motivos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("motivoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand26 = new Infragistics.Win.UltraWinGrid.UltraGridBand("grupos_tareas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("grupo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("orden");
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand18 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tagsgrid", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quiet", 0);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand27 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proyectos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("titulo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechameta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoresponsable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo_creo_proyecto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectovida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacerrado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emergencia");
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("prioridad", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("prioridadid");
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand30 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tags", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tags");
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand31 = new Infragistics.Win.UltraWinGrid.UltraGridBand("estados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("estadoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTareaDetalles));
            Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand32 = new Infragistics.Win.UltraWinGrid.UltraGridBand("empleados_registrados_habilitados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mencionado", 0);
            Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance258 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance259 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance262 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance263 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance264 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("logs_tareas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("logid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("horainicio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("horafin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("intervalo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("motivoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("asignado");
            Infragistics.Win.Appearance appearance265 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance266 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance267 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance268 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance269 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance270 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance271 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance272 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance273 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance274 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance275 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance276 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance277 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("comentarios", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentarioid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proyectoid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tareaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("usuario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comentario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("imagenes", 0);
            Infragistics.Win.Appearance appearance278 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance279 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance280 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance281 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance282 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance283 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance284 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance285 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance286 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance287 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance288 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance289 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance290 = new Infragistics.Win.Appearance();
            this.cbMotivos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.setusuarios1 = new ControlTareas.setusuarios();
            this.lbNombreTarea = new System.Windows.Forms.Label();
            this.lbDescripcion = new System.Windows.Forms.Label();
            this.txteDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelNuevoProyecto = new System.Windows.Forms.Panel();
            this.cbGrupos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpFechaTrabajo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tmHoras = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lbTiemporTitulo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSalir = new Infragistics.Win.Misc.UltraButton();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbSi = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFechaMeta = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ugridTags = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnEditar = new Infragistics.Win.Misc.UltraButton();
            this.cbProyectos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbPrioridad = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbUsuariosAsig = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbTags = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbEstados = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.chkAbierta = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbFechaActual = new System.Windows.Forms.Label();
            this.lbTiempoEstimado = new System.Windows.Forms.Label();
            this.lbAbierta = new System.Windows.Forms.Label();
            this.lbProyecto = new System.Windows.Forms.Label();
            this.lbAsignado = new System.Windows.Forms.Label();
            this.lbPrioridad = new System.Windows.Forms.Label();
            this.lbUsuarioCreo = new System.Windows.Forms.Label();
            this.lbCreadoPor = new System.Windows.Forms.Label();
            this.lbNumero = new System.Windows.Forms.Label();
            this.lbTags = new System.Windows.Forms.Label();
            this.lbFechaMeta = new System.Windows.Forms.Label();
            this.lbEstado = new System.Windows.Forms.Label();
            this.lbFechaInicio = new System.Windows.Forms.Label();
            this.lbComentar = new System.Windows.Forms.Label();
            this.lbMencionar = new System.Windows.Forms.Label();
            this.txtTitulo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelNavegacion = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInicio = new Reportes_ElvaNex.Controles.usrButton();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.btnComentar = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAdjuntar = new Infragistics.Win.Misc.UltraButton();
            this.chkMencionados = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbLogs = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ugridMenciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtComentario = new Reportes_ElvaNex.Controles.usrTextBox();
            this.uGridLog = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uGridComentarios = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uPanelGroup = new Infragistics.Win.Misc.UltraTilePanel();
            this.ofdImagenes = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.cbMotivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteDescripcion)).BeginInit();
            this.panelNuevoProyecto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaTrabajo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuariosAsig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbierta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelNavegacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMencionados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridComentarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uPanelGroup)).BeginInit();
            this.uPanelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbMotivos
            // 
            this.cbMotivos.CheckedListSettings.CheckStateMember = "";
            this.cbMotivos.DataMember = "motivos";
            this.cbMotivos.DataSource = this.setusuarios1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbMotivos.DisplayLayout.Appearance = appearance1;
            ultraGridColumn133.Header.VisiblePosition = 0;
            ultraGridColumn133.Hidden = true;
            ultraGridColumn134.Header.VisiblePosition = 1;
            ultraGridBand25.Columns.AddRange(new object[] {
            ultraGridColumn133,
            ultraGridColumn134});
            this.cbMotivos.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
            this.cbMotivos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbMotivos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance152.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance152.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance152.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance152.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMotivos.DisplayLayout.GroupByBox.Appearance = appearance152;
            appearance153.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMotivos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance153;
            this.cbMotivos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance154.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance154.BackColor2 = System.Drawing.SystemColors.Control;
            appearance154.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance154.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbMotivos.DisplayLayout.GroupByBox.PromptAppearance = appearance154;
            this.cbMotivos.DisplayLayout.MaxColScrollRegions = 1;
            this.cbMotivos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance155.BackColor = System.Drawing.SystemColors.Window;
            appearance155.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbMotivos.DisplayLayout.Override.ActiveCellAppearance = appearance155;
            appearance156.BackColor = System.Drawing.SystemColors.Highlight;
            appearance156.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbMotivos.DisplayLayout.Override.ActiveRowAppearance = appearance156;
            this.cbMotivos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbMotivos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance157.BackColor = System.Drawing.SystemColors.Window;
            this.cbMotivos.DisplayLayout.Override.CardAreaAppearance = appearance157;
            appearance158.BorderColor = System.Drawing.Color.Silver;
            appearance158.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbMotivos.DisplayLayout.Override.CellAppearance = appearance158;
            this.cbMotivos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbMotivos.DisplayLayout.Override.CellPadding = 0;
            appearance159.BackColor = System.Drawing.SystemColors.Control;
            appearance159.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance159.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance159.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance159.BorderColor = System.Drawing.SystemColors.Window;
            this.cbMotivos.DisplayLayout.Override.GroupByRowAppearance = appearance159;
            appearance160.TextHAlignAsString = "Left";
            this.cbMotivos.DisplayLayout.Override.HeaderAppearance = appearance160;
            this.cbMotivos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbMotivos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance161.BackColor = System.Drawing.SystemColors.Window;
            appearance161.BorderColor = System.Drawing.Color.Silver;
            this.cbMotivos.DisplayLayout.Override.RowAppearance = appearance161;
            this.cbMotivos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance162.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbMotivos.DisplayLayout.Override.TemplateAddRowAppearance = appearance162;
            this.cbMotivos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbMotivos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbMotivos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbMotivos.DisplayMember = "descripcion";
            this.cbMotivos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbMotivos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbMotivos.Location = new System.Drawing.Point(529, 652);
            this.cbMotivos.Name = "cbMotivos";
            this.cbMotivos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbMotivos.Size = new System.Drawing.Size(100, 22);
            this.cbMotivos.TabIndex = 51;
            this.cbMotivos.ValueMember = "motivoid";
            this.cbMotivos.Visible = false;
            // 
            // setusuarios1
            // 
            this.setusuarios1.DataSetName = "setusuarios";
            this.setusuarios1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lbNombreTarea
            // 
            this.lbNombreTarea.AutoSize = true;
            this.lbNombreTarea.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNombreTarea.Location = new System.Drawing.Point(14, 51);
            this.lbNombreTarea.Name = "lbNombreTarea";
            this.lbNombreTarea.Size = new System.Drawing.Size(56, 24);
            this.lbNombreTarea.TabIndex = 28;
            this.lbNombreTarea.Text = "Titulo";
            // 
            // lbDescripcion
            // 
            this.lbDescripcion.AutoSize = true;
            this.lbDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescripcion.Location = new System.Drawing.Point(13, 109);
            this.lbDescripcion.Name = "lbDescripcion";
            this.lbDescripcion.Size = new System.Drawing.Size(96, 20);
            this.lbDescripcion.TabIndex = 29;
            this.lbDescripcion.Text = "Descripcion:";
            // 
            // txteDescripcion
            // 
            this.txteDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txteDescripcion.Location = new System.Drawing.Point(17, 132);
            this.txteDescripcion.Multiline = true;
            this.txteDescripcion.Name = "txteDescripcion";
            this.txteDescripcion.Size = new System.Drawing.Size(820, 48);
            this.txteDescripcion.TabIndex = 1;
            this.txteDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txteDescripcion_KeyDown);
            // 
            // panelNuevoProyecto
            // 
            this.panelNuevoProyecto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelNuevoProyecto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNuevoProyecto.Controls.Add(this.cbGrupos);
            this.panelNuevoProyecto.Controls.Add(this.label6);
            this.panelNuevoProyecto.Controls.Add(this.dtpFechaTrabajo);
            this.panelNuevoProyecto.Controls.Add(this.label5);
            this.panelNuevoProyecto.Controls.Add(this.tmHoras);
            this.panelNuevoProyecto.Controls.Add(this.lbTiemporTitulo);
            this.panelNuevoProyecto.Controls.Add(this.label4);
            this.panelNuevoProyecto.Controls.Add(this.btnSalir);
            this.panelNuevoProyecto.Controls.Add(this.rbNo);
            this.panelNuevoProyecto.Controls.Add(this.rbSi);
            this.panelNuevoProyecto.Controls.Add(this.label2);
            this.panelNuevoProyecto.Controls.Add(this.dtpFechaMeta);
            this.panelNuevoProyecto.Controls.Add(this.ugridTags);
            this.panelNuevoProyecto.Controls.Add(this.btnEditar);
            this.panelNuevoProyecto.Controls.Add(this.cbProyectos);
            this.panelNuevoProyecto.Controls.Add(this.cbPrioridad);
            this.panelNuevoProyecto.Controls.Add(this.cbUsuariosAsig);
            this.panelNuevoProyecto.Controls.Add(this.cbTags);
            this.panelNuevoProyecto.Controls.Add(this.cbEstados);
            this.panelNuevoProyecto.Controls.Add(this.chkAbierta);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaActual);
            this.panelNuevoProyecto.Controls.Add(this.lbTiempoEstimado);
            this.panelNuevoProyecto.Controls.Add(this.lbAbierta);
            this.panelNuevoProyecto.Controls.Add(this.lbProyecto);
            this.panelNuevoProyecto.Controls.Add(this.lbAsignado);
            this.panelNuevoProyecto.Controls.Add(this.lbPrioridad);
            this.panelNuevoProyecto.Controls.Add(this.lbUsuarioCreo);
            this.panelNuevoProyecto.Controls.Add(this.lbCreadoPor);
            this.panelNuevoProyecto.Controls.Add(this.lbNumero);
            this.panelNuevoProyecto.Controls.Add(this.lbTags);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaMeta);
            this.panelNuevoProyecto.Controls.Add(this.lbEstado);
            this.panelNuevoProyecto.Controls.Add(this.lbFechaInicio);
            this.panelNuevoProyecto.Location = new System.Drawing.Point(17, 186);
            this.panelNuevoProyecto.Name = "panelNuevoProyecto";
            this.panelNuevoProyecto.Size = new System.Drawing.Size(367, 420);
            this.panelNuevoProyecto.TabIndex = 32;
            // 
            // cbGrupos
            // 
            this.cbGrupos.CheckedListSettings.CheckStateMember = "";
            this.cbGrupos.DataMember = "grupos_tareas";
            this.cbGrupos.DataSource = this.setusuarios1;
            appearance163.BackColor = System.Drawing.SystemColors.Window;
            appearance163.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbGrupos.DisplayLayout.Appearance = appearance163;
            ultraGridColumn135.Header.VisiblePosition = 0;
            ultraGridColumn135.Width = 120;
            ultraGridColumn136.Header.VisiblePosition = 1;
            ultraGridColumn136.Width = 20;
            ultraGridBand26.Columns.AddRange(new object[] {
            ultraGridColumn135,
            ultraGridColumn136});
            this.cbGrupos.DisplayLayout.BandsSerializer.Add(ultraGridBand26);
            this.cbGrupos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbGrupos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance164.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance164.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance164.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance164.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGrupos.DisplayLayout.GroupByBox.Appearance = appearance164;
            appearance165.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGrupos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance165;
            this.cbGrupos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance166.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance166.BackColor2 = System.Drawing.SystemColors.Control;
            appearance166.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance166.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbGrupos.DisplayLayout.GroupByBox.PromptAppearance = appearance166;
            this.cbGrupos.DisplayLayout.MaxColScrollRegions = 1;
            this.cbGrupos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance167.BackColor = System.Drawing.SystemColors.Window;
            appearance167.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbGrupos.DisplayLayout.Override.ActiveCellAppearance = appearance167;
            appearance168.BackColor = System.Drawing.SystemColors.Highlight;
            appearance168.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbGrupos.DisplayLayout.Override.ActiveRowAppearance = appearance168;
            this.cbGrupos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbGrupos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance169.BackColor = System.Drawing.SystemColors.Window;
            this.cbGrupos.DisplayLayout.Override.CardAreaAppearance = appearance169;
            appearance170.BorderColor = System.Drawing.Color.Silver;
            appearance170.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbGrupos.DisplayLayout.Override.CellAppearance = appearance170;
            this.cbGrupos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbGrupos.DisplayLayout.Override.CellPadding = 0;
            appearance171.BackColor = System.Drawing.SystemColors.Control;
            appearance171.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance171.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance171.BorderColor = System.Drawing.SystemColors.Window;
            this.cbGrupos.DisplayLayout.Override.GroupByRowAppearance = appearance171;
            appearance172.TextHAlignAsString = "Left";
            this.cbGrupos.DisplayLayout.Override.HeaderAppearance = appearance172;
            this.cbGrupos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbGrupos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance173.BackColor = System.Drawing.SystemColors.Window;
            appearance173.BorderColor = System.Drawing.Color.Silver;
            this.cbGrupos.DisplayLayout.Override.RowAppearance = appearance173;
            this.cbGrupos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance174.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbGrupos.DisplayLayout.Override.TemplateAddRowAppearance = appearance174;
            this.cbGrupos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbGrupos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbGrupos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbGrupos.DisplayMember = "grupo";
            this.cbGrupos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbGrupos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbGrupos.Location = new System.Drawing.Point(134, 258);
            this.cbGrupos.Name = "cbGrupos";
            this.cbGrupos.NullText = "Sin grupo";
            this.cbGrupos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbGrupos.Size = new System.Drawing.Size(221, 22);
            this.cbGrupos.TabIndex = 78;
            this.cbGrupos.ValueMember = "grupo";
            this.cbGrupos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbGrupos_KeyDown);
            this.cbGrupos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbGrupos_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(11, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 77;
            this.label6.Text = "Grupo:";
            // 
            // dtpFechaTrabajo
            // 
            this.dtpFechaTrabajo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.dtpFechaTrabajo.Location = new System.Drawing.Point(134, 207);
            this.dtpFechaTrabajo.Name = "dtpFechaTrabajo";
            this.dtpFechaTrabajo.Size = new System.Drawing.Size(221, 21);
            this.dtpFechaTrabajo.TabIndex = 76;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 16);
            this.label5.TabIndex = 75;
            this.label5.Text = "Fecha trabajo";
            // 
            // tmHoras
            // 
            this.tmHoras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.tmHoras.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Time;
            this.tmHoras.InputMask = "{LOC}hh:mm";
            this.tmHoras.Location = new System.Drawing.Point(134, 149);
            this.tmHoras.Name = "tmHoras";
            this.tmHoras.NullText = "00:00";
            this.tmHoras.Size = new System.Drawing.Size(221, 20);
            this.tmHoras.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.tmHoras.TabIndex = 74;
            this.tmHoras.Text = ":";
            this.tmHoras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tmHoras_KeyDown_1);
            // 
            // lbTiemporTitulo
            // 
            this.lbTiemporTitulo.AutoSize = true;
            this.lbTiemporTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTiemporTitulo.Location = new System.Drawing.Point(1, 335);
            this.lbTiemporTitulo.Name = "lbTiemporTitulo";
            this.lbTiemporTitulo.Size = new System.Drawing.Size(67, 20);
            this.lbTiemporTitulo.TabIndex = 61;
            this.lbTiemporTitulo.Text = "Tiempo";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 360);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 20);
            this.label4.TabIndex = 60;
            this.label4.Text = "label4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSalir
            // 
            appearance175.Image = global::ControlTareas.Properties.Resources._out;
            this.btnSalir.Appearance = appearance175;
            this.btnSalir.ImageSize = new System.Drawing.Size(21, 21);
            this.btnSalir.Location = new System.Drawing.Point(70, 383);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(61, 32);
            this.btnSalir.TabIndex = 73;
            this.btnSalir.Text = "[Esc]";
            this.toolTip1.SetToolTip(this.btnSalir, "Guardar Cambios");
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // rbNo
            // 
            this.rbNo.AutoSize = true;
            this.rbNo.Enabled = false;
            this.rbNo.Location = new System.Drawing.Point(177, 286);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(41, 17);
            this.rbNo.TabIndex = 72;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "NO";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // rbSi
            // 
            this.rbSi.AutoSize = true;
            this.rbSi.Enabled = false;
            this.rbSi.Location = new System.Drawing.Point(134, 285);
            this.rbSi.Name = "rbSi";
            this.rbSi.Size = new System.Drawing.Size(35, 17);
            this.rbSi.TabIndex = 71;
            this.rbSi.TabStop = true;
            this.rbSi.Text = "SI";
            this.rbSi.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 287);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 16);
            this.label2.TabIndex = 70;
            this.label2.Text = "En planificacion:";
            // 
            // dtpFechaMeta
            // 
            this.dtpFechaMeta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.dtpFechaMeta.Location = new System.Drawing.Point(134, 178);
            this.dtpFechaMeta.Name = "dtpFechaMeta";
            this.dtpFechaMeta.Size = new System.Drawing.Size(221, 21);
            this.dtpFechaMeta.TabIndex = 4;
            this.dtpFechaMeta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFechaMeta_KeyDown);
            // 
            // ugridTags
            // 
            this.ugridTags.DataMember = "tagsgrid";
            this.ugridTags.DataSource = this.setusuarios1;
            appearance176.BackColor = System.Drawing.SystemColors.Window;
            appearance176.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridTags.DisplayLayout.Appearance = appearance176;
            this.ugridTags.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn105.Header.VisiblePosition = 0;
            ultraGridColumn105.Width = 173;
            appearance25.Image = global::ControlTareas.Properties.Resources.delete;
            ultraGridColumn106.CellAppearance = appearance25;
            ultraGridColumn106.Header.Caption = "";
            ultraGridColumn106.Header.VisiblePosition = 1;
            ultraGridColumn106.Width = 29;
            ultraGridColumn106.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand18.Columns.AddRange(new object[] {
            ultraGridColumn105,
            ultraGridColumn106});
            this.ugridTags.DisplayLayout.BandsSerializer.Add(ultraGridBand18);
            this.ugridTags.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTags.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance178.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance178.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance178.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance178.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.GroupByBox.Appearance = appearance178;
            appearance179.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTags.DisplayLayout.GroupByBox.BandLabelAppearance = appearance179;
            this.ugridTags.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridTags.DisplayLayout.GroupByBox.Hidden = true;
            appearance180.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance180.BackColor2 = System.Drawing.SystemColors.Control;
            appearance180.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance180.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridTags.DisplayLayout.GroupByBox.PromptAppearance = appearance180;
            this.ugridTags.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridTags.DisplayLayout.MaxRowScrollRegions = 1;
            appearance181.BackColor = System.Drawing.SystemColors.Window;
            appearance181.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridTags.DisplayLayout.Override.ActiveCellAppearance = appearance181;
            appearance182.BackColor = System.Drawing.SystemColors.Highlight;
            appearance182.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridTags.DisplayLayout.Override.ActiveRowAppearance = appearance182;
            this.ugridTags.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridTags.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance183.BackColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.Override.CardAreaAppearance = appearance183;
            appearance184.BorderColor = System.Drawing.Color.Silver;
            appearance184.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugridTags.DisplayLayout.Override.CellAppearance = appearance184;
            this.ugridTags.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugridTags.DisplayLayout.Override.CellPadding = 0;
            appearance185.BackColor = System.Drawing.SystemColors.Control;
            appearance185.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance185.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance185.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance185.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridTags.DisplayLayout.Override.GroupByRowAppearance = appearance185;
            appearance186.TextHAlignAsString = "Left";
            this.ugridTags.DisplayLayout.Override.HeaderAppearance = appearance186;
            this.ugridTags.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugridTags.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance187.BackColor = System.Drawing.SystemColors.Window;
            appearance187.BorderColor = System.Drawing.Color.Silver;
            this.ugridTags.DisplayLayout.Override.RowAppearance = appearance187;
            this.ugridTags.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance188.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridTags.DisplayLayout.Override.TemplateAddRowAppearance = appearance188;
            this.ugridTags.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugridTags.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridTags.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugridTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugridTags.Location = new System.Drawing.Point(134, 339);
            this.ugridTags.Name = "ugridTags";
            this.ugridTags.Size = new System.Drawing.Size(221, 76);
            this.ugridTags.TabIndex = 52;
            this.ugridTags.Text = "ultraGrid1";
            this.ugridTags.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugridTags_ClickCellButton);
            // 
            // btnEditar
            // 
            appearance189.Image = global::ControlTareas.Properties.Resources.save;
            this.btnEditar.Appearance = appearance189;
            this.btnEditar.ImageSize = new System.Drawing.Size(21, 21);
            this.btnEditar.Location = new System.Drawing.Point(3, 383);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(64, 32);
            this.btnEditar.TabIndex = 55;
            this.btnEditar.Text = "[F2]";
            this.toolTip1.SetToolTip(this.btnEditar, "Guardar Cambios");
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // cbProyectos
            // 
            this.cbProyectos.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbProyectos.CheckedListSettings.CheckStateMember = "";
            this.cbProyectos.DataMember = "proyectos";
            this.cbProyectos.DataSource = this.setusuarios1;
            appearance190.BackColor = System.Drawing.SystemColors.Window;
            appearance190.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbProyectos.DisplayLayout.Appearance = appearance190;
            ultraGridColumn137.Header.VisiblePosition = 0;
            ultraGridColumn137.Hidden = true;
            ultraGridColumn138.Header.VisiblePosition = 1;
            ultraGridColumn138.Width = 320;
            ultraGridColumn139.Header.VisiblePosition = 2;
            ultraGridColumn139.Hidden = true;
            ultraGridColumn140.Header.VisiblePosition = 3;
            ultraGridColumn140.Hidden = true;
            ultraGridColumn141.Header.VisiblePosition = 4;
            ultraGridColumn141.Hidden = true;
            ultraGridColumn142.Header.VisiblePosition = 5;
            ultraGridColumn142.Hidden = true;
            ultraGridColumn143.Header.VisiblePosition = 6;
            ultraGridColumn143.Hidden = true;
            ultraGridColumn144.Header.VisiblePosition = 7;
            ultraGridColumn144.Hidden = true;
            ultraGridColumn145.Header.VisiblePosition = 8;
            ultraGridColumn145.Hidden = true;
            ultraGridColumn146.Header.VisiblePosition = 9;
            ultraGridColumn146.Hidden = true;
            ultraGridColumn147.Header.VisiblePosition = 10;
            ultraGridColumn147.Hidden = true;
            ultraGridColumn148.Header.VisiblePosition = 11;
            ultraGridColumn148.Hidden = true;
            ultraGridColumn149.Header.VisiblePosition = 12;
            ultraGridColumn149.Hidden = true;
            ultraGridBand27.Columns.AddRange(new object[] {
            ultraGridColumn137,
            ultraGridColumn138,
            ultraGridColumn139,
            ultraGridColumn140,
            ultraGridColumn141,
            ultraGridColumn142,
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149});
            this.cbProyectos.DisplayLayout.BandsSerializer.Add(ultraGridBand27);
            this.cbProyectos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbProyectos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance191.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance191.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance191.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance191.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.GroupByBox.Appearance = appearance191;
            appearance192.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance192;
            this.cbProyectos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance193.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance193.BackColor2 = System.Drawing.SystemColors.Control;
            appearance193.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance193.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbProyectos.DisplayLayout.GroupByBox.PromptAppearance = appearance193;
            this.cbProyectos.DisplayLayout.MaxColScrollRegions = 1;
            this.cbProyectos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance194.BackColor = System.Drawing.SystemColors.Window;
            appearance194.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbProyectos.DisplayLayout.Override.ActiveCellAppearance = appearance194;
            appearance195.BackColor = System.Drawing.SystemColors.Highlight;
            appearance195.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbProyectos.DisplayLayout.Override.ActiveRowAppearance = appearance195;
            this.cbProyectos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbProyectos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance196.BackColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.CardAreaAppearance = appearance196;
            appearance197.BorderColor = System.Drawing.Color.Silver;
            appearance197.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbProyectos.DisplayLayout.Override.CellAppearance = appearance197;
            this.cbProyectos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbProyectos.DisplayLayout.Override.CellPadding = 0;
            appearance198.BackColor = System.Drawing.SystemColors.Control;
            appearance198.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance198.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance198.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance198.BorderColor = System.Drawing.SystemColors.Window;
            this.cbProyectos.DisplayLayout.Override.GroupByRowAppearance = appearance198;
            appearance199.TextHAlignAsString = "Left";
            this.cbProyectos.DisplayLayout.Override.HeaderAppearance = appearance199;
            this.cbProyectos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbProyectos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance200.BackColor = System.Drawing.SystemColors.Window;
            appearance200.BorderColor = System.Drawing.Color.Silver;
            this.cbProyectos.DisplayLayout.Override.RowAppearance = appearance200;
            this.cbProyectos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance201.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbProyectos.DisplayLayout.Override.TemplateAddRowAppearance = appearance201;
            this.cbProyectos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbProyectos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbProyectos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbProyectos.DisplayMember = "titulo";
            this.cbProyectos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbProyectos.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbProyectos.Enabled = false;
            this.cbProyectos.Location = new System.Drawing.Point(134, 124);
            this.cbProyectos.Name = "cbProyectos";
            this.cbProyectos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbProyectos.Size = new System.Drawing.Size(221, 22);
            this.cbProyectos.TabIndex = 2;
            this.cbProyectos.ValueMember = "proyectoid";
            this.cbProyectos.ValueChanged += new System.EventHandler(this.cbProyectos_ValueChanged);
            this.cbProyectos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbProyectos_KeyDown);
            // 
            // cbPrioridad
            // 
            this.cbPrioridad.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbPrioridad.CheckedListSettings.CheckStateMember = "";
            this.cbPrioridad.DataMember = "prioridad";
            this.cbPrioridad.DataSource = this.setusuarios1;
            appearance202.BackColor = System.Drawing.SystemColors.Window;
            appearance202.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbPrioridad.DisplayLayout.Appearance = appearance202;
            ultraGridColumn150.Header.VisiblePosition = 0;
            ultraGridColumn150.Width = 265;
            ultraGridColumn151.Header.VisiblePosition = 1;
            ultraGridColumn151.Hidden = true;
            ultraGridBand28.Columns.AddRange(new object[] {
            ultraGridColumn150,
            ultraGridColumn151});
            this.cbPrioridad.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
            this.cbPrioridad.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbPrioridad.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance203.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance203.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance203.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance203.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrioridad.DisplayLayout.GroupByBox.Appearance = appearance203;
            appearance204.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrioridad.DisplayLayout.GroupByBox.BandLabelAppearance = appearance204;
            this.cbPrioridad.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance205.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance205.BackColor2 = System.Drawing.SystemColors.Control;
            appearance205.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance205.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbPrioridad.DisplayLayout.GroupByBox.PromptAppearance = appearance205;
            this.cbPrioridad.DisplayLayout.MaxColScrollRegions = 1;
            this.cbPrioridad.DisplayLayout.MaxRowScrollRegions = 1;
            appearance206.BackColor = System.Drawing.SystemColors.Window;
            appearance206.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrioridad.DisplayLayout.Override.ActiveCellAppearance = appearance206;
            appearance207.BackColor = System.Drawing.SystemColors.Highlight;
            appearance207.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbPrioridad.DisplayLayout.Override.ActiveRowAppearance = appearance207;
            this.cbPrioridad.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbPrioridad.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance208.BackColor = System.Drawing.SystemColors.Window;
            this.cbPrioridad.DisplayLayout.Override.CardAreaAppearance = appearance208;
            appearance209.BorderColor = System.Drawing.Color.Silver;
            appearance209.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbPrioridad.DisplayLayout.Override.CellAppearance = appearance209;
            this.cbPrioridad.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbPrioridad.DisplayLayout.Override.CellPadding = 0;
            appearance210.BackColor = System.Drawing.SystemColors.Control;
            appearance210.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance210.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance210.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance210.BorderColor = System.Drawing.SystemColors.Window;
            this.cbPrioridad.DisplayLayout.Override.GroupByRowAppearance = appearance210;
            appearance211.TextHAlignAsString = "Left";
            this.cbPrioridad.DisplayLayout.Override.HeaderAppearance = appearance211;
            this.cbPrioridad.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbPrioridad.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance212.BackColor = System.Drawing.SystemColors.Window;
            appearance212.BorderColor = System.Drawing.Color.Silver;
            this.cbPrioridad.DisplayLayout.Override.RowAppearance = appearance212;
            this.cbPrioridad.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance213.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbPrioridad.DisplayLayout.Override.TemplateAddRowAppearance = appearance213;
            this.cbPrioridad.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbPrioridad.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbPrioridad.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbPrioridad.DisplayMember = "descripcion";
            this.cbPrioridad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbPrioridad.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbPrioridad.Location = new System.Drawing.Point(134, 234);
            this.cbPrioridad.Name = "cbPrioridad";
            this.cbPrioridad.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbPrioridad.Size = new System.Drawing.Size(221, 22);
            this.cbPrioridad.TabIndex = 5;
            this.cbPrioridad.ValueMember = "prioridadid";
            this.cbPrioridad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPrioridad_KeyDown);
            // 
            // cbUsuariosAsig
            // 
            this.cbUsuariosAsig.CheckedListSettings.CheckStateMember = "";
            this.cbUsuariosAsig.DataMember = "empleados_registrados_habilitados";
            this.cbUsuariosAsig.DataSource = this.setusuarios1;
            appearance214.BackColor = System.Drawing.SystemColors.Window;
            appearance214.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbUsuariosAsig.DisplayLayout.Appearance = appearance214;
            ultraGridColumn152.Header.VisiblePosition = 0;
            ultraGridColumn152.Hidden = true;
            ultraGridColumn153.Header.VisiblePosition = 1;
            ultraGridColumn153.Width = 265;
            ultraGridColumn154.Header.VisiblePosition = 2;
            ultraGridColumn154.Hidden = true;
            ultraGridBand29.Columns.AddRange(new object[] {
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154});
            this.cbUsuariosAsig.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
            this.cbUsuariosAsig.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbUsuariosAsig.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance215.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance215.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance215.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance215.BorderColor = System.Drawing.SystemColors.Window;
            this.cbUsuariosAsig.DisplayLayout.GroupByBox.Appearance = appearance215;
            appearance216.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbUsuariosAsig.DisplayLayout.GroupByBox.BandLabelAppearance = appearance216;
            this.cbUsuariosAsig.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance217.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance217.BackColor2 = System.Drawing.SystemColors.Control;
            appearance217.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance217.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbUsuariosAsig.DisplayLayout.GroupByBox.PromptAppearance = appearance217;
            this.cbUsuariosAsig.DisplayLayout.MaxColScrollRegions = 1;
            this.cbUsuariosAsig.DisplayLayout.MaxRowScrollRegions = 1;
            appearance218.BackColor = System.Drawing.SystemColors.Window;
            appearance218.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbUsuariosAsig.DisplayLayout.Override.ActiveCellAppearance = appearance218;
            appearance219.BackColor = System.Drawing.SystemColors.Highlight;
            appearance219.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbUsuariosAsig.DisplayLayout.Override.ActiveRowAppearance = appearance219;
            this.cbUsuariosAsig.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbUsuariosAsig.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance220.BackColor = System.Drawing.SystemColors.Window;
            this.cbUsuariosAsig.DisplayLayout.Override.CardAreaAppearance = appearance220;
            appearance221.BorderColor = System.Drawing.Color.Silver;
            appearance221.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbUsuariosAsig.DisplayLayout.Override.CellAppearance = appearance221;
            this.cbUsuariosAsig.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbUsuariosAsig.DisplayLayout.Override.CellPadding = 0;
            appearance222.BackColor = System.Drawing.SystemColors.Control;
            appearance222.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance222.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance222.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance222.BorderColor = System.Drawing.SystemColors.Window;
            this.cbUsuariosAsig.DisplayLayout.Override.GroupByRowAppearance = appearance222;
            appearance223.TextHAlignAsString = "Left";
            this.cbUsuariosAsig.DisplayLayout.Override.HeaderAppearance = appearance223;
            this.cbUsuariosAsig.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbUsuariosAsig.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance224.BackColor = System.Drawing.SystemColors.Window;
            appearance224.BorderColor = System.Drawing.Color.Silver;
            this.cbUsuariosAsig.DisplayLayout.Override.RowAppearance = appearance224;
            this.cbUsuariosAsig.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance225.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbUsuariosAsig.DisplayLayout.Override.TemplateAddRowAppearance = appearance225;
            this.cbUsuariosAsig.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbUsuariosAsig.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbUsuariosAsig.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbUsuariosAsig.DisplayMember = "nombre";
            this.cbUsuariosAsig.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbUsuariosAsig.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbUsuariosAsig.Enabled = false;
            this.cbUsuariosAsig.Location = new System.Drawing.Point(134, 96);
            this.cbUsuariosAsig.Name = "cbUsuariosAsig";
            this.cbUsuariosAsig.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbUsuariosAsig.Size = new System.Drawing.Size(221, 22);
            this.cbUsuariosAsig.TabIndex = 1;
            this.cbUsuariosAsig.ValueMember = "codigo";
            this.cbUsuariosAsig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbUsuariosAsig_KeyDown);
            // 
            // cbTags
            // 
            this.cbTags.CheckedListSettings.CheckStateMember = "";
            this.cbTags.DataMember = "tags";
            this.cbTags.DataSource = this.setusuarios1;
            appearance226.BackColor = System.Drawing.SystemColors.Window;
            appearance226.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbTags.DisplayLayout.Appearance = appearance226;
            ultraGridColumn155.Header.VisiblePosition = 0;
            ultraGridColumn155.Width = 265;
            ultraGridBand30.Columns.AddRange(new object[] {
            ultraGridColumn155});
            this.cbTags.DisplayLayout.BandsSerializer.Add(ultraGridBand30);
            this.cbTags.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbTags.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance227.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance227.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance227.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance227.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.GroupByBox.Appearance = appearance227;
            appearance228.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTags.DisplayLayout.GroupByBox.BandLabelAppearance = appearance228;
            this.cbTags.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance229.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance229.BackColor2 = System.Drawing.SystemColors.Control;
            appearance229.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance229.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbTags.DisplayLayout.GroupByBox.PromptAppearance = appearance229;
            this.cbTags.DisplayLayout.MaxColScrollRegions = 1;
            this.cbTags.DisplayLayout.MaxRowScrollRegions = 1;
            appearance230.BackColor = System.Drawing.SystemColors.Window;
            appearance230.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbTags.DisplayLayout.Override.ActiveCellAppearance = appearance230;
            appearance231.BackColor = System.Drawing.SystemColors.Highlight;
            appearance231.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbTags.DisplayLayout.Override.ActiveRowAppearance = appearance231;
            this.cbTags.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbTags.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance232.BackColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.Override.CardAreaAppearance = appearance232;
            appearance233.BorderColor = System.Drawing.Color.Silver;
            appearance233.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbTags.DisplayLayout.Override.CellAppearance = appearance233;
            this.cbTags.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbTags.DisplayLayout.Override.CellPadding = 0;
            appearance234.BackColor = System.Drawing.SystemColors.Control;
            appearance234.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance234.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance234.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance234.BorderColor = System.Drawing.SystemColors.Window;
            this.cbTags.DisplayLayout.Override.GroupByRowAppearance = appearance234;
            appearance235.TextHAlignAsString = "Left";
            this.cbTags.DisplayLayout.Override.HeaderAppearance = appearance235;
            this.cbTags.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbTags.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance236.BackColor = System.Drawing.SystemColors.Window;
            appearance236.BorderColor = System.Drawing.Color.Silver;
            this.cbTags.DisplayLayout.Override.RowAppearance = appearance236;
            this.cbTags.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance237.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbTags.DisplayLayout.Override.TemplateAddRowAppearance = appearance237;
            this.cbTags.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbTags.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbTags.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbTags.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbTags.Location = new System.Drawing.Point(134, 310);
            this.cbTags.Name = "cbTags";
            this.cbTags.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbTags.Size = new System.Drawing.Size(221, 22);
            this.cbTags.TabIndex = 6;
            this.cbTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTags_KeyDown);
            // 
            // cbEstados
            // 
            this.cbEstados.CheckedListSettings.CheckStateMember = "";
            this.cbEstados.DataMember = "estados";
            this.cbEstados.DataSource = this.setusuarios1;
            appearance238.BackColor = System.Drawing.SystemColors.Window;
            appearance238.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbEstados.DisplayLayout.Appearance = appearance238;
            ultraGridColumn156.Header.VisiblePosition = 0;
            ultraGridColumn156.Hidden = true;
            ultraGridColumn157.Header.VisiblePosition = 1;
            ultraGridColumn157.Width = 265;
            ultraGridBand31.Columns.AddRange(new object[] {
            ultraGridColumn156,
            ultraGridColumn157});
            this.cbEstados.DisplayLayout.BandsSerializer.Add(ultraGridBand31);
            this.cbEstados.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbEstados.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance239.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance239.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance239.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance239.BorderColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.GroupByBox.Appearance = appearance239;
            appearance240.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbEstados.DisplayLayout.GroupByBox.BandLabelAppearance = appearance240;
            this.cbEstados.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance241.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance241.BackColor2 = System.Drawing.SystemColors.Control;
            appearance241.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance241.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbEstados.DisplayLayout.GroupByBox.PromptAppearance = appearance241;
            this.cbEstados.DisplayLayout.MaxColScrollRegions = 1;
            this.cbEstados.DisplayLayout.MaxRowScrollRegions = 1;
            appearance242.BackColor = System.Drawing.SystemColors.Window;
            appearance242.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbEstados.DisplayLayout.Override.ActiveCellAppearance = appearance242;
            appearance243.BackColor = System.Drawing.SystemColors.Highlight;
            appearance243.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbEstados.DisplayLayout.Override.ActiveRowAppearance = appearance243;
            this.cbEstados.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbEstados.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance244.BackColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.Override.CardAreaAppearance = appearance244;
            appearance245.BorderColor = System.Drawing.Color.Silver;
            appearance245.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbEstados.DisplayLayout.Override.CellAppearance = appearance245;
            this.cbEstados.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbEstados.DisplayLayout.Override.CellPadding = 0;
            appearance246.BackColor = System.Drawing.SystemColors.Control;
            appearance246.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance246.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance246.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance246.BorderColor = System.Drawing.SystemColors.Window;
            this.cbEstados.DisplayLayout.Override.GroupByRowAppearance = appearance246;
            appearance247.TextHAlignAsString = "Left";
            this.cbEstados.DisplayLayout.Override.HeaderAppearance = appearance247;
            this.cbEstados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbEstados.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance248.BackColor = System.Drawing.SystemColors.Window;
            appearance248.BorderColor = System.Drawing.Color.Silver;
            this.cbEstados.DisplayLayout.Override.RowAppearance = appearance248;
            this.cbEstados.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance249.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbEstados.DisplayLayout.Override.TemplateAddRowAppearance = appearance249;
            this.cbEstados.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbEstados.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbEstados.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbEstados.DisplayMember = "descripcion";
            this.cbEstados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVistaFrame;
            this.cbEstados.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbEstados.Enabled = false;
            this.cbEstados.Location = new System.Drawing.Point(134, 68);
            this.cbEstados.Name = "cbEstados";
            this.cbEstados.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbEstados.Size = new System.Drawing.Size(221, 22);
            this.cbEstados.TabIndex = 0;
            this.cbEstados.ValueMember = "estadoid";
            this.cbEstados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbEstados_KeyDown);
            // 
            // chkAbierta
            // 
            this.chkAbierta.Location = new System.Drawing.Point(332, 286);
            this.chkAbierta.Name = "chkAbierta";
            this.chkAbierta.Size = new System.Drawing.Size(23, 20);
            this.chkAbierta.TabIndex = 46;
            this.chkAbierta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkAbierta_KeyDown);
            // 
            // lbFechaActual
            // 
            this.lbFechaActual.AutoSize = true;
            this.lbFechaActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaActual.Location = new System.Drawing.Point(131, 16);
            this.lbFechaActual.Name = "lbFechaActual";
            this.lbFechaActual.Size = new System.Drawing.Size(113, 16);
            this.lbFechaActual.TabIndex = 13;
            this.lbFechaActual.Text = "FECHA CREADO";
            // 
            // lbTiempoEstimado
            // 
            this.lbTiempoEstimado.AutoSize = true;
            this.lbTiempoEstimado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTiempoEstimado.Location = new System.Drawing.Point(8, 153);
            this.lbTiempoEstimado.Name = "lbTiempoEstimado";
            this.lbTiempoEstimado.Size = new System.Drawing.Size(115, 16);
            this.lbTiempoEstimado.TabIndex = 12;
            this.lbTiempoEstimado.Text = "Tiempo Estimado";
            // 
            // lbAbierta
            // 
            this.lbAbierta.AutoSize = true;
            this.lbAbierta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAbierta.Location = new System.Drawing.Point(275, 286);
            this.lbAbierta.Name = "lbAbierta";
            this.lbAbierta.Size = new System.Drawing.Size(54, 16);
            this.lbAbierta.TabIndex = 45;
            this.lbAbierta.Text = "Abierta:";
            // 
            // lbProyecto
            // 
            this.lbProyecto.AutoSize = true;
            this.lbProyecto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProyecto.Location = new System.Drawing.Point(9, 126);
            this.lbProyecto.Name = "lbProyecto";
            this.lbProyecto.Size = new System.Drawing.Size(65, 16);
            this.lbProyecto.TabIndex = 11;
            this.lbProyecto.Text = "Proyecto:";
            // 
            // lbAsignado
            // 
            this.lbAsignado.AutoSize = true;
            this.lbAsignado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAsignado.Location = new System.Drawing.Point(8, 100);
            this.lbAsignado.Name = "lbAsignado";
            this.lbAsignado.Size = new System.Drawing.Size(80, 16);
            this.lbAsignado.TabIndex = 10;
            this.lbAsignado.Text = "Asignado a:";
            // 
            // lbPrioridad
            // 
            this.lbPrioridad.AutoSize = true;
            this.lbPrioridad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrioridad.Location = new System.Drawing.Point(11, 234);
            this.lbPrioridad.Name = "lbPrioridad";
            this.lbPrioridad.Size = new System.Drawing.Size(63, 16);
            this.lbPrioridad.TabIndex = 43;
            this.lbPrioridad.Text = "Prioridad";
            // 
            // lbUsuarioCreo
            // 
            this.lbUsuarioCreo.AutoSize = true;
            this.lbUsuarioCreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuarioCreo.Location = new System.Drawing.Point(131, 43);
            this.lbUsuarioCreo.Name = "lbUsuarioCreo";
            this.lbUsuarioCreo.Size = new System.Drawing.Size(69, 16);
            this.lbUsuarioCreo.TabIndex = 9;
            this.lbUsuarioCreo.Text = "USUARIO";
            // 
            // lbCreadoPor
            // 
            this.lbCreadoPor.AutoSize = true;
            this.lbCreadoPor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCreadoPor.Location = new System.Drawing.Point(6, 43);
            this.lbCreadoPor.Name = "lbCreadoPor";
            this.lbCreadoPor.Size = new System.Drawing.Size(79, 16);
            this.lbCreadoPor.TabIndex = 8;
            this.lbCreadoPor.Text = "Creado por:";
            // 
            // lbNumero
            // 
            this.lbNumero.AutoSize = true;
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumero.Location = new System.Drawing.Point(280, 10);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(75, 24);
            this.lbNumero.TabIndex = 4;
            this.lbNumero.Text = "#Tarea";
            // 
            // lbTags
            // 
            this.lbTags.AutoSize = true;
            this.lbTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTags.Location = new System.Drawing.Point(11, 308);
            this.lbTags.Name = "lbTags";
            this.lbTags.Size = new System.Drawing.Size(40, 16);
            this.lbTags.TabIndex = 3;
            this.lbTags.Text = "Tags";
            // 
            // lbFechaMeta
            // 
            this.lbFechaMeta.AutoSize = true;
            this.lbFechaMeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaMeta.Location = new System.Drawing.Point(9, 178);
            this.lbFechaMeta.Name = "lbFechaMeta";
            this.lbFechaMeta.Size = new System.Drawing.Size(82, 16);
            this.lbFechaMeta.TabIndex = 2;
            this.lbFechaMeta.Text = "Fecha meta:";
            // 
            // lbEstado
            // 
            this.lbEstado.AutoSize = true;
            this.lbEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEstado.Location = new System.Drawing.Point(8, 74);
            this.lbEstado.Name = "lbEstado";
            this.lbEstado.Size = new System.Drawing.Size(54, 16);
            this.lbEstado.TabIndex = 1;
            this.lbEstado.Text = "Estado:";
            // 
            // lbFechaInicio
            // 
            this.lbFechaInicio.AutoSize = true;
            this.lbFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFechaInicio.Location = new System.Drawing.Point(6, 16);
            this.lbFechaInicio.Name = "lbFechaInicio";
            this.lbFechaInicio.Size = new System.Drawing.Size(95, 16);
            this.lbFechaInicio.TabIndex = 0;
            this.lbFechaInicio.Text = "Fecha creado:";
            // 
            // lbComentar
            // 
            this.lbComentar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbComentar.AutoSize = true;
            this.lbComentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComentar.Location = new System.Drawing.Point(738, 395);
            this.lbComentar.Name = "lbComentar";
            this.lbComentar.Size = new System.Drawing.Size(92, 20);
            this.lbComentar.TabIndex = 35;
            this.lbComentar.Text = "Comentar:";
            // 
            // lbMencionar
            // 
            this.lbMencionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbMencionar.AutoSize = true;
            this.lbMencionar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMencionar.Location = new System.Drawing.Point(399, 395);
            this.lbMencionar.Name = "lbMencionar";
            this.lbMencionar.Size = new System.Drawing.Size(97, 20);
            this.lbMencionar.TabIndex = 37;
            this.lbMencionar.Text = "Mencionar:";
            // 
            // txtTitulo
            // 
            this.txtTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitulo.Location = new System.Drawing.Point(76, 51);
            this.txtTitulo.Multiline = true;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(761, 60);
            this.txtTitulo.TabIndex = 0;
            this.txtTitulo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTitulo_KeyDown);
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
            this.panelNavegacion.Size = new System.Drawing.Size(850, 48);
            this.panelNavegacion.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Inicio";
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
            this.btnInicio.TabIndex = 53;
            this.btnInicio.Text = " ";
            this.btnInicio.UseVisualStyleBackColor = false;
            this.btnInicio.Click += new System.EventHandler(this.btnInicio_Click_1);
            // 
            // lbUsuario
            // 
            this.lbUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsuario.Location = new System.Drawing.Point(705, 27);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(132, 15);
            this.lbUsuario.TabIndex = 3;
            this.lbUsuario.Text = "NOMBRE USUARIO";
            this.lbUsuario.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnComentar
            // 
            this.btnComentar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance250.Image = global::ControlTareas.Properties.Resources.newComent;
            this.btnComentar.Appearance = appearance250;
            this.btnComentar.ImageSize = new System.Drawing.Size(47, 45);
            this.btnComentar.Location = new System.Drawing.Point(767, 537);
            this.btnComentar.Name = "btnComentar";
            this.btnComentar.Size = new System.Drawing.Size(61, 65);
            this.btnComentar.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnComentar, "Realizar nuevo comentario");
            this.btnComentar.Click += new System.EventHandler(this.btnComentar_Click_1);
            // 
            // btnAdjuntar
            // 
            this.btnAdjuntar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance251.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance251.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance251.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAdjuntar.Appearance = appearance251;
            this.btnAdjuntar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnAdjuntar.ImageSize = new System.Drawing.Size(54, 48);
            this.btnAdjuntar.Location = new System.Drawing.Point(700, 537);
            this.btnAdjuntar.Name = "btnAdjuntar";
            this.btnAdjuntar.Size = new System.Drawing.Size(61, 65);
            this.btnAdjuntar.TabIndex = 62;
            this.toolTip1.SetToolTip(this.btnAdjuntar, "Adjuntar imagen");
            this.btnAdjuntar.Click += new System.EventHandler(this.btnAdjuntar_Click);
            // 
            // chkMencionados
            // 
            this.chkMencionados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMencionados.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMencionados.Location = new System.Drawing.Point(499, 398);
            this.chkMencionados.Name = "chkMencionados";
            this.chkMencionados.Size = new System.Drawing.Size(65, 20);
            this.chkMencionados.TabIndex = 58;
            this.chkMencionados.Text = "Todos";
            this.chkMencionados.CheckedChanged += new System.EventHandler(this.chkMencionados_CheckedChanged);
            // 
            // lbLogs
            // 
            this.lbLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLogs.AutoSize = true;
            this.lbLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLogs.Location = new System.Drawing.Point(3, 638);
            this.lbLogs.Name = "lbLogs";
            this.lbLogs.Size = new System.Drawing.Size(68, 36);
            this.lbLogs.TabIndex = 59;
            this.lbLogs.Text = "Logs de\r\nTareas";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(687, 271);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 25);
            this.label3.TabIndex = 39;
            this.label3.Text = "Comentarios";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ugridMenciones
            // 
            this.ugridMenciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ugridMenciones.DataMember = "empleados_registrados_habilitados";
            this.ugridMenciones.DataSource = this.setusuarios1;
            appearance252.BackColor = System.Drawing.SystemColors.Window;
            appearance252.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugridMenciones.DisplayLayout.Appearance = appearance252;
            this.ugridMenciones.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn158.Header.VisiblePosition = 0;
            ultraGridColumn158.Hidden = true;
            ultraGridColumn159.Header.VisiblePosition = 2;
            ultraGridColumn159.Width = 140;
            ultraGridColumn160.Header.VisiblePosition = 1;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn161.Header.Caption = "";
            ultraGridColumn161.Header.VisiblePosition = 3;
            ultraGridColumn161.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn161.Width = 30;
            ultraGridBand32.Columns.AddRange(new object[] {
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161});
            this.ugridMenciones.DisplayLayout.BandsSerializer.Add(ultraGridBand32);
            this.ugridMenciones.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridMenciones.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance253.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance253.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance253.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance253.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridMenciones.DisplayLayout.GroupByBox.Appearance = appearance253;
            appearance254.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridMenciones.DisplayLayout.GroupByBox.BandLabelAppearance = appearance254;
            this.ugridMenciones.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugridMenciones.DisplayLayout.GroupByBox.Hidden = true;
            appearance255.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance255.BackColor2 = System.Drawing.SystemColors.Control;
            appearance255.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance255.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugridMenciones.DisplayLayout.GroupByBox.PromptAppearance = appearance255;
            this.ugridMenciones.DisplayLayout.MaxColScrollRegions = 1;
            this.ugridMenciones.DisplayLayout.MaxRowScrollRegions = 1;
            appearance256.BackColor = System.Drawing.SystemColors.Window;
            appearance256.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugridMenciones.DisplayLayout.Override.ActiveCellAppearance = appearance256;
            appearance257.BackColor = System.Drawing.SystemColors.Highlight;
            appearance257.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugridMenciones.DisplayLayout.Override.ActiveRowAppearance = appearance257;
            this.ugridMenciones.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugridMenciones.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance258.BackColor = System.Drawing.SystemColors.Window;
            this.ugridMenciones.DisplayLayout.Override.CardAreaAppearance = appearance258;
            appearance259.BorderColor = System.Drawing.Color.Silver;
            appearance259.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugridMenciones.DisplayLayout.Override.CellAppearance = appearance259;
            this.ugridMenciones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugridMenciones.DisplayLayout.Override.CellPadding = 0;
            appearance260.BackColor = System.Drawing.SystemColors.Control;
            appearance260.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance260.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance260.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance260.BorderColor = System.Drawing.SystemColors.Window;
            this.ugridMenciones.DisplayLayout.Override.GroupByRowAppearance = appearance260;
            appearance261.TextHAlignAsString = "Left";
            this.ugridMenciones.DisplayLayout.Override.HeaderAppearance = appearance261;
            this.ugridMenciones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugridMenciones.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance262.BackColor = System.Drawing.SystemColors.Window;
            appearance262.BorderColor = System.Drawing.Color.Silver;
            this.ugridMenciones.DisplayLayout.Override.RowAppearance = appearance262;
            this.ugridMenciones.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance263.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugridMenciones.DisplayLayout.Override.TemplateAddRowAppearance = appearance263;
            this.ugridMenciones.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugridMenciones.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugridMenciones.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugridMenciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugridMenciones.Location = new System.Drawing.Point(395, 415);
            this.ugridMenciones.Name = "ugridMenciones";
            this.ugridMenciones.Size = new System.Drawing.Size(172, 105);
            this.ugridMenciones.TabIndex = 49;
            this.ugridMenciones.Text = "ultraGrid1";
            // 
            // txtComentario
            // 
            this.txtComentario._Descripcion = "Comentario";
            this.txtComentario._Validar = false;
            this.txtComentario._validarlength = false;
            this.txtComentario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComentario.BackColor = System.Drawing.Color.White;
            this.txtComentario.ForeColor = System.Drawing.Color.Gray;
            this.txtComentario.Location = new System.Drawing.Point(575, 414);
            this.txtComentario.Multiline = true;
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.Size = new System.Drawing.Size(256, 105);
            this.txtComentario.TabIndex = 2;
            this.txtComentario.Text = "Comentario";
            // 
            // uGridLog
            // 
            this.uGridLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uGridLog.DataMember = "logs_tareas";
            this.uGridLog.DataSource = this.setusuarios1;
            appearance264.BackColor = System.Drawing.SystemColors.Window;
            appearance264.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridLog.DisplayLayout.Appearance = appearance264;
            this.uGridLog.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn162.Header.VisiblePosition = 0;
            ultraGridColumn162.Hidden = true;
            ultraGridColumn162.Width = 38;
            ultraGridColumn163.Header.VisiblePosition = 1;
            ultraGridColumn163.Hidden = true;
            ultraGridColumn163.Width = 45;
            ultraGridColumn164.Header.Caption = "Hora inicio";
            ultraGridColumn164.Header.VisiblePosition = 2;
            ultraGridColumn164.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(138, 0);
            ultraGridColumn164.Width = 129;
            ultraGridColumn165.Header.Caption = "Hora fin";
            ultraGridColumn165.Header.VisiblePosition = 3;
            ultraGridColumn165.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(160, 0);
            ultraGridColumn165.Width = 161;
            ultraGridColumn166.Header.Caption = "Intervalo";
            ultraGridColumn166.Header.VisiblePosition = 4;
            ultraGridColumn166.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(152, 0);
            ultraGridColumn166.Width = 146;
            ultraGridColumn167.EditorComponent = this.cbMotivos;
            ultraGridColumn167.Header.VisiblePosition = 5;
            ultraGridColumn167.Hidden = true;
            ultraGridColumn167.Width = 173;
            ultraGridColumn168.Header.Caption = "Descripcion";
            ultraGridColumn168.Header.VisiblePosition = 6;
            ultraGridColumn168.Width = 199;
            ultraGridColumn169.Header.VisiblePosition = 7;
            ultraGridBand33.Columns.AddRange(new object[] {
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169});
            ultraGridBand33.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.uGridLog.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
            this.uGridLog.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance265.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance265.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance265.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance265.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridLog.DisplayLayout.GroupByBox.Appearance = appearance265;
            appearance266.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridLog.DisplayLayout.GroupByBox.BandLabelAppearance = appearance266;
            this.uGridLog.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridLog.DisplayLayout.GroupByBox.Hidden = true;
            appearance267.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance267.BackColor2 = System.Drawing.SystemColors.Control;
            appearance267.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance267.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridLog.DisplayLayout.GroupByBox.PromptAppearance = appearance267;
            this.uGridLog.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridLog.DisplayLayout.MaxRowScrollRegions = 1;
            appearance268.BackColor = System.Drawing.SystemColors.Window;
            appearance268.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridLog.DisplayLayout.Override.ActiveCellAppearance = appearance268;
            appearance269.BackColor = System.Drawing.SystemColors.HotTrack;
            appearance269.ForeColor = System.Drawing.Color.Snow;
            this.uGridLog.DisplayLayout.Override.ActiveRowAppearance = appearance269;
            this.uGridLog.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridLog.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance270.BackColor = System.Drawing.SystemColors.Window;
            this.uGridLog.DisplayLayout.Override.CardAreaAppearance = appearance270;
            appearance271.BorderColor = System.Drawing.Color.Silver;
            appearance271.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridLog.DisplayLayout.Override.CellAppearance = appearance271;
            this.uGridLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridLog.DisplayLayout.Override.CellPadding = 0;
            appearance272.BackColor = System.Drawing.SystemColors.Control;
            appearance272.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance272.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance272.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance272.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridLog.DisplayLayout.Override.GroupByRowAppearance = appearance272;
            appearance273.TextHAlignAsString = "Left";
            this.uGridLog.DisplayLayout.Override.HeaderAppearance = appearance273;
            this.uGridLog.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance274.BackColor = System.Drawing.SystemColors.Window;
            appearance274.BorderColor = System.Drawing.Color.Silver;
            this.uGridLog.DisplayLayout.Override.RowAppearance = appearance274;
            appearance275.BackColor = System.Drawing.Color.PowderBlue;
            this.uGridLog.DisplayLayout.Override.RowSelectorAppearance = appearance275;
            this.uGridLog.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.uGridLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance276.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridLog.DisplayLayout.Override.TemplateAddRowAppearance = appearance276;
            this.uGridLog.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridLog.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridLog.Location = new System.Drawing.Point(76, 612);
            this.uGridLog.Name = "uGridLog";
            this.uGridLog.Size = new System.Drawing.Size(754, 95);
            this.uGridLog.TabIndex = 34;
            this.uGridLog.Text = "ultraGrid2";
            // 
            // uGridComentarios
            // 
            this.uGridComentarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uGridComentarios.DataMember = "comentarios";
            this.uGridComentarios.DataSource = this.setusuarios1;
            appearance277.BackColor = System.Drawing.SystemColors.Window;
            appearance277.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridComentarios.DisplayLayout.Appearance = appearance277;
            this.uGridComentarios.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn170.Header.VisiblePosition = 0;
            ultraGridColumn170.Hidden = true;
            ultraGridColumn170.Width = 79;
            ultraGridColumn171.Header.VisiblePosition = 1;
            ultraGridColumn171.Hidden = true;
            ultraGridColumn172.Header.VisiblePosition = 2;
            ultraGridColumn172.Hidden = true;
            ultraGridColumn172.Width = 56;
            ultraGridColumn173.Header.Caption = "Usuario";
            ultraGridColumn173.Header.VisiblePosition = 3;
            ultraGridColumn173.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn173.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn173.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(135, 0);
            ultraGridColumn173.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn173.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn173.Width = 66;
            ultraGridColumn174.Header.Caption = "Fecha";
            ultraGridColumn174.Header.VisiblePosition = 4;
            ultraGridColumn174.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn174.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn174.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(135, 0);
            ultraGridColumn174.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn174.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn174.Width = 106;
            ultraGridColumn175.Header.Caption = "Comentario";
            ultraGridColumn175.Header.VisiblePosition = 5;
            ultraGridColumn175.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn175.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn175.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(271, 0);
            ultraGridColumn175.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn175.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn175.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn175.Width = 259;
            appearance278.ImageBackground = global::ControlTareas.Properties.Resources.photoattach;
            appearance278.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            ultraGridColumn176.CellAppearance = appearance278;
            appearance279.Image = ((object)(resources.GetObject("appearance6.Image")));
            ultraGridColumn176.CellButtonAppearance = appearance279;
            ultraGridColumn176.Header.Caption = "";
            ultraGridColumn176.Header.VisiblePosition = 6;
            ultraGridColumn176.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn176.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn176.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(32, 0);
            ultraGridColumn176.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn176.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn176.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn176.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand34.Columns.AddRange(new object[] {
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176});
            ultraGridBand34.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.uGridComentarios.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
            this.uGridComentarios.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridComentarios.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance280.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance280.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance280.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance280.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridComentarios.DisplayLayout.GroupByBox.Appearance = appearance280;
            appearance281.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridComentarios.DisplayLayout.GroupByBox.BandLabelAppearance = appearance281;
            this.uGridComentarios.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridComentarios.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridComentarios.DisplayLayout.GroupByBox.Prompt = "Arrastre las columnas para agrupar";
            appearance282.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance282.BackColor2 = System.Drawing.SystemColors.Control;
            appearance282.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance282.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridComentarios.DisplayLayout.GroupByBox.PromptAppearance = appearance282;
            this.uGridComentarios.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridComentarios.DisplayLayout.MaxRowScrollRegions = 1;
            appearance283.BackColor = System.Drawing.SystemColors.Window;
            appearance283.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridComentarios.DisplayLayout.Override.ActiveCellAppearance = appearance283;
            appearance284.BackColor = System.Drawing.SystemColors.Highlight;
            appearance284.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridComentarios.DisplayLayout.Override.ActiveRowAppearance = appearance284;
            this.uGridComentarios.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridComentarios.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance285.BackColor = System.Drawing.SystemColors.Window;
            this.uGridComentarios.DisplayLayout.Override.CardAreaAppearance = appearance285;
            appearance286.BorderColor = System.Drawing.Color.Silver;
            appearance286.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridComentarios.DisplayLayout.Override.CellAppearance = appearance286;
            this.uGridComentarios.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridComentarios.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            this.uGridComentarios.DisplayLayout.Override.CellPadding = 0;
            appearance287.BackColor = System.Drawing.SystemColors.Control;
            appearance287.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance287.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance287.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance287.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridComentarios.DisplayLayout.Override.GroupByRowAppearance = appearance287;
            appearance288.TextHAlignAsString = "Left";
            this.uGridComentarios.DisplayLayout.Override.HeaderAppearance = appearance288;
            this.uGridComentarios.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridComentarios.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance289.BackColor = System.Drawing.SystemColors.Window;
            appearance289.BorderColor = System.Drawing.Color.Silver;
            this.uGridComentarios.DisplayLayout.Override.RowAppearance = appearance289;
            this.uGridComentarios.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance290.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridComentarios.DisplayLayout.Override.TemplateAddRowAppearance = appearance290;
            this.uGridComentarios.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridComentarios.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridComentarios.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uGridComentarios.Location = new System.Drawing.Point(390, 186);
            this.uGridComentarios.Name = "uGridComentarios";
            this.uGridComentarios.Size = new System.Drawing.Size(440, 205);
            this.uGridComentarios.TabIndex = 33;
            this.uGridComentarios.Text = "ultraGrid1";
            this.uGridComentarios.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridComentarios_ClickCellButton);
            // 
            // uPanelGroup
            // 
            this.uPanelGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uPanelGroup.Location = new System.Drawing.Point(392, 526);
            this.uPanelGroup.MaximumColumns = 3;
            this.uPanelGroup.MinimumSize = new System.Drawing.Size(79, 28);
            this.uPanelGroup.MinimumTileSize = new System.Drawing.Size(79, 28);
            this.uPanelGroup.Name = "uPanelGroup";
            this.uPanelGroup.NormalModeDimensions = new System.Drawing.Size(0, 0);
            this.uPanelGroup.Size = new System.Drawing.Size(302, 79);
            this.uPanelGroup.TabIndex = 63;
            this.uPanelGroup.TileSettings.HeaderPosition = Infragistics.Win.Misc.TileHeaderPosition.Left;
            this.uPanelGroup.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ofdImagenes
            // 
            this.ofdImagenes.FileName = "openFileDialog1";
            this.ofdImagenes.Filter = "Image Files (*.jpg)|*.jpg";
            this.ofdImagenes.Multiselect = true;
            this.ofdImagenes.Title = "Imagenes";
            // 
            // frmTareaDetalles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 709);
            this.Controls.Add(this.uPanelGroup);
            this.Controls.Add(this.btnAdjuntar);
            this.Controls.Add(this.uGridComentarios);
            this.Controls.Add(this.ugridMenciones);
            this.Controls.Add(this.lbLogs);
            this.Controls.Add(this.chkMencionados);
            this.Controls.Add(this.btnComentar);
            this.Controls.Add(this.lbNombreTarea);
            this.Controls.Add(this.panelNavegacion);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbMencionar);
            this.Controls.Add(this.txtComentario);
            this.Controls.Add(this.lbComentar);
            this.Controls.Add(this.uGridLog);
            this.Controls.Add(this.panelNuevoProyecto);
            this.Controls.Add(this.txteDescripcion);
            this.Controls.Add(this.lbDescripcion);
            this.Controls.Add(this.cbMotivos);
            this.Name = "frmTareaDetalles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tarea Detalles";
            this.Load += new System.EventHandler(this.frmTareaDetalles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbMotivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setusuarios1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteDescripcion)).EndInit();
            this.panelNuevoProyecto.ResumeLayout(false);
            this.panelNuevoProyecto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaTrabajo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFechaMeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProyectos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrioridad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsuariosAsig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAbierta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelNavegacion.ResumeLayout(false);
            this.panelNavegacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMencionados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugridMenciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGridComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uPanelGroup)).EndInit();
            this.uPanelGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
