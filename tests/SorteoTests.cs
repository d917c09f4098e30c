/*
 * Tests that insert raffles, prizes and tickets into the lealtad tables through
 * DatosGalnelinCore.Sql, then check that Sorteo, BoletoSorteo and SorteoPremio load them back.
 * Each test opens its own connection. NuevoSorteo and NuevoPremio return the ids generated by
 * their returning clauses, and later inserts and asserts use those ids. Each raffle gets a unique
 * description from DatosGalnelinCore.Unico().
 */
using System;
using Devart.Data.PostgreSql;
using Galnelin.Core.Lealtad.Sorteos;
using Xunit;

// 008 Lealtad/Sorteos: raffles, their tickets and prizes, loaded from the lealtad schema.
public class SorteoTests
{
    static int NuevoSorteo(PgSqlConnection c, bool exclusivo, bool experto, bool todos)
    {
        // The date literals are day/month/year: '01/03/2024' must read back as 1 March 2024, so
        // the server has to parse dates day first. The image column receives the bytes that decode
        // produces from the hex text.
        return Convert.ToInt32(DatosGalnelinCore.Sql(c, @"insert into lealtad.sorteo (sorteo_descripcion, fecha_inicio, fecha_fin,
                monto_para_participar, fecha_sorteo, imagen, aplica_exclusivo, aplica_experto, fechas_sorteo, aplica_todos_clientes)
            values (:a, '01/03/2024', '30/04/2024', :b, '05/05/2024 18:00', decode('89504e47', 'hex'), :c, :d, :e, :f) returning sorteo_id",
            "SORTEO " + DatosGalnelinCore.Unico(), 500.50m, exclusivo, experto, "5 de mayo", todos));
    }

    /// <summary>
    /// Every prize is inserted with cantidad 2, which PrizeLoadsById checks.
    /// </summary>
    static int NuevoPremio(PgSqlConnection c, int sorteo, string descripcion) =>
        Convert.ToInt32(DatosGalnelinCore.Sql(c, "insert into lealtad.sorteo_premios (descripcion_premio, cantidad, sorteo_id) values (:a, 2, :b) returning premio_id",
            descripcion, sorteo));

    // A raffle loads its fields, its image and the ids of its prizes; an unknown id loads nothing.
    [Fact]
    public void RaffleLoadsWithItsPrizes()
    {
        using (PgSqlConnection c = DatosGalnelinCore.Conexion())
        {
            int id = NuevoSorteo(c, true, false, false);
            // Both prizes belong to the same raffle, and p1 is inserted before p2.
            int p1 = NuevoPremio(c, id, "TELEVISOR"), p2 = NuevoPremio(c, id, "BICICLETA");
            Sorteo sorteo = new Sorteo(c);
            Assert.True(sorteo.RecuperarRegistro(id));
            Assert.Equal(id, sorteo.SorteoID);
            Assert.Equal(500.50m, sorteo.MontoParaParticipar);
            Assert.Equal(new DateTime(2024, 3, 1), sorteo.FechaInicio);
            Assert.Equal(new DateTime(2024, 5, 5, 18, 0, 0), sorteo.FechaSorteo);
            Assert.True(sorteo.AplicaAExclusivo);
            Assert.False(sorteo.AplicaAExperto);
            Assert.False(sorteo.AplicaATodos);
            Assert.Equal("5 de mayo", sorteo.Fechas_Sorteo);
            // The image must come back as exactly the bytes decoded in the insert.
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4e, 0x47 }, sorteo.Imagen);
            // The prize ids are compared as objects in order, so ListaPremios must hold them as
            // int values, p1 before p2.
            Assert.Equal(new object[] { p1, p2 }, sorteo.ListaPremios.ToArray());
            // The negated id stands for a raffle that does not exist: RecuperarRegistro must
            // return false rather than throw.
            Assert.False(new Sorteo(c).RecuperarRegistro(-id));
        }
    }

    // A ticket loads with its branch, and tells the prize it won (0 when none); a number of another raffle loads nothing.
    [Fact]
    public void TicketLoadsWithItsBranchAndPrizeWon()
    {
        using (PgSqlConnection c = DatosGalnelinCore.Conexion())
        {
            string suc = DatosGalnelinCore.NuevaSucursal(c);
            int sorteo = NuevoSorteo(c, false, true, true);
            int premio = NuevoPremio(c, sorteo, "REFRIGERADORA");
            string boleto = "insert into lealtad.boletos (cliente_id, sucursal, numero_documento, sorteo_id, id_contacto) values (:a, :b, :c, :d, :e) returning numero_boleto";
            // The insert returns numero_boleto. This ticket gets contact 9 and will be marked as a
            // winner.
            int ganador = Convert.ToInt32(DatosGalnelinCore.Sql(c, boleto, 77, suc, "F-100", sorteo, 9));
            int otro = Convert.ToInt32(DatosGalnelinCore.Sql(c, boleto, 78, suc, "F-101", sorteo, 0));
            // The insert gives no column list, so the values depend on the table's column order:
            // ticket first, prize second.
            DatosGalnelinCore.Sql(c, "insert into lealtad.premios_ganados values (:a, :b)", ganador, premio);

            BoletoSorteo b = new BoletoSorteo(c);
            // The ticket is looked up by its number as a string together with its raffle id.
            Assert.True(b.RecuperarRegistro(ganador.ToString(), sorteo));
            Assert.Equal(ganador.ToString(), b.NumeroBoleto);
            Assert.Equal(77, b.ClienteID);
            Assert.Equal("F-100", b.NumeroDocumento);
            Assert.Equal(sorteo, b.NumeroSorteo);
            Assert.Equal(9, b.id_contacto);
            // Expects NuevaSucursal to have described the branch as "SUCURSAL " followed by its
            // code.
            Assert.Equal("SUCURSAL " + suc, b.Sucursal.Descripcion);
            Assert.Equal(premio, b.BoletoYaGanoAlgo(ganador));
            // A ticket with no row in premios_ganados yields 0.
            Assert.Equal(0, b.BoletoYaGanoAlgo(otro));
            // The same ticket number under a freshly created raffle is not found, so the lookup
            // keys on both number and raffle.
            Assert.False(new BoletoSorteo(c).RecuperarRegistro(ganador.ToString(), NuevoSorteo(c, true, true, true)));
        }
    }

    // A prize loads by its own id.
    [Fact]
    public void PrizeLoadsById()
    {
        using (PgSqlConnection c = DatosGalnelinCore.Conexion())
        {
            int sorteo = NuevoSorteo(c, false, false, true);
            int premio = NuevoPremio(c, sorteo, "MOTOCICLETA");
            SorteoPremio p = new SorteoPremio(c);
            Assert.True(p.RecuperarRegistro(premio));
            Assert.Equal("MOTOCICLETA", p.PremioDescripcion);
            Assert.Equal(2, p.Cantidad);
            Assert.Equal(sorteo, p.SorteoId);
            // The insert sets neither Entregado nor Activo, so these values come from defaults.
            Assert.False(p.Entregado);
            Assert.True(p.Activo);
        }
    }
}
