/*
 * Drives the PocketPC maintenance form end to end against a live PostgreSQL connection, exercising
 * its handheld, server and PIN grids the way a user would. Each test seeds rows through SQL, opens
 * the form with Abrir, and edits grid cells through the grid's DataGridView view. It reaches the
 * form's private controls and click handlers by reflection, then checks both the grid and the
 * stored rows. Dialogos answers any message boxes that pop up meanwhile and records their texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.HandHeld.Mantenimientos;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// 008 frmMantenimientoPocketPCs: handhelds, print servers and PINs, worked as a user works the screen.
public class PocketPCTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own connection and,
    /// through the constructor, its own fresh sucursal to seed rows under.
    /// </summary>
    readonly PgSqlConnection c = DatosGalnelinCore.Conexion();
    readonly string suc;
    /// <summary>
    /// Stays null until Abrir runs, which is why Dispose uses ?. on it.
    /// </summary>
    frmMantenimientoPocketPCs f;

    public PocketPCTests() { suc = DatosGalnelinCore.NuevaSucursal(c); }

    public void Dispose()
    {
        // The form is disposed before the connection it was built with.
        f?.Dispose();
        c.Dispose();
    }

    void Abrir()
    {
        f = new frmMantenimientoPocketPCs(c);
        f.Show();
        // Pumps pending messages so the form's load work finishes before the test reads its grids.
        Application.DoEvents();
    }

    /// <summary>
    /// Reads a private instance field of the form by name; a misspelled name makes GetField return
    /// null and the call fail with a NullReferenceException.
    /// </summary>
    T Campo<T>(string nombre) => (T)typeof(frmMantenimientoPocketPCs).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    UltraGrid Grid(string nombre) => Campo<UltraGrid>(nombre);

    /// <summary>
    /// Calls a private event handler directly, passing the form as sender and EventArgs.Empty when
    /// no args are given; exceptions thrown by the handler arrive wrapped in a
    /// TargetInvocationException.
    /// </summary>
    void Manejar(string metodo, EventArgs e = null) =>
        typeof(frmMantenimientoPocketPCs).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, e ?? EventArgs.Empty });

    void Pestana(string clave)
    {
        // Tabs are looked up by key, such as "servidores" or "pins", and selecting one fires the
        // form's tab-change logic.
        Campo<UltraTabControl>("tbPrincipal").Tabs[clave].Selected = true;
        Application.DoEvents();
    }

    // Types into the grid's cells (row -1: the add row at the bottom), then leaves the row as the user does.
    static void Escribir(UltraGrid g, int fila, params object[] columnasYValores)
    {
        DataGridView v = g;
        Application.DoEvents();
        // A negative index means the last view row, which is the add row. With 3 stored rows plus
        // the add row, Count is 4 and -1 becomes 3.
        if (fila < 0) fila = v.Rows.Count - 1;
        for (int i = 0; i < columnasYValores.Length; i += 2)
        {
            // Arguments alternate between column key and value. View column names end in ":" plus
            // the field key, so "pin" matches a name ending ":pin" but not one ending
            // ":codigo_empleado"; an unknown key makes First throw.
            int col = v.Columns.Cast<DataGridViewColumn>().First(x => x.Name.EndsWith(":" + columnasYValores[i])).Index;
            // Making the cell current before assigning mirrors a click, so the grid treats the row
            // as the one being edited.
            v.CurrentCell = v.Rows[fila].Cells[col];
            v.Rows[fila].Cells[col].Value = columnasYValores[i + 1];
        }
        // UpdateData commits the pending row, standing in for the user leaving it; DoEvents then
        // lets any save or reload the form runs on that commit complete.
        g.UpdateData();
        Application.DoEvents();
    }

    /// <summary>
    /// Compares with object.Equals, so the value's type must match the cell's: an int 9100 does not
    /// equal a long 9100. Returns null when no row matches.
    /// </summary>
    static UltraGridRow Fila(UltraGrid g, string columna, object valor) =>
        g.Rows.FirstOrDefault(r => Equals(r.Cells[columna].Value, valor));

    /// <summary>
    /// Each view row carries its UltraGridRow in Tag, compared by reference, so this maps a grid
    /// row back to its view index for Escribir.
    /// </summary>
    static int Vista(UltraGrid g, UltraGridRow fila) => ((DataGridView)g).Rows.Cast<DataGridViewRow>().First(r => r.Tag == fila).Index;

    /// <summary>
    /// Runs a scalar query and widens the result, such as count(*), to long for the assertions.
    /// </summary>
    long Contar(string sql, params object[] valores) => Convert.ToInt64(DatosGalnelinCore.Sql(c, sql, valores));

    // Loading shows the handhelds, servers and PINs that are stored; refreshing brings in rows stored since.
    [Fact]
    public void LoadAndRefreshShowAllTabs()
    {
        string mac = DatosGalnelinCore.Unico(), emp = DatosGalnelinCore.NuevoEmpleado(c);
        // The handheld is seeded before the form opens, and the server only afterwards, so the
        // first load must miss the server.
        DatosGalnelinCore.Sql(c, "insert into pocketpc.clientes_moviles values (default, :a, 'HH UNO', :b, false)", mac, suc);
        DatosGalnelinCore.Sql(c, "select pocketpc.inserta_o_actualiza_usuario_handhelds(:a, '1234')", emp);
        Abrir();
        Assert.NotNull(Fila(Grid("grdHandheld"), "mac_address", mac));
        // The PIN row's name is expected as "EMPLEADO " followed by the employee code.
        Assert.Equal("EMPLEADO " + emp, Fila(Grid("grdMantenimientoPins"), "codigo_empleado", emp).Cells["nombre_empleado"].Value);
        Assert.Null(Fila(Grid("grdServidores"), "sucursal", suc));

        DatosGalnelinCore.Sql(c, "insert into pocketpc.servidor (sucursal, direccionip, puertoimpresion, puertorequisiciones, impresora_predeterminada, tiempo_refrescado_milisegundo) values (:a, '127.0.0.1', 9100, 9200, 'TERMICA', 500)", suc);
        // Clicks the refresh button; only after it should the server inserted above show up.
        Manejar("ultraButton2_Click");
        Assert.Equal(9100, Fila(Grid("grdServidores"), "sucursal", suc).Cells["puertoimpresion"].Value);
    }

    // Handhelds typed into the add row one after another are stored, listening for requisitions, once; after the
    // reload they have their stored ids.
    [Fact]
    public void NewHandheldIsSavedOnce()
    {
        string mac = DatosGalnelinCore.Unico(), otra = DatosGalnelinCore.Unico();
        Abrir();
        UltraGrid g = Grid("grdHandheld");
        DataGridView v = g;
        foreach (string[] fila in new[] { new[] { mac, "HH BODEGA" }, new[] { otra, "HH CAJA" } })
        {
            // The user clicks the add row's cells and types into their editors.
            int i = v.Rows.Count - 1;
            foreach (string[] celda in new[] { new[] { "mac_address", fila[0] }, new[] { "pc_descripcion", fila[1] }, new[] { "sucursal_predeterminada", suc } })
            {
                v.CurrentCell = v.Rows[i].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.Name.EndsWith(":" + celda[0]));
                // Editing through the editing control, not by setting Value, follows the path of
                // real typing.
                v.BeginEdit(true);
                v.EditingControl.Text = celda[1];
                v.EndEdit();
            }
        }
        g.UpdateData();
        // The answers go to the save prompt (Yes) and then its completion notice (OK).
        using (Dialogos d = new Dialogos(DialogResult.Yes, DialogResult.OK))
            Manejar("cmdGuardarCambios_Click");
        Assert.Equal(1L, Contar("select count(*) from pocketpc.clientes_moviles where mac_address = :a and pc_descripcion = 'HH BODEGA' and sucursal_predeterminada = :b and hilo_escucha_requisiciones::boolean", mac, suc));
        Assert.Equal(1L, Contar("select count(*) from pocketpc.clientes_moviles where mac_address = :a and pc_descripcion = 'HH CAJA'", otra));
        // After the save reloads the grid, the row carries the id the database assigned.
        Assert.True(Convert.ToInt32(Fila(g, "mac_address", mac).Cells["pc_id"].Value) > 0);
        using (Dialogos d = new Dialogos(DialogResult.Yes, DialogResult.OK))
            Manejar("cmdGuardarCambios_Click");
        Assert.Equal(1L, Contar("select count(*) from pocketpc.clientes_moviles where mac_address = :a", mac));
    }

    // An edited handheld is written on save; blanking a cell is refused.
    [Fact]
    public void EditedHandheldIsUpdated()
    {
        string mac = DatosGalnelinCore.Unico();
        DatosGalnelinCore.Sql(c, "insert into pocketpc.clientes_moviles values (default, :a, 'HH DOS', :b, true)", mac, suc);
        Abrir();
        UltraGrid g = Grid("grdHandheld");
        UltraGridRow fila = Fila(g, "mac_address", mac);
        // Vista converts the stored row into its current view index before typing into it.
        Escribir(g, Vista(g, fila), "pc_descripcion", "HH CAJA");
        // The user clicks the box: its cell stays in edit mode while the row is left.
        DataGridView v = g;
        v.CurrentCell = v.Rows[Vista(g, fila)].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.Name.EndsWith(":hilo_escucha_requisiciones"));
        v.BeginEdit(false);
        ((IDataGridViewEditingCell)v.CurrentCell).EditingCellFormattedValue = false;
        v.NotifyCurrentCellDirty(true);
        g.UpdateData();
        // The user empties the mac address and leaves the row: the blank is refused.
        v.CurrentCell = v.Rows[Vista(g, fila)].Cells.Cast<DataGridViewCell>().First(x => x.OwningColumn.Name.EndsWith(":mac_address"));
        v.BeginEdit(true);
        v.EditingControl.Text = "";
        v.EndEdit();
        g.UpdateData();
        // The refused blank leaves the row's original mac address in place.
        Assert.Equal(mac, fila.Cells["mac_address"].Value);
        using (Dialogos d = new Dialogos(DialogResult.Yes, DialogResult.OK))
            Manejar("cmdGuardarCambios_Click");
        Assert.Equal(1L, Contar("select count(*) from pocketpc.clientes_moviles where mac_address = :a and pc_descripcion = 'HH CAJA' and not hilo_escucha_requisiciones::boolean", mac));
    }

    // Delete, pressed on the grid, asks once: No keeps the handheld, Yes removes it from the database and the grid.
    [Fact]
    public void DeleteHandheldAsksFirst()
    {
        string mac = DatosGalnelinCore.Unico();
        DatosGalnelinCore.Sql(c, "insert into pocketpc.clientes_moviles values (default, :a, 'HH TRES', :b, true)", mac, suc);
        Abrir();
        UltraGrid g = Grid("grdHandheld");
        foreach (bool si in new[] { false, true })
        {
            // Clearing the selection each pass makes the Delete key act on this handheld alone.
            g.Selected.Rows.Clear();
            Fila(g, "mac_address", mac).Selected = true;
            using (Dialogos d = new Dialogos(si ? DialogResult.Yes : DialogResult.No))
            {
                // OnKeyDown is protected, so reflection sends the Delete key as if it were pressed
                // on the grid.
                typeof(UltraGrid).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new KeyEventArgs(Keys.Delete) });
                // Exactly one message box, the confirmation, appears on each pass, for both No and
                // Yes.
                Assert.Single(d.Textos);
            }
            Assert.Equal(si ? 0L : 1L, Contar("select count(*) from pocketpc.clientes_moviles where mac_address = :a", mac));
            Assert.Equal(!si, Fila(g, "mac_address", mac) != null);
        }
    }

    // On the servers tab a new server is stored and an edited one updated, even with no handheld in the list;
    // a row that fails rolls back the whole save.
    [Fact]
    public void ServersAreSavedInOneTransaction()
    {
        // Emptying the handheld table checks that saving servers does not depend on any handheld
        // in the list.
        DatosGalnelinCore.Sql(c, "delete from pocketpc.clientes_moviles");
        DatosGalnelinCore.Sql(c, "insert into pocketpc.servidor (sucursal, direccionip, puertoimpresion, puertorequisiciones, impresora_predeterminada, tiempo_refrescado_milisegundo) values (:a, '10.0.0.1', 9100, 9200, 'TERMICA', 500)", suc);
        Abrir();
        Pestana("servidores");
        UltraGrid g = Grid("grdServidores");
        Escribir(g, Vista(g, Fila(g, "sucursal", suc)), "puertoimpresion", 9101);
        Escribir(g, -1, "sucursal", suc, "direccionip", "127.0.0.1", "puertoimpresion", 9300, "puertorequisiciones", 9400,
            "impresora_predeterminada", "LASER", "tiempo_refrescado_milisegundo", 1000);
        // This third row has only a branch and an IP, so saving it fails.
        Escribir(g, -1, "sucursal", suc, "direccionip", "127.0.0.2");
        using (Dialogos d = new Dialogos(DialogResult.Yes, DialogResult.OK))
        {
            Manejar("cmdGuardarCambios_Click");
            // After the failure the last message box starts with the failure text, and the 9100
            // check below shows the edit to 9101 was rolled back with it.
            Assert.StartsWith("¡No se pudieron guardar", d.Textos.Last());
        }
        Assert.Equal(1L, Contar("select count(*) from pocketpc.servidor where sucursal = :a and puertoimpresion = 9100", suc));

        using (Dialogos d = new Dialogos(DialogResult.Yes, DialogResult.Yes, DialogResult.OK))
        {
            // Delete(false) removes the incomplete row without a prompt, so the queued answers go
            // to the save's own message boxes.
            g.Rows.Last().Delete(false);
            Manejar("cmdGuardarCambios_Click");
        }
        Assert.Equal(1L, Contar("select count(*) from pocketpc.servidor where sucursal = :a and puertoimpresion = 9101", suc));
        Assert.Equal(1L, Contar("select count(*) from pocketpc.servidor where sucursal = :a and direccionip = '127.0.0.1' and impresora_predeterminada = 'LASER'", suc));
    }

    // A PIN is written as soon as its row is complete and shows the employee's name after the reload; the save
    // button hides on this tab; an incomplete row writes nothing.
    [Fact]
    public void PinIsWrittenWhenItsRowIsComplete()
    {
        string emp = DatosGalnelinCore.NuevoEmpleado(c), otro = DatosGalnelinCore.NuevoEmpleado(c);
        Abrir();
        Pestana("pins");
        // On the PINs tab the save button is hidden, since PINs are written row by row.
        Assert.False(Campo<Control>("cmdGuardarCambios").Visible);
        UltraGrid g = Grid("grdMantenimientoPins");
        Escribir(g, -1, "codigo_empleado", emp, "pin", "0123");
        // No save is clicked: committing a complete row is enough to store the PIN.
        Assert.Equal("0123", DatosGalnelinCore.Sql(c, "select pin from pocketpc.usuarios_handhelds where codigo_empleado = :a", emp));
        Assert.Equal("EMPLEADO " + emp, Fila(g, "codigo_empleado", emp).Cells["nombre_empleado"].Value);

        // Editing the stored row's PIN updates the same employee's record in place.
        Escribir(g, Vista(g, Fila(g, "codigo_empleado", emp)), "pin", "4321");
        Assert.Equal("4321", DatosGalnelinCore.Sql(c, "select pin from pocketpc.usuarios_handhelds where codigo_empleado = :a", emp));

        using (Dialogos d = new Dialogos(DialogResult.OK))
        {
            Escribir(g, -1, "codigo_empleado", otro);
            // A row with an employee but no PIN raises one message, answered OK, and writes
            // nothing.
            Assert.Equal(new[] { "Neles :(" }, d.Textos);
        }
        Assert.Equal(0L, Contar("select count(*) from pocketpc.usuarios_handhelds where codigo_empleado = :a", otro));
    }
}

// Answers the message boxes that appear, in order (OK once the answers run out), and keeps their texts.
sealed class Dialogos : IDisposable
{
    /// <summary>
    /// Answers are used first in, first out; once the queue is empty every further box gets OK.
    /// </summary>
    readonly Queue<DialogResult> respuestas;
    /// <summary>
    /// Being a Windows Forms timer, it ticks on the UI thread, only while messages are pumped, as
    /// during a modal message box or DoEvents.
    /// </summary>
    readonly Timer reloj = new Timer { Interval = 50 };
    public readonly List<string> Textos = new List<string>();

    public Dialogos(params DialogResult[] respuestas)
    {
        this.respuestas = new Queue<DialogResult>(respuestas);
        reloj.Tick += Responder;
        reloj.Start();
    }

    void Responder(object sender, EventArgs e)
    {
        // Copying to an array first keeps the loop valid while closing boxes changes
        // Application.OpenForms.
        foreach (Form caja in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToArray())
        {
            // The box's text is read from its private msgbox_text field before the box is closed.
            Textos.Add((string)caja.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caja));
            // Setting DialogResult closes the modal box with that answer.
            caja.DialogResult = respuestas.Count > 0 ? respuestas.Dequeue() : DialogResult.OK;
        }
    }

    /// <summary>
    /// Disposing the timer stops the answering, so boxes shown after the using block are not
    /// touched.
    /// </summary>
    public void Dispose() => reloj.Dispose();
}
