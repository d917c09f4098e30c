/*
 * Inserts rows into localidades, moneda_cambio, proveedores, producto, producto_foto, compras and
 * compras_detalle under keys built from one random id. It then runs rptComprasP twice: once over a
 * PgSqlConnection that was never opened, and once over the bare connection string. Both reports
 * get the same checks on data-source columns, private text boxes, barcode text and rendered pages.
 * Campo reads those private controls through reflection. The report built from the connection
 * string is finally shown in frmReporteador and exported with toPdf, and the file's first bytes
 * are checked before it is deleted.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Reportes;
using Xunit;

// 009: the purchase pro-forma report over a purchase entered for the test, shown in the report viewer.
public class ReporteTests
{
    /// <summary>
    /// Returns a private instance field's value; a wrong name makes GetField return null and the
    /// call throw.
    /// </summary>
    static object Campo(object objeto, string nombre) =>
        objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);

    [Fact]
    public void ComprasPShowsThePurchaseLinesTotalsAndQrAndExportsPdf()
    {
        // Eight upper-case hex characters from a new GUID, so each run inserts keys no earlier run
        // used.
        string id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        string suc = "R" + id, proveedor = "P" + id, documento = "DOC" + id;
        using (var conn = new PgSqlConnection(Db.ConnectionString))
        {
            conn.Open();
            // Values bind by position as p0, p1 and so on, matching the :p0, :p1 placeholders in
            // the text.
            Action<string, object[]> sql = (texto, valores) =>
            {
                var cmd = new PgSqlCommand(texto, conn);
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, valores[i]);
                cmd.ExecuteNonQuery();
            };
            sql("insert into public.localidades (sucursal, descripcion) values (:p0, 'SUCURSAL COMPRAS')", new object[] { suc });
            sql("insert into public.moneda_cambio values (:p0, current_date, 24.5)", new object[] { suc });
            sql("insert into public.proveedores values (:p0, 'REPUESTOS DEL NORTE')", new object[] { proveedor });
            sql("insert into public.producto (codigoproducto, descripcion, oem, unidad_venta) values (:p0, 'AMORTIGUADOR', 'OEM-9', 2)", new object[] { "A" + id });
            sql("insert into public.producto_foto values (:p0, 'a.jpg')", new object[] { "A" + id });
            sql("insert into public.compras values (:p0, :p1, :p2, '2026-03-01', 2, 30, 'USD')", new object[] { documento, proveedor, suc });
            // Two lines: 4 units at 10 (previous cost 200) and 6 units at 2.5 (previous cost 60).
            sql(@"insert into public.compras_detalle (numerodocumento, codigoproveedor, sucursal, codigoproducto, cantidad, costo, costo_anterior)
                  values (:p0, :p1, :p2, :p3, 4, 10, 200), (:p0, :p1, :p2, :p4, 6, 2.5, 60)", new object[] { documento, proveedor, suc, "A" + id, "B" + id });

            // Handed over unopened; it is closed once Run returns.
            var conexionReporte = new PgSqlConnection(Db.ConnectionString);
            var porConexion = new rptComprasP(conexionReporte, documento, proveedor, suc);
            porConexion.Run();
            conexionReporte.Close();
            var porPool = new rptComprasP(Db.ConnectionString, documento, proveedor, suc);
            porPool.Run();
            foreach (var reporte in new[] { porConexion, porPool })
            {
                var lineas = (DataTable)reporte.DataSource;
                Assert.Equal(2, lineas.Rows.Count);
                // The expected values fit the inserted data: 245 is 10 × 24.5, 22.5 is (245 − 200)
                // / 200 as a percentage, the running quantity 10 is 4 + 6, and 55 is 4 × 10 + 6 ×
                // 2.5.
                Assert.Equal(245m, lineas.Rows[0]["costocompra"]);
                Assert.Equal(22.5m, lineas.Rows[0]["porcentaje"]);
                Assert.Equal(10m, lineas.Rows[1]["cantidad_acumulada"]);
                Assert.Equal(true, lineas.Rows[0]["tienefoto"]);
                Assert.Equal(55m, Convert.ToDecimal(((GrapeCity.ActiveReports.SectionReportModel.TextBox)Campo(reporte, "TextBox18")).Value));
                Assert.Equal(10m, Convert.ToDecimal(((GrapeCity.ActiveReports.SectionReportModel.TextBox)Campo(reporte, "cantidad1")).Value));
                Assert.Equal(suc + " SUCURSAL COMPRAS", ((GrapeCity.ActiveReports.SectionReportModel.TextBox)Campo(reporte, "txtSucursal")).Value);
                Assert.NotEmpty(reporte.Document.Pages);
            }
            // The barcode text joins "COM$$", the document number, "%" and the supplier key.
            Assert.Equal("COM$$" + documento + "%" + proveedor, ((GrapeCity.ActiveReports.SectionReportModel.Barcode)Campo(porConexion, "barcode1")).Text);
            Assert.Equal("COM$$" + documento + "%" + proveedor, ((GrapeCity.ActiveReports.SectionReportModel.Barcode)Campo(porPool, "barcode1")).Text);

            var visor = new frmReporteador(porPool);
            visor.Show();
            // Lets the viewer handle the messages from Show before exporting.
            Application.DoEvents();
            string pdf = visor.toPdf("Compra " + documento);
            visor.Dispose();
            // The first four bytes must be "%PDF", the header every PDF file starts with.
            Assert.Equal("%PDF", new string(File.ReadAllBytes(pdf).Take(4).Select(b => (char)b).ToArray()));
            File.Delete(pdf);
        }
    }
}
