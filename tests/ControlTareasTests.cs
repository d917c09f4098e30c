/*
 * Integration tests that drive the ControlTareas screens against a live PostgreSQL database. Each
 * test opens a connection with CT.Conexion, seeds its own rows through CT helpers under unique
 * codes, builds a form and runs its non-public event handlers by reflection through CT.H, reading
 * controls through CT.F. A handler that opens a modal window blocks until that window closes. So a
 * Ventanas created in the same using statement polls on a Windows Forms timer, records message
 * texts, answers questions and file dialogs, and passes any other form to AlAbrir. Afterwards the
 * tests check grid rows and labels and most query the tables directly with CT.Escalar.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ControlTareas;
using ControlTareas.Clases;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using Xunit;

// 002 ControlTareas: each job through its screen's own code against the database, the screen created and its handlers
// driven under Xvfb; the windows that the code opens meanwhile are answered by Ventanas.
public class ControlTareasTests
{
    // ---- the jobs of frmInicio (the start) -------------------------------------------------------------------------

    [Fact]
    public void ElUsuarioEligeQuienEsYElInicioMuestraSusTareas()
    {
        // The Ventanas must exist before any handler runs, because its timer is what closes the
        // windows the handlers open; disposing it at the end stops the timer.
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            // A fresh level 2 user per test, so earlier runs' rows never show up in this user's
            // lists.
            string u = CT.Usuario(c, 2);
            // The task is created and assigned by the same user, so it belongs in that user's own
            // start grid.
            int t = CT.Tarea(c, CT.Proyecto(c, u), u, u);
            // The login window is expected to hold exactly one ComboBox (Single throws otherwise).
            // Its entries start with the user code followed by a space, and setting DialogResult
            // on the modal form ends its ShowDialog.
            v.AlAbrir = f =>
            {
                var lista = f.Controls.OfType<ComboBox>().Single();
                lista.SelectedIndex = lista.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(u + " "));
                f.DialogResult = DialogResult.OK;
            };
            // Ingresar is a non-public static method of Program, so it is reached by reflection.
            // Invoke passes the connection as its only argument and returns its result as object.
            var ingresar = typeof(frmInicio).Assembly.GetType("ControlTareas.Program").GetMethod("Ingresar", BindingFlags.NonPublic | BindingFlags.Static);
            var programador = (Programador)ingresar.Invoke(null, new object[] { c });
            // The returned Programador must carry the code picked in the combo, which proves the
            // selection reached it.
            Assert.Equal(u, programador.sCodigo);
            using (var inicio = new frmInicio(c, programador, null))
            {
                // The grid is already filled by the constructor; no handler is run before reading
                // its rows.
                Assert.Contains(CT.F<UltraGrid>(inicio, "ugridTareas").Rows, r => (int)r.Cells["tareaid"].Value == t);
            }
        }
    }

    [Fact]
    public void ElRelojDeLaTareaRegistraElTiempoTrabajadoLasPausasYElFin()
    {
        // Walks one task through start, pause, resume and finish on the same frmInicio, checking
        // the tables after each step.
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2);
            int t = CT.Tarea(c, CT.Proyecto(c, u), u, u);
            using (var inicio = new frmInicio(c, new Programador(u, c), null))
            {
                // CT.Fila demands exactly one row with this tareaid; it is made the active row
                // before the start button's handler runs.
                CT.Fila(CT.F<UltraGrid>(inicio, "ugridTareas"), "tareaid", t).Activate();
                CT.H(inicio, "btnIniciar_Click");
                // Escalar returns a boxed value, so 3 is compared as object and only matches an
                // int column value; the count queries below compare with 1L because count(*) comes
                // back as a long.
                Assert.Equal(3, CT.Escalar(c, "SELECT estado FROM control_tareas.tareas WHERE tareaid = :t AND activa", "t", t));
                // Half an hour later:
                CT.Ejecutar(c, "UPDATE control_tareas.tareas SET horainiciotrabajo = horainiciotrabajo - interval '30 minutes' WHERE tareaid = :t", "t", t);
                CT.H(inicio, "btnInicio_Click");
                // Only hours and minutes are fixed; the seconds depend on how long the test took
                // to get here.
                Assert.StartsWith("00:30:", CT.F<Control>(inicio, "lbCronometro").Text);
                CT.H(inicio, "btnPausar_Click");
                // Pausing must leave estado 2 with activa false.
                Assert.Equal(2, CT.Escalar(c, "SELECT estado FROM control_tareas.tareas WHERE tareaid = :t AND NOT activa", "t", t));
                // The worked interval is the log row without espera and with motivoid 1; the pause
                // opens a separate espera row with no horafin (checked below).
                var trabajado = (TimeSpan)CT.Escalar(c, "SELECT intervalo FROM control_tareas.logs WHERE tareaid = :t AND NOT espera AND motivoid = 1", "t", t);
                // The range 30 to 31 absorbs the seconds elapsed between the UPDATE above and the
                // pause.
                Assert.InRange(trabajado.TotalMinutes, 30, 31);
                Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.logs WHERE tareaid = :t AND espera AND horafin IS NULL", "t", t));

                // The row is looked up and activated again before resuming, instead of reusing the
                // earlier row object.
                CT.Fila(CT.F<UltraGrid>(inicio, "ugridTareas"), "tareaid", t).Activate();
                CT.H(inicio, "btnIniciar_Click");
                // Resuming must close the waiting log, so no log of the task is left without
                // horafin.
                Assert.Equal(0L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.logs WHERE tareaid = :t AND horafin IS NULL", "t", t));
                CT.H(inicio, "btnFinalizar_Click");
                // Finishing sets estado 4 and clears both abiertocerrado and activa; the task then
                // leaves the grid.
                Assert.Equal(4, CT.Escalar(c, "SELECT estado FROM control_tareas.tareas WHERE tareaid = :t AND NOT abiertocerrado AND NOT activa", "t", t));
                Assert.Empty(CT.F<UltraGrid>(inicio, "ugridTareas").Rows);
            }
            // No message box appeared during the whole cycle.
            Assert.Empty(v.Mensajes);
        }
    }

    [Fact]
    public void LasNotasSeGuardanYUnaMencionAbreSuTareaYQuedaVista()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            // Two users: otro owns the project and task, u is the one assigned and mentioned.
            string u = CT.Usuario(c, 2), otro = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, otro), t = CT.Tarea(c, p, otro, u);
            // Creates a mention of u on task t through the database function, before the form
            // loads its mentions grid.
            CT.Ejecutar(c, "SELECT control_tareas.f_nuevamencion(:u, NULL, :p, :t, 2, :o)", "u", u, "p", p, "t", t, "o", otro);
            using (var inicio = new frmInicio(c, new Programador(u, c), null))
            {
                CT.F<Control>(inicio, "txtAnotaciones").Text = "revisar " + t;
                CT.H(inicio, "btnGuardarNotas_Click");
                // A fresh Programador reads the notes back from the database, so the check does
                // not rely on the form's in-memory copy.
                Assert.Equal("revisar " + t, new Programador(u, c).anotaciones);

                var menciones = CT.F<UltraGrid>(inicio, "ugridMenciones");
                Form abierta = null;
                // The detail form opened by the double click is kept for the type check and closed
                // at once, so the modal call returns.
                v.AlAbrir = f => { abierta = f; f.Close(); };
                // The event args wrap the titulo cell of the mention's row, as the grid would pass
                // them on a double click.
                CT.H(inicio, "ugridMenciones_DoubleClickCell", new DoubleClickCellEventArgs(CT.Fila(menciones, "tareaid", t).Cells["titulo"]));
                Assert.IsType<frmTareaDetalles>(abierta);
                // Opening the mention marks it visto, and the grid then drops it.
                Assert.Equal(true, CT.Escalar(c, "SELECT visto FROM control_tareas.menciones WHERE tareaid = :t", "t", t));
                Assert.Empty(menciones.Rows);
            }
        }
    }

    // ---- the screens that the first commit has -----------------------------------------------------------------------

    [Fact]
    public void LaListaDeProyectosBuscaOcultaLosTerminadosMuestraLosDeLaSemanaYSeExporta()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            // A random word in all three titles lets the search match exactly these projects and
            // no others in the table.
            string admin = CT.Usuario(c, 1), palabra = "busca" + CT.Unico();
            int abierto = CT.Proyecto(c, admin, "Proyecto " + palabra), viejo = CT.Proyecto(c, admin, "Viejo " + palabra),
                cerrado = CT.Proyecto(c, admin, "Cerrado " + palabra);
            // viejo is both finished (proyectovida 3) and 30 days old; cerrado is finished but
            // created now.
            CT.Ejecutar(c, "UPDATE control_tareas.proyectos SET proyectovida = 3, fechacreado = fechacreado - interval '30 days' WHERE proyectoid = :p", "p", viejo);
            // The difference between viejo and cerrado is only the creation date, which decides
            // what shows once chkOcultos is unticked.
            CT.Ejecutar(c, "UPDATE control_tareas.proyectos SET proyectovida = 3 WHERE proyectoid = :p", "p", cerrado);
            using (var f = new frmProyectos(new Programador(admin, c), c))
            {
                var grid = CT.F<UltraGrid>(f, "uGridProyectos");
                // With the form just opened, both projects with proyectovida 3 are hidden and the
                // open one is visible.
                Assert.True(CT.Fila(grid, "proyectoid", viejo).Hidden);
                Assert.True(CT.Fila(grid, "proyectoid", cerrado).Hidden);
                Assert.False(CT.Fila(grid, "proyectoid", abierto).Hidden);

                // The search text is upper case while the titles are mixed case, so matching must
                // ignore case. The search also reaches hidden rows: all three are left unfiltered.
                CT.F<Control>(f, "utxtBusqueda").Text = palabra.ToUpper();
                // Both sides are sorted because the grid's row order is not what is being checked.
                Assert.Equal(new[] { abierto, viejo, cerrado }.OrderBy(x => x), grid.Rows.Where(r => !r.IsFilteredOut).Select(r => (int)r.Cells["proyectoid"].Value).OrderBy(x => x));

                // Unticked, the projects created this week show too, finished or not.
                CT.F<CheckBox>(f, "chkOcultos").Checked = false;
                Assert.False(CT.Fila(grid, "proyectoid", cerrado).Hidden);
                // viejo stays hidden because it was created 30 days ago, outside this week.
                Assert.True(CT.Fila(grid, "proyectoid", viejo).Hidden);

                // The save dialog that the export opens gets this path through Ventanas.
                v.Archivo = Path.Combine(Path.GetTempPath(), CT.Unico() + ".xls");
                CT.H(f, "btnExportar_Click");
                using (var libro = new HSSFWorkbook(File.OpenRead(v.Archivo)))
                {
                    var hoja = libro.GetSheetAt(0);
                    // The sheet's first row is skipped; every cell of the remaining rows is turned
                    // to text.
                    var textos = Enumerable.Range(1, hoja.LastRowNum).SelectMany(i => hoja.GetRow(i).Cells).Select(x => x.ToString()).ToList();
                    Assert.Contains("Proyecto " + palabra, textos);
                    Assert.Contains("Cerrado " + palabra, textos);
                    // Hidden rows are not exported: viejo is hidden, cerrado is visible by now.
                    Assert.DoesNotContain("Viejo " + palabra, textos);
                }

                // After a new project the list is filled again: the finished ones hide again and take no task.
                CT.H(f, "btnCrearTarea_Click");
                Assert.True(CT.Fila(grid, "proyectoid", cerrado).Hidden);
                // The agregar cell of the finished project is disabled after the refill.
                Assert.Equal(Activation.Disabled, CT.Fila(grid, "proyectoid", cerrado).Cells["agregar"].Activation);
            }
        }
    }

    [Fact]
    public void UnProyectoSeCreaConSuResponsableYSusTags()
    {
        // Respuesta No answers the yes/no question asked after creating, so no task form follows.
        using (var c = CT.Conexion()) using (var v = new Ventanas { Respuesta = DialogResult.No })
        {
            string admin = CT.Usuario(c, 1), responsable = CT.Usuario(c, 2), titulo = "Nuevo " + CT.Unico();
            using (var f = new frmCrearProyecto(c, new Programador(admin, c)))
            {
                CT.F<Control>(f, "utxtTitulo").Text = titulo;
                CT.F<Control>(f, "utxtDescripcion").Text = "Lo que hace";
                // The responsible combo takes the employee code as its value.
                CT.F<UltraCombo>(f, "cbResponsables").Value = responsable;
                CT.F<Control>(f, "cbTags").Text = "tag" + titulo;
                // Enter in the tags box is what adds the typed tag; without it the text would only
                // sit in the box.
                CT.H(f, "cbTags_KeyDown", new KeyEventArgs(Keys.Enter));
                CT.H(f, "btnCrearProyecto_Click_1");
            }
            // Both messages are recorded in the order they appeared: the confirmation, then the
            // question answered No.
            Assert.Equal(new[] { "Proyecto creado con exito", "Desea agregar tareas al nuevo proyecto?" }, v.Mensajes);
            int p = (int)CT.Escalar(c, "SELECT proyectoid FROM control_tareas.proyectos WHERE titulo = :t AND codigoresponsable = :r AND codigo_creo_proyecto = :a",
                "t", titulo, "r", responsable, "a", admin);
            // string_agg over the project's tags equals the single tag only when exactly one tag
            // row was stored.
            Assert.Equal("tag" + titulo, CT.Escalar(c, "SELECT string_agg(descripcion, ',') FROM control_tareas.tags WHERE proyectoid = :p", "p", p));
        }
    }

    [Fact]
    public void LasTareasSinAsignarSeFiltranYSeAsignanAUnUsuarioYSemana()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2), titulo = "Proyecto " + CT.Unico();
            // Both tasks are unassigned (null asignado), and otra lies in another project, so the
            // project filter has something to hide.
            int p = CT.Proyecto(c, admin, titulo), t = CT.Tarea(c, p, admin, null), otra = CT.Tarea(c, CT.Proyecto(c, admin), admin, null);
            using (var f = new frmadministrador(c, new Programador(admin, c)))
            {
                var grid = CT.F<UltraGrid>(f, "ugridTareas");
                // Setting the filter combo's value filters the grid with no button press.
                CT.F<UltraCombo>(f, "cbFiltroProyectos").Value = p;
                Assert.False(CT.Fila(grid, "tareaid", t).IsFilteredOut);
                Assert.True(CT.Fila(grid, "tareaid", otra).IsFilteredOut);

                // Ticking agregar picks the task; the user combo then decides who receives it.
                CT.Fila(grid, "tareaid", t).Cells["agregar"].Value = true;
                CT.F<UltraCombo>(f, "cbAsignada").Value = u;
                CT.H(f, "btnAsignar_Click");
                // The assigned task leaves the unassigned list.
                Assert.DoesNotContain(grid.Rows, r => (int)r.Cells["tareaid"].Value == t);
            }
            Assert.Equal(new[] { "Accion exitosa" }, v.Mensajes);
            // One joined row proves every field at once: assignee and assigner, essubtarea, estado
            // 3, fechameta at control_tareas.sabado(current_date), and a historial_semanal row
            // whose historialid equals that fechameta.
            Assert.Equal(1L, CT.Escalar(c, @"SELECT count(*) FROM control_tareas.tareas t JOIN control_tareas.historial_semanal h ON h.tareaid = t.tareaid
                WHERE t.tareaid = :t AND t.codigoempleado_asignado = :u AND t.codigoempleado_asigno = :a AND t.essubtarea AND t.estado = 3
                  AND t.fechameta = control_tareas.sabado(current_date) AND h.historialid = t.fechameta", "t", t, "u", u, "a", admin));
            // Assigning also creates a tipomencion 2 mention for the new assignee.
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.menciones WHERE tareaid = :t AND codigoempleado = :u AND tipomencion = 2", "t", t, "u", u));
        }
    }

    [Fact]
    public void UnaTareaSinAsignarSeEditaEnLaListaOSeDescarta()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1);
            int p = CT.Proyecto(c, admin), t = CT.Tarea(c, p, admin, null), descartada = CT.Tarea(c, p, admin, null);
            using (var f = new frmadministrador(c, new Programador(admin, c)))
            {
                var grid = CT.F<UltraGrid>(f, "ugridTareas");
                // Editing the cell writes straight to the table: the text 05:45 is stored as an
                // interval of 5 hours 45 minutes.
                CT.Fila(grid, "tareaid", t).Cells["tiempoestimado"].Value = "05:45";
                Assert.Equal(new TimeSpan(5, 45, 0), CT.Escalar(c, "SELECT tiempoestimado FROM control_tareas.tareas WHERE tareaid = :t", "t", t));

                // The remove cell's button discards the task; the row leaves the grid and
                // descartada becomes true.
                CT.H(f, "ugridTareas_ClickCellButton", new CellEventArgs(CT.Fila(grid, "tareaid", descartada).Cells["remove"]));
                Assert.DoesNotContain(grid.Rows, r => (int)r.Cells["tareaid"].Value == descartada);
            }
            Assert.Equal(true, CT.Escalar(c, "SELECT descartada FROM control_tareas.tareas WHERE tareaid = :t", "t", descartada));
        }
    }

    [Fact]
    public void ElDetalleDeUnaTareaSeGuardaYRecibeComentariosConMencionesEImagenes()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            // The task is assigned to the admin who opens it.
            int p = CT.Proyecto(c, admin), t = CT.Tarea(c, p, admin, admin);
            // A real JPEG file, which the comment below attaches.
            string imagen = CT.Imagen();
            // The form takes the task id and a Proyectos built on the same connection.
            using (var f = new frmTareaDetalles(c, new Programador(admin, c), new Proyectos(c), t))
            {
                CT.F<Control>(f, "txtTitulo").Text = "Titulo cambiado";
                CT.F<UltraCombo>(f, "cbGrupos").Value = "Soporte";
                CT.F<Control>(f, "tmHoras").Text = "03:15";
                CT.F<Control>(f, "cbTags").Text = "tag" + t;
                CT.H(f, "cbTags_KeyDown", new KeyEventArgs(Keys.Enter));
                // Title, group, estimated time and the tag entered with Enter are saved together
                // by the edit button.
                CT.H(f, "btnEditar_Click");
                Assert.Equal(new[] { "Cambios guardados" }, v.Mensajes);
                Assert.Equal(1L, CT.Escalar(c, @"SELECT count(*) FROM control_tareas.tareas t JOIN control_tareas.tags g ON g.tareaid = t.tareaid
                    WHERE t.tareaid = :t AND t.titulo = 'Titulo cambiado' AND t.grupo = 'Soporte' AND t.tiempoestimado = '03:15' AND g.descripcion = 'tag' || t.tareaid",
                    "t", t));
                // A click raises ClickCellButton only on a button cell.
                var quitar = CT.Fila(CT.F<UltraGrid>(f, "ugridTags"), "tags", "tag" + t).Cells["quiet"];
                // Handlers are called directly here, so this assertion guards that a real user
                // could raise the event on this cell.
                Assert.Equal(Infragistics.Win.UltraWinGrid.ColumnStyle.Button, quitar.Column.Style);
                CT.H(f, "ugridTags_ClickCellButton", new CellEventArgs(quitar));
                // Removing the tag deletes its row from the tags table.
                Assert.Equal(0L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.tags WHERE tareaid = :t", "t", t));

                CT.F<Control>(f, "txtComentario").Text = "Mira esto";
                // Ticking mencionado in u's row is what makes the comment mention u.
                CT.Fila(CT.F<UltraGrid>(f, "ugridMenciones"), "codigo", u).Cells["mencionado"].Value = true;
                // The attach button's file dialog receives the image path through Ventanas.
                v.Archivo = imagen;
                CT.H(f, "btnAdjuntar_Click");
                CT.H(f, "btnComentar_Click_1");
                // Its images open at once.
                Assert.Contains(CT.F<UltraGrid>(f, "uGridComentarios").Rows, r => r.Cells["comentario"].Text == "Mira esto" && r.Cells["imagenes"].Activation != Activation.Disabled);
            }
            // Still only the earlier message: attaching and commenting show none.
            Assert.Equal(new[] { "Cambios guardados" }, v.Mensajes);
            int comentario = (int)CT.Escalar(c, "SELECT comentarioid FROM control_tareas.comentarios WHERE tareaid = :t AND comentario = 'Mira esto'", "t", t);
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.menciones WHERE comentarioid = :c AND codigoempleado = :u AND tipomencion = 1", "c", comentario, "u", u));
            // tipoadjunto 3 with the comment id as adjuntoid ties the image to the comment; url is
            // where the file was copied.
            string copia = (string)CT.Escalar(c, "SELECT url FROM control_tareas.imagenes WHERE adjuntoid = :c AND tipoadjunto = 3 AND nombre = :n",
                "c", comentario, "n", Path.GetFileName(imagen));
            // The stored url is a copy under /tmp/, not the original path, and the file must exist
            // there.
            Assert.StartsWith("/tmp/", copia);
            Assert.True(File.Exists(copia));
        }
    }

    [Fact]
    public void ElRelojDelDetalleSumaLaSesionEnCursoALoRegistradoYCuentaMinutosDeSesentaSegundos()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2);
            int t = CT.Tarea(c, CT.Proyecto(c, u), u, u);
            // 90 minutes already logged on the task.
            CT.Trabajar(c, t, u, 90);
            // An active session started 13 hours ago; with the 90 logged minutes the clock should
            // show 13:00 + 01:30 = 14:30.
            CT.Ejecutar(c, "UPDATE control_tareas.tareas SET activa = true, horainiciotrabajo = now() - interval '13 hours' WHERE tareaid = :t", "t", t);
            // A culture whose decimal separator is a comma reads the hour and a half the same.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            using (var f = new frmTareaDetalles(c, new Programador(u, c), new Proyectos(c), t))
            {
                // The form's own timer is stopped, so only the 60 manual ticks below move the
                // clock.
                CT.F<System.Windows.Forms.Timer>(f, "timer1").Stop();
                var reloj = CT.F<Control>(f, "label4");
                string[] partes = reloj.Text.Split(':');
                // Only hours and minutes are checked; the seconds are kept for the comparison
                // after the ticks.
                Assert.Equal(new[] { "14", "30" }, partes.Take(2));
                // Each tick adds one second: 60 ticks take 14:30:ss to 14:31:ss with the same
                // seconds, shown as two digits.
                for (int i = 0; i < 60; i++)
                {
                    CT.H(f, "timer1_Tick");
                }
                Assert.Equal("14:31:" + int.Parse(partes[2]).ToString("00"), reloj.Text);
            }
            // Back to the culture Conexion sets, so later tests on this thread start from es-HN.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-HN");
        }
    }

    [Fact]
    public void ElVisorMuestraLasImagenesDeUnComentario()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2), titulo = "Proyecto " + CT.Unico();
            int t = CT.Tarea(c, CT.Proyecto(c, u, titulo), u, u);
            // The function returns the new comment's id, which the images below are attached to.
            int comentario = (int)CT.Escalar(c, "SELECT control_tareas.ft_publicar_comentario(:u, 'con fotos', true, :t, NULL)", "u", u, "t", t);
            string primera = CT.Imagen(), segunda = CT.Imagen(), tercera = CT.Imagen();
            foreach (string imagen in new[] { primera, segunda, tercera })
            {
                // Three images attached to the comment with tipoadjunto 3, in this order.
                CT.Ejecutar(c, "SELECT control_tareas.ft_guardar_imagen(:url, :c, 3, :n, :u)", "url", imagen, "c", comentario, "n", Path.GetFileName(imagen), "u", u);
            }
            var vistos = new List<string>();
            // The viewer is modal, so everything it shows is read inside AlAbrir before closing
            // it; vistos keeps the order things were seen in.
            v.AlAbrir = visor =>
            {
                vistos.Add(CT.F<Control>(visor, "lbProyecto").Text);
                var cinta = CT.F<Infragistics.Win.Misc.UltraTilePanel>(visor, "uPanelCintaImagenes").Tiles.Select(x => (ControlTareas.Controles_controlTareas.cImagenesCinta)x.Control).ToList();
                // The thumbnail strip must list the three urls in the order they were attached.
                vistos.AddRange(cinta.Select(x => x.url));
                // The arrows go on from the thumbnail clicked.
                CT.H(visor, "ClicEnImagen", EventArgs.Empty, cinta[2]);
                vistos.Add(CT.F<Control>(visor, "lbNombreImagen").Text);
                vistos.Add((CT.F<Infragistics.Win.UltraWinEditors.UltraPictureBox>(visor, "ultraPictureBox1").Image != null).ToString());
                // The left arrow moves from the third image to the second.
                CT.H(visor, "lbLeft_Click");
                vistos.Add(CT.F<Control>(visor, "lbNombreImagen").Text);
                visor.Close();
            };
            using (var f = new frmTareaDetalles(c, new Programador(u, c), new Proyectos(c), t))
            {
                var celda = CT.Fila(CT.F<UltraGrid>(f, "uGridComentarios"), "comentarioid", comentario).Cells["imagenes"];
                // A click raises ClickCellButton only on a button cell that is not disabled.
                Assert.Equal(Infragistics.Win.UltraWinGrid.ColumnStyle.Button, celda.Column.Style);
                // A disabled cell could not be clicked, so the comment with images must enable its
                // button.
                Assert.NotEqual(Activation.Disabled, celda.Activation);
                CT.H(f, "uGridComentarios_ClickCellButton", new CellEventArgs(celda));
            }
            // Expected order: project label, three urls, the third image's name, a loaded picture,
            // then the second image's name after the left arrow.
            Assert.Equal(new[] { "Proyecto: " + titulo, primera, segunda, tercera, Path.GetFileName(tercera), "True", Path.GetFileName(segunda) }, vistos);
        }
    }

    [Fact]
    public void LaRevisionSemanalDaHistorialEstadisticasYReasignaLoNoTerminado()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            // planeada and otra are planned for this week; extra is only worked on, never planned.
            int p = CT.Proyecto(c, admin), planeada = CT.Tarea(c, p, admin, u), otra = CT.Tarea(c, p, admin, u), extra = CT.Tarea(c, p, admin, u);
            CT.Planear(c, planeada, "control_tareas.sabado(current_date)");
            CT.Planear(c, otra, "control_tareas.sabado(current_date)");
            // An hour logged on an unplanned task makes it an extra one.
            CT.Trabajar(c, extra, u, 60);
            using (var f = new frmAdministracionSemanal(c, new Programador(admin, c)))
            {
                CT.F<UltraCombo>(f, "cbUsuarios").Value = u;
                CT.H(f, "btnHistorial_Click");
                // Only the two planned tasks appear in the history, in creation order.
                Assert.Equal(new[] { planeada, otra }, CT.F<UltraGrid>(f, "ugridTareas").Rows.Select(r => (int)r.Cells["h_tareaid"].Value));
                // Labels: two in total, none finished, two unfinished, and one extra task (the
                // unplanned one worked on).
                Assert.Equal(new[] { "2", "0", "2", "1" }, new[] { "lbVTotal", "lbVTerminados", "lbVSinTerminar", "lbVTareasExtras" }.Select(l => CT.F<Control>(f, l).Text));
                var trabajadas = CT.F<UltraGrid>(f, "uGridTrabajadas");
                // The worked time is shown as text in hh:mm:ss form.
                Assert.Equal("01:00:00", CT.Fila(trabajadas, "a_tareaid", extra).Cells["a_trabajado"].Value);
                CT.F<CheckBox>(f, "chkPlanificadas").Checked = true;
                // Ticking chkPlanificadas hides the extra task's row.
                Assert.True(CT.Fila(trabajadas, "a_tareaid", extra).Hidden);

                // The buttons as the user reaches them.
                f.Show();
                CT.F<Button>(f, "btnTareasExtras").PerformClick();
                var pendientes = CT.F<UltraGrid>(f, "ugridTareasPendientes");
                // The form that reasignar opens is accepted through its own handler; its
                // btnAceptar_Click also closes it, ending the modal call.
                v.AlAbrir = s => CT.H(s, "btnAceptar_Click");
                CT.H(f, "ugridTareasPendientes_ClickCellButton", new CellEventArgs(CT.Fila(pendientes, "tareaid", planeada).Cells["reasignar"]));
                // The reassigned task leaves the pending list; only otra remains.
                Assert.Equal(new[] { otra }, pendientes.Rows.Select(r => (int)r.Cells["tareaid"].Value));
                // The ticked ones move together.
                pendientes.Rows[0].Cells["agregar"].Value = true;
                // The ticked rows move to the next week together and the list empties.
                CT.F<Button>(f, "btnSiguineteSemana").PerformClick();
                Assert.Empty(pendientes.Rows);
            }
            Assert.Empty(v.Mensajes);
            // Both tasks end with fechameta one week after this Saturday and a matching
            // historial_semanal row.
            Assert.Equal(2L, CT.Escalar(c, @"SELECT count(*) FROM control_tareas.tareas t JOIN control_tareas.historial_semanal h ON h.tareaid = t.tareaid
                WHERE t.tareaid IN (:t, :o) AND t.fechameta = control_tareas.sabado(current_date) + 7 AND h.historialid = t.fechameta", "t", planeada, "o", otra));
        }
    }

    [Fact]
    public void ElReporteSemanalSeVeEnElVisor()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            int t = CT.Tarea(c, CT.Proyecto(c, admin), admin, u);
            CT.Planear(c, t, "control_tareas.sabado(current_date)");
            CT.Trabajar(c, t, u, 90);
            using (var f = new frmAdministracionSemanal(c, new Programador(admin, c)))
            {
                CT.F<UltraCombo>(f, "cbUsuarios").Value = u;
                // The app setting names a folder under temp/printer; the number of files there is
                // taken before printing.
                string impresora = Path.Combine(Path.GetTempPath(), "printer", ConfigurationManager.AppSettings["laser_printer1"]);
                int impresas = Directory.Exists(impresora) ? Directory.GetFiles(impresora).Length : 0;
                string texto = CT.Reporte(() => CT.H(f, "btnReporte_Click"), imprimir: true);
                // Printing from the viewer's toolbar must add at least one PNG to that folder.
                Assert.True(Directory.GetFiles(impresora, "*.png").Length > impresas);
                string titulo = (string)CT.Escalar(c, "SELECT titulo FROM control_tareas.tareas WHERE tareaid = :t", "t", t);
                Assert.Contains(titulo, texto);
                Assert.Contains("Planificadas", texto);
                // The 90 logged minutes appear as 01:30:00 in the report.
                Assert.Contains("01:30:00", texto);
            }
        }
    }

    [Fact]
    public void LasTareasProformaSeAgreganBorranGuardanYGeneranTareasUnaVez()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, u);
            using (var f = new frmTareasProforma(c, new Programador(u, c)))
            {
                // Two lines of 1 hour 30 minutes each are added, so the total reads 03:00:00.
                var grid = CT.F<UltraGrid>(f, "grDetalle");
                foreach (string descripcion in new[] { "Primera " + p, "Segunda " + p })
                {
                    CT.F<Control>(f, "txtDescripcion").Text = descripcion;
                    CT.F<NumericUpDown>(f, "nHoras").Value = 1;
                    CT.F<NumericUpDown>(f, "nMinuto").Value = 30;
                    CT.H(f, "ultraButton1_Click");
                    // Another employee's group of the same number counts in neither total.
                    CT.Ejecutar(c, "INSERT INTO control_tareas.tareas_proforma (codigoempleado_creo, tiempoestimado, descripcion, grupo_id, orden) SELECT 'OTRO', '05:00', 'Ajena', max(grupo_id), 1 FROM control_tareas.tareas_proforma WHERE codigoempleado_creo = :u", "u", u);
                }
                Assert.Equal("03:00:00", CT.F<Control>(f, "lblTiempoTotal").Text);
                // Deleting the second line leaves a single row.
                CT.H(f, "grDetalle_ClickCellButton", new CellEventArgs(CT.Fila(grid, "descripcion", "Segunda " + p).Cells["eliminar"]));
                Assert.Single(grid.Rows);
                grid.Rows[0].Cells["descripcion"].Value = "Editada " + p;
                // Saving stores the edited description.
                CT.H(f, "cmdGuardarDatos_Click");

                CT.F<UltraCombo>(f, "cbProyectos").Value = p;
                CT.H(f, "cmdGenerarTareas_Click");
                // The second click must not create another task: exactly one task in the project
                // is checked at the end.
                CT.H(f, "cmdGenerarTareas_Click");
                // The row is marked tarea_generada after generating.
                Assert.Equal(true, grid.Rows[0].Cells["tarea_generada"].Value);
            }
            // Reopened with a second group, the form shows the first tab's tasks.
            CT.Ejecutar(c, "INSERT INTO control_tareas.tareas_proforma (codigoempleado_creo, tiempoestimado, descripcion, grupo_id, orden) SELECT :u, '01:00', 'Otra', max(grupo_id) + 1, 1 FROM control_tareas.tareas_proforma", "u", u);
            using (var f = new frmTareasProforma(c, new Programador(u, c)))
            {
                // Reopened, the form shows only the first group's single edited line, not the
                // newer group's.
                Assert.Equal("Editada " + p, CT.F<UltraGrid>(f, "grDetalle").Rows.Single().Cells["descripcion"].Value);
            }
            // The generated task takes the line's text as its title and 01:30 as its estimated
            // time.
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.tareas WHERE proyectoid = :p AND titulo = :d AND tiempoestimado = '01:30'", "p", p, "d", "Editada " + p));
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.tareas WHERE proyectoid = :p", "p", p));
        }
    }

    // ---- the screens that the code opens and the first commit lacks --------------------------------------------------

    [Fact]
    public void UnaTareaSeCreaEnUnProyectoConTagsGrupoYAsignado()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, admin);
            using (var f = new frmCrearTarea(c, new Programador(admin, c)))
            {
                // cbProyectos is public on this form, so it is set directly instead of through
                // CT.F.
                f.cbProyectos.Value = p;
                CT.F<Control>(f, "txtTitulo").Text = "Hacer algo";
                CT.F<Control>(f, "tmHoras").Text = "02:30";
                CT.F<UltraCombo>(f, "cbUsuarios").Value = u;
                CT.F<UltraCombo>(f, "cbGrupos").Value = "Desarrollo";
                CT.F<Control>(f, "cbTags").Text = "tag" + p;
                CT.H(f, "cbTags_KeyDown", new KeyEventArgs(Keys.Enter));
                CT.H(f, "btnGuardar_Click");
            }
            // The query casts and returns the single task matching every field entered on the
            // form, its tag included.
            int t = (int)CT.Escalar(c, @"SELECT t.tareaid FROM control_tareas.tareas t JOIN control_tareas.tags g ON g.tareaid = t.tareaid
                WHERE t.proyectoid = :p AND t.titulo = 'Hacer algo' AND t.tiempoestimado = '02:30' AND t.grupo = 'Desarrollo' AND t.estado = 5
                  AND t.codigoempleado_asignado = :u AND t.codigoempleado_creo = :a AND g.descripcion = 'tag' || t.proyectoid", "p", p, "u", u, "a", admin);
            // The confirmation message carries the new task's number.
            Assert.Equal(new[] { "Tarea #" + t + " creada" }, v.Mensajes);
            // Creating a task sets the project's proyectovida to 2.
            Assert.Equal(2, CT.Escalar(c, "SELECT proyectovida FROM control_tareas.proyectos WHERE proyectoid = :p", "p", p));
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.menciones WHERE tareaid = :t AND codigoempleado = :u AND tipomencion = 2", "t", t, "u", u));
            // The new task also gets one row in the weekly history.
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.historial_semanal WHERE tareaid = :t", "t", t));
        }
    }

    [Fact]
    public void UnaTareaSinTiempoEstimadoNoSeCrea()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1);
            int p = CT.Proyecto(c, admin);
            using (var f = new frmCrearTarea(c, new Programador(admin, c)))
            {
                f.cbProyectos.Value = p;
                CT.F<Control>(f, "txtTitulo").Text = "Sin tiempo";
                CT.F<UltraCombo>(f, "cbGrupos").Value = "Desarrollo";
                CT.H(f, "btnGuardar_Click");
                // Without an estimated time the save stops with an error on tmHoras, and no task
                // is written.
                Assert.NotEqual("", CT.F<ErrorProvider>(f, "errorProvider1").GetError(CT.F<Control>(f, "tmHoras")));
            }
            Assert.Equal(0L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.tareas WHERE proyectoid = :p", "p", p));
        }
    }

    [Fact]
    public void LaListaDeTareasCambiaEstadoPrioridadYCierreOrdenaYReasigna()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2), otro = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, u), primera = CT.Tarea(c, p, u, u), segunda = CT.Tarea(c, p, u, u);
            using (var f = new frmTareas(c, new Programador(u, c)))
            {
                var grid = CT.F<UltraGrid>(f, "ugridTareas");
                // Setting the estado cell saves it straight away.
                CT.Fila(grid, "tareaid", primera).Cells["estado"].Value = 3;
                // The user picks the priority in the cell's drop-down.
                f.Show();
                CT.Fila(grid, "tareaid", primera).Cells["prioridad"].Activate();
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedItem = "Alta";
                // EndEdit commits the value picked in the editor; the table then holds estado 3
                // and prioridad 1.
                grid.EndEdit();
                Assert.Equal("3 1", CT.Escalar(c, "SELECT estado || ' ' || prioridad FROM control_tareas.tareas WHERE tareaid = :t", "t", primera));
                CT.Fila(grid, "tareaid", segunda).Activate();
                // Moving the second task up swaps the order of the two rows.
                CT.H(f, "btnSubir_Click");
                Assert.Equal(new[] { segunda, primera }, grid.Rows.Select(r => (int)r.Cells["tareaid"].Value));

                CT.Fila(grid, "tareaid", primera).Activate();
                CT.F<UltraCombo>(f, "cbReasignar").Value = otro;
                CT.H(f, "btnReasignar_Click");
                // The reassigned task leaves this user's list.
                Assert.Equal(new[] { segunda }, grid.Rows.Select(r => (int)r.Cells["tareaid"].Value));
                // Unticking abiertocerrado on the remaining task closes it.
                CT.Fila(grid, "tareaid", segunda).Cells["abiertocerrado"].Value = false;
            }
            // The reassigned task ends with estado 5, secuencia 2 and otro as assignee.
            Assert.Equal("5 2 " + otro, CT.Escalar(c, "SELECT estado || ' ' || secuencia || ' ' || codigoempleado_asignado FROM control_tareas.tareas WHERE tareaid = :t", "t", primera));
            // The task that was moved up has secuencia 1 and is closed.
            Assert.Equal("1 false", CT.Escalar(c, "SELECT secuencia || ' ' || abiertocerrado FROM control_tareas.tareas WHERE tareaid = :t", "t", segunda));
        }
    }

    [Fact]
    public void LosMensajesPublicanComentariosDelProyectoYMarcanLasMencionesVistas()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string u = CT.Usuario(c, 2), otro = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, otro), t = CT.Tarea(c, p, otro, u);
            CT.Ejecutar(c, "SELECT control_tareas.f_nuevamencion(:u, NULL, :p, :t, 2, :o)", "u", u, "p", p, "t", t, "o", otro);
            // Built with both trailing arguments null.
            using (var f = new frmComentarios(c, new Programador(u, c), null, null))
            {
                // The combo holds project ids as strings, so the value is set as text.
                f.cbProyectos.Value = p.ToString();
                CT.F<Control>(f, "txtComentario").Text = "Avance del proyecto";
                CT.H(f, "btnComentar_Click");
                // The posted comment appears at once in the comments grid, and is the only one
                // there.
                Assert.Equal(new[] { "Avance del proyecto" }, CT.F<UltraGrid>(f, "ugridComentarios").Rows.Select(r => r.Cells["comentario"].Text));

                var menciones = CT.F<UltraGrid>(f, "ugridMenciones");
                // The visto cell's button marks the mention seen; the grid then drops it.
                CT.H(f, "ugridMenciones_ClickCellButton", new CellEventArgs(CT.Fila(menciones, "tareaid", t).Cells["visto"]));
                Assert.Empty(menciones.Rows);
            }
            // Stored against the project with no task.
            Assert.Equal(1L, CT.Escalar(c, "SELECT count(*) FROM control_tareas.comentarios WHERE proyectoid = :p AND tareaid IS NULL AND codigoempleado = :u", "p", p, "u", u));
            Assert.Equal(true, CT.Escalar(c, "SELECT visto FROM control_tareas.menciones WHERE tareaid = :t", "t", t));
        }
    }

    [Fact]
    public void ElDetalleDelProyectoMuestraSusCifrasYLoCierraConSusTareas()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            int p = CT.Proyecto(c, admin), abierta = CT.Tarea(c, p, admin, u), cerrada = CT.Tarea(c, p, admin, u);
            // One of the two tasks is closed before the form opens.
            CT.Ejecutar(c, "UPDATE control_tareas.tareas SET abiertocerrado = false WHERE tareaid = :t", "t", cerrada);
            CT.Trabajar(c, abierta, u, 45);
            // A tag on the project itself, with no task.
            CT.Ejecutar(c, "SELECT control_tareas.f_nuevatags('tag' || :p, NULL, :p)", "p", p);
            using (var f = new frmproyectoDetalle(c, new Programador(admin, c), p))
            {
                Assert.Equal("Tareas abiertas: 1    cerradas: 1    total: 2", CT.F<Control>(f, "lbTareas").Text);
                // Two tasks of 02:00 give 04:00 estimated; 45 minutes worked leave 03:15, with no
                // extra time.
                Assert.Equal("Horas estimadas: 04:00    trabajadas: 00:45    restantes: 03:15    extra: 00:00", CT.F<Control>(f, "lbHoras").Text);
                Assert.Equal("00:45:00", CT.Fila(CT.F<UltraGrid>(f, "ugridPersonas"), "codigo", u).Cells["trabajado"].Value);
                Assert.Equal("tag" + p, CT.F<UltraGrid>(f, "ugridTags").Rows.Single().Cells["tags"].Value);

                // The question about open tasks is answered Yes (Respuesta's default), so they are
                // closed together with the project.
                CT.H(f, "btnCerrarProyecto_Click");
                Assert.StartsWith("Cerrado el ", CT.F<Control>(f, "lbEstadoProyecto").Text);
            }
            Assert.Equal(new[] { "El proyecto tiene tareas abiertas, desea cerrarlas y cerrar el proyecto?", "Proyecto cerrado" }, v.Mensajes);
            // After closing, proyectovida is 3 and no task of the project is still open.
            Assert.Equal("3 0", CT.Escalar(c, @"SELECT p.proyectovida || ' ' || count(*) FILTER (WHERE t.abiertocerrado) FROM control_tareas.proyectos p
                JOIN control_tareas.tareas t ON t.proyectoid = p.proyectoid WHERE p.proyectoid = :p GROUP BY p.proyectovida", "p", p));
        }
    }

    [Fact]
    public void UnProyectoConUnaTareaEnCursoNoSeCierra()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1);
            int p = CT.Proyecto(c, admin), t = CT.Tarea(c, p, admin, admin);
            // A task in progress on the project blocks closing it.
            CT.Ejecutar(c, "UPDATE control_tareas.tareas SET activa = true, horainiciotrabajo = now() WHERE tareaid = :t", "t", t);
            using (var f = new frmproyectoDetalle(c, new Programador(admin, c), p))
            {
                CT.H(f, "btnCerrarProyecto_Click");
            }
            Assert.Equal(new[] { "No se puede cerrar el proyecto, hay tareas en progreso: #" + t }, v.Mensajes);
            // Nothing changed: the project keeps proyectovida 1 and its task stays open.
            Assert.Equal("1 true", CT.Escalar(c, @"SELECT p.proyectovida || ' ' || t.abiertocerrado FROM control_tareas.proyectos p
                JOIN control_tareas.tareas t ON t.proyectoid = p.proyectoid WHERE p.proyectoid = :p", "p", p));
        }
    }

    [Fact]
    public void UnEmpleadoSeRegistraComoUsuarioYLuegoSeDeshabilita()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), empleado = "E" + CT.Unico();
            // Only an employee row, with no programadores row, so the employee is listed as not
            // registered.
            CT.Ejecutar(c, "INSERT INTO planilla.empleados VALUES (:c, :c)", "c", empleado);
            using (var f = new frmUsuariosControlTareas(c, new Programador(admin, c)))
            {
                CT.Fila(CT.F<UltraGrid>(f, "ugridNoRegistrados"), "codigo", empleado).Activate();
                CT.H(f, "btnRegistrar_Click");
                var registrados = CT.F<UltraGrid>(f, "ugridRegistrados");
                // Double clicking the new user's name loads their data into the edit controls; the
                // level shows as 2.
                CT.H(f, "ugridRegistrados_DoubleClickCell", new DoubleClickCellEventArgs(CT.Fila(registrados, "codigo", empleado).Cells["nombre"]));
                Assert.Equal(2, CT.F<NumericUpDown>(f, "nNivel").Value);
                CT.F<CheckBox>(f, "chkHabilitado").Checked = false;
                CT.H(f, "btnActualizar_Click");
                // The grid reflects the update without reopening the form.
                Assert.Equal(false, CT.Fila(registrados, "codigo", empleado).Cells["habilitado"].Value);
            }
            Assert.Equal(new[] { "Usuario actualizado con exito" }, v.Mensajes);
            // The registering admin is kept as codigo_registro.
            Assert.Equal("2 false " + admin, CT.Escalar(c, "SELECT nivel_acceso || ' ' || habilitado || ' ' || codigo_registro FROM control_tareas.programadores WHERE codigoempleado = :e", "e", empleado));
        }
    }

    [Fact]
    public void ElReportePrecisoMuestraCadaSesionDeTrabajoDelUsuario()
    {
        using (var c = CT.Conexion()) using (var v = new Ventanas())
        {
            string admin = CT.Usuario(c, 1), u = CT.Usuario(c, 2);
            int t = CT.Tarea(c, CT.Proyecto(c, admin), admin, u);
            // Three 20 minute logs, each from 8:00 today.
            for (int i = 0; i < 3; i++)
            {
                CT.Trabajar(c, t, u, 20);
            }
            using (var f = new frmAdministracionSemanal(c, new Programador(admin, c)))
            {
                CT.F<UltraCombo>(f, "cbUsuarios").Value = u;
                // The precise report is opened by ultraButton1.
                string texto = CT.Reporte(() => CT.H(f, "ultraButton1_Click"));
                Assert.Contains((string)CT.Escalar(c, "SELECT titulo FROM control_tareas.tareas WHERE tareaid = :t", "t", t), texto);
                Assert.Contains("Total de la semana:", texto);
                // Three sessions of 20 minutes make one hour.
                Assert.Contains("1.00", texto);
                // A user without work in the week gets the report without rows.
                CT.F<UltraCombo>(f, "cbUsuarios").Value = admin;
                // The admin has no work logged, yet the report still carries the user line with
                // their name.
                Assert.Contains("Usuario: Empleado " + admin, CT.Reporte(() => CT.H(f, "ultraButton1_Click")));
            }
        }
    }
}

/// <summary>Answers the windows that the code under test opens modally: message boxes (their text is kept; questions get
/// Respuesta), file dialogs (they pick Archivo) and the program's own forms (AlAbrir, once each).</summary>
sealed class Ventanas : IDisposable
{
    /// <summary>
    /// The internal fields of the framework's dialog classes are private instance members.
    /// </summary>
    const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// Message box texts in the order they appeared, over the whole life of the instance.
    /// </summary>
    public readonly List<string> Mensajes = new List<string>();
    /// <summary>
    /// Only yes/no message boxes get this answer; other boxes get OK.
    /// </summary>
    public DialogResult Respuesta = DialogResult.Yes;
    public string Archivo;
    /// <summary>
    /// By default any other modal form is closed unanswered.
    /// </summary>
    public Action<Form> AlAbrir = f => f.Close();
    /// <summary>
    /// Remembers forms already handled: the timer keeps firing while a handled form is still
    /// closing, and it must not be answered twice.
    /// </summary>
    readonly HashSet<Form> atendidas = new HashSet<Form>();
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread's message loop, including the nested loop
    /// inside ShowDialog, so Atender runs while a handler is blocked in a modal call.
    /// </summary>
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

    public Ventanas()
    {
        // Polling starts as soon as the instance is built, before any handler runs.
        timer.Tick += Atender;
        timer.Start();
    }

    /// <summary>
    /// Handles at most one window per tick; a window opened from another gets its own later tick.
    /// </summary>
    void Atender(object sender, EventArgs e)
    {
        // The newest visible modal form not yet handled is chosen, so a dialog opened over another
        // is answered first.
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !atendidas.Contains(x));
        if (f == null) return;
        atendidas.Add(f);
        // The framework's internal message box form is known only by its type name.
        if (f.GetType().Name == "MessageBoxForm")
        {
            // Its text is read from a private field, as the box shows no public way to get it.
            Mensajes.Add((string)f.GetType().GetField("msgbox_text", Privado).GetValue(f));
            // For example, Desea agregar tareas al nuevo proyecto? is a yes/no box and gets
            // Respuesta; Proyecto creado con exito gets OK.
            bool pregunta = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", Privado).GetValue(f) == MessageBoxButtons.YesNo;
            f.DialogResult = pregunta ? Respuesta : DialogResult.OK;
        }
        else if (f.GetType().Name == "DialogForm")
        {
            // The file dialog's form holds the FileDialog in its owner field; its file name box
            // gets Archivo and the open/save button's handler runs as if clicked.
            var dialogo = (FileDialog)f.GetType().GetField("owner", Privado).GetValue(f);
            ((Control)typeof(FileDialog).GetField("fileNameComboBox", Privado).GetValue(dialogo)).Text = Archivo;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Privado).Invoke(dialogo, new object[] { null, EventArgs.Empty });
        }
        else AlAbrir(f);
    }

    public void Dispose()
    {
        // Stops polling; windows opened after this are no longer answered.
        timer.Stop();
        timer.Dispose();
    }
}

/// <summary>The tests' data and the reach into the screens.</summary>
static class CT
{
    /// <summary>
    /// The first 9 hex digits of a new GUID, used to make codes, titles and file names unique
    /// across runs.
    /// </summary>
    public static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 9);

    public static PgSqlConnection Conexion()
    {
        // Every test starts in es-HN for both culture and UI culture, whatever a previous test
        // left on the thread.
        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-HN");
        var c = new PgSqlConnection(Db.ConnectionString);
        c.Open();
        return c;
    }

    static PgSqlCommand Comando(PgSqlConnection c, string sql, object[] parametros)
    {
        var cmd = new PgSqlCommand(sql, c);
        // Arguments come as name, value pairs, so the array must have an even length. An int is
        // sent as Int, anything else, null included, as VarChar.
        for (int i = 0; i < parametros.Length; i += 2)
        {
            object valor = parametros[i + 1];
            cmd.Parameters.Add((string)parametros[i], valor is int ? PgSqlType.Int : PgSqlType.VarChar).Value = valor;
        }
        return cmd;
    }

    /// <summary>
    /// Each call builds a new command on the same open connection.
    /// </summary>
    public static void Ejecutar(PgSqlConnection c, string sql, params object[] parametros) => Comando(c, sql, parametros).ExecuteNonQuery();
    public static object Escalar(PgSqlConnection c, string sql, params object[] parametros) => Comando(c, sql, parametros).ExecuteScalar();

    /// <summary>A new employee registered as a user of the level given.</summary>
    public static string Usuario(PgSqlConnection c, int nivel)
    {
        // U plus 9 unique characters; the name is Empleado followed by the code, which the precise
        // report prints.
        string codigo = "U" + Unico();
        Ejecutar(c, "INSERT INTO planilla.empleados VALUES (:c, :n)", "c", codigo, "n", "Empleado " + codigo);
        // The level goes through as an Int parameter.
        Ejecutar(c, "INSERT INTO control_tareas.programadores (codigoempleado, nivel_acceso) VALUES (:c, :n)", "c", codigo, "n", nivel);
        return codigo;
    }

    /// <summary>
    /// Returns the new project's id. The title is unique unless one is given, and the end date is
    /// 30 days after now.
    /// </summary>
    public static int Proyecto(PgSqlConnection c, string creador, string titulo = null) =>
        (int)Escalar(c, "SELECT control_tareas.f_siguienteproyecto(:t, 'Descripcion', now()::timestamp, NULL, now()::timestamp + interval '30 days', :c, true, false)",
            "t", titulo ?? "Proyecto " + Unico(), "c", creador);

    /// <summary>A task of two hours due in three days, assigned when asignado is given.</summary>
    public static int Tarea(PgSqlConnection c, int proyecto, string creador, string asignado) =>
        (int)Escalar(c, @"SELECT control_tareas.f_siguientetarea(:p, current_date, :c, :c, current_date + 3, 'Descripcion', 3, :a,
            CASE WHEN :a IS NULL THEN 1 ELSE 5 END, '02:00', :t, false, false, NULL)", "p", proyecto, "c", creador, "a", asignado, "t", "Tarea " + Unico());

    /// <summary>Puts the task in the plan of the week that ends on the Saturday given (SQL).</summary>
    public static void Planear(PgSqlConnection c, int tarea, string sabado) =>
        Ejecutar(c, $@"SELECT control_tareas.ft_nueva_tarea_historialv2(t.tareaid, t.proyectoid, t.fechacreada, t.fechacreada, t.codigoempleado_creo,
            t.codigoempleado_asignado, t.fechameta, t.descripcion, true, t.tiempoestimado, t.prioridad, t.codigoempleado_creo, t.estado,
            t.tiempoestimado, t.titulo, true, 0, {sabado}) FROM control_tareas.tareas t WHERE t.tareaid = :t", "t", tarea);

    /// <summary>Logs minutos of work on the task by the employee, from 8:00 today.</summary>
    public static void Trabajar(PgSqlConnection c, int tarea, string empleado, int minutos) =>
        Ejecutar(c, @"SELECT control_tareas.f_nuevologs(:t, current_date + time '08:00', current_date + time '08:00' + make_interval(mins => :m),
            1, make_interval(mins => :m), :e)", "t", tarea, "m", minutos, "e", empleado);

    /// <summary>A small JPEG in the temporary folder.</summary>
    public static string Imagen()
    {
        // A 40 by 30 bitmap saved as JPEG in the temporary folder; the bitmap is released once the
        // file is written.
        string archivo = Path.Combine(Path.GetTempPath(), "img" + Unico() + ".jpg");
        using (var b = new Bitmap(40, 30)) b.Save(archivo, ImageFormat.Jpeg);
        return archivo;
    }

    /// <summary>
    /// Reads a public or private instance field by name; a misspelled name gives a null reference
    /// when GetValue is called.
    /// </summary>
    public static T F<T>(object form, string campo) =>
        (T)form.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

    /// <summary>Runs a handler of the form as its control's event would.</summary>
    public static void H(object form, string manejador, EventArgs e = null, object sender = null) =>
        form.GetType().GetMethod(manejador, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new[] { sender ?? form, e ?? EventArgs.Empty });

    /// <summary>
    /// Compares as text, so an int id matches the same id held as a string. Single throws unless
    /// exactly one row matches.
    /// </summary>
    public static UltraGridRow Fila(UltraGrid grid, string columna, object valor) =>
        grid.Rows.Single(r => Convert.ToString(r.Cells[columna].Value) == Convert.ToString(valor));

    /// <summary>Runs what opens the weekly report viewer and returns the texts of its document's pages (printed first from the viewer's toolbar when asked).</summary>
    public static string Reporte(Action abrir, bool imprimir = false)
    {
        // The viewer has to be open still once abrir returns, since it is found afterwards among
        // the open forms.
        abrir();
        var visor = Application.OpenForms.OfType<frmReporteSemana>().Last();
        // Printing goes through the viewer's own toolbar button named Print.
        if (imprimir) visor.viewer1.Controls.OfType<ToolStrip>().Single().Items["Print"].PerformClick();
        var textos = new List<string>();
        foreach (var pagina in visor.viewer1.Document.Pages)
        {
            // The page's items are reached through a non-public Items property; only items with a
            // private Text field add text.
            var items = (System.Collections.IEnumerable)pagina.GetType().GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pagina);
            foreach (object item in items)
            {
                var texto = item.GetType().GetField("Text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (texto != null) textos.Add((string)texto.GetValue(item));
            }
        }
        // The viewer is closed so the next call finds only its own one.
        visor.Close();
        return string.Join("\n", textos);
    }
}
