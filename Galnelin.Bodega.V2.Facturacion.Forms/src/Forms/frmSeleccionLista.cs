using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>
    /// A dialog that lists rows and closes with OK on the one picked (double click, Enter or Aceptar); a filter box
    /// narrows the rows as it is typed.
    /// </summary>
    public class frmSeleccionLista : Form
    {
        protected readonly DataGridView grdLista = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        protected readonly TextBox txtFiltro = new TextBox { Dock = DockStyle.Top };
        protected readonly Button cmdAceptar = new Button { Text = "Aceptar", Dock = DockStyle.Right, Width = 100 };
        private readonly Button cmdCancelar = new Button { Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
        private DataTable tabla;
        private string[] columnasFiltro = new string[0];

        public frmSeleccionLista()
        {
            Size = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            Panel botones = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            botones.Controls.Add(cmdAceptar);
            botones.Controls.Add(cmdCancelar);
            Controls.Add(grdLista);
            Controls.Add(txtFiltro);
            Controls.Add(botones);
            CancelButton = cmdCancelar;
            cmdAceptar.Click += (s, e) => Aceptar();
            grdLista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Aceptar(); };
            grdLista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Aceptar(); } };
            txtFiltro.TextChanged += (s, e) => Filtrar();
        }

        /// <summary>Shows the rows; the filter looks for its text in the columns named.</summary>
        protected void Cargar(DataTable pTabla, params string[] pColumnasFiltro)
        {
            tabla = pTabla;
            columnasFiltro = pColumnasFiltro;
            grdLista.DataSource = tabla.DefaultView;
        }

        private void Filtrar()
        {
            if (tabla == null)
                return;
            string texto = txtFiltro.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            tabla.DefaultView.RowFilter = texto == "" ? "" : string.Join(" OR ",
                Array.ConvertAll(columnasFiltro, c => "Convert([" + c + "], 'System.String') LIKE '%" + texto + "%'"));
        }

        /// <summary>The row picked, or null.</summary>
        protected DataRow FilaSeleccionada
        {
            get { return grdLista.CurrentRow == null ? null : ((DataRowView)grdLista.CurrentRow.DataBoundItem).Row; }
        }

        /// <summary>Takes the picked row's value; a derived dialog keeps what it needs of it.</summary>
        protected virtual bool Seleccionar(DataRow fila)
        {
            return true;
        }

        private void Aceptar()
        {
            DataRow fila = FilaSeleccionada;
            if (fila != null && Seleccionar(fila))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
