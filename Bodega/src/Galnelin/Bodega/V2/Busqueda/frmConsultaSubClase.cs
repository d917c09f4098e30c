/*
 * A modal picker that lists the subclasses matching a family, category and class, and returns the
 * one chosen. The constructor builds the grid and button, then queries and fills the grid at once,
 * so the connection must be usable when the form is created. Aceptar copies the active row's code
 * and description into the two public fields and sets DialogResult to OK. Callers should read
 * those fields only after that result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Busqueda
{
    /// <summary>Picks the subclass of a family, category and vehicle class (aportaciones.subclases).</summary>
    public class frmConsultaSubClase : Form
    {
        public string codigoSubclase;
        public string descripcionSubclase;

        private readonly DataTable dtSubclases = new DataTable("subclases");
        private UltraGrid grdSubclases;

        public frmConsultaSubClase(PgSqlConnection pConnection, string pCodigoFamilia, string pCodigoCategoria, string pCodigoClase)
        {
            Text = "Consulta de SubClases";
            Size = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            grdSubclases = new UltraGrid { Dock = DockStyle.Fill, DataSource = dtSubclases };
            UltraButton cmdAceptar = new UltraButton { Dock = DockStyle.Bottom, Text = "Aceptar" };
            cmdAceptar.Click += (s, e) => Seleccionar();
            Controls.Add(grdSubclases);
            Controls.Add(cmdAceptar);

            // All three codes must match exactly, so one code with no match leaves the grid empty.
            // Rows are sorted by description, so the list reads alphabetically.
            PgSqlCommand cmd = new PgSqlCommand(@"select codigosubclase, descripcion from aportaciones.subclases
                                                  where codigofamilia = :familia and codigocategoria = :categoria and codigoclase = :clase
                                                  order by descripcion", pConnection);
            cmd.Parameters.Add("familia", PgSqlType.VarChar).Value = pCodigoFamilia;
            cmd.Parameters.Add("categoria", PgSqlType.VarChar).Value = pCodigoCategoria;
            cmd.Parameters.Add("clase", PgSqlType.VarChar).Value = pCodigoClase;
            new PgSqlDataAdapter(cmd).Fill(dtSubclases);
        }

        private void Seleccionar()
        {
            // With no active row, the click does nothing: the form stays open and both public
            // fields stay null.
            if (grdSubclases.ActiveRow == null)
                return;
            codigoSubclase = grdSubclases.ActiveRow.Cells["codigosubclase"].Value.ToString();
            descripcionSubclase = grdSubclases.ActiveRow.Cells["descripcion"].Value.ToString();
            // Setting DialogResult closes a form shown with ShowDialog and hands OK back to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
