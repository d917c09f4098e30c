using System;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Users_Login;
using Xunit;

// 008: the shared classes through which a start loads its user and branch.
public class CoreTests
{
    // A stored code fills the branch and the user (with its employee record); an unknown one loads nothing.
    [Fact]
    public void UserAndBranchLoadByCode()
    {
        using (PgSqlConnection c = DatosGalnelinCore.Conexion())
        {
            string suc = DatosGalnelinCore.NuevaSucursal(c);
            string emp = DatosGalnelinCore.NuevoEmpleado(c);
            Sucursal sucursal = new Sucursal(c);
            Assert.True(sucursal.RecuperarRegistro(suc));
            Assert.Equal(suc, sucursal.NumSucursal);
            Assert.Equal("SUCURSAL " + suc, sucursal.Descripcion);
            UsersLogin usuario = new UsersLogin(c);
            Assert.True(usuario.RecuperarRegistro(emp));
            Assert.Equal(emp, usuario.CodigoEmpleado);
            Assert.Equal(emp, usuario.EmpleadoObj.CodigoEmpleado);
            Assert.Equal("C" + emp, usuario.EmpleadoObj.CodigoCajero);
            Assert.False(new Sucursal(c).RecuperarRegistro("x" + suc));
            Assert.False(new UsersLogin(c).RecuperarRegistro("x" + emp));
        }
    }

    // An authorization level holds only for the branch where it was given.
    [Fact]
    public void AuthorizationLevelHoldsInItsBranchOnly()
    {
        using (PgSqlConnection c = DatosGalnelinCore.Conexion())
        {
            string suc = DatosGalnelinCore.NuevaSucursal(c), otra = DatosGalnelinCore.NuevaSucursal(c);
            string emp = DatosGalnelinCore.NuevoEmpleado(c);
            DatosGalnelinCore.Sql(c, "insert into public.empleados_autorizaciones values (:a, 15, :b)", emp, suc);
            UsersLogin usuario = new UsersLogin(c);
            usuario.RecuperarRegistro(emp);
            Assert.True(usuario.TieneAutorizacionEnEsteNivel(emp, 15, suc));
            Assert.False(usuario.TieneAutorizacionEnEsteNivel(emp, 15, otra));
            Assert.False(usuario.TieneAutorizacionEnEsteNivel(emp, 31, suc));
        }
    }
}

// Test data of the 008 tests: each call makes new rows with values of their own.
static class DatosGalnelinCore
{
    public static PgSqlConnection Conexion()
    {
        PgSqlConnection c = new PgSqlConnection(Db.ConnectionString);
        c.Open();
        return c;
    }

    public static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 10);

    // Runs the SQL with the values as the parameters :a, :b, :c … in that order; returns the first column.
    public static object Sql(PgSqlConnection c, string sql, params object[] valores)
    {
        PgSqlCommand cmd = new PgSqlCommand(sql, c);
        for (int i = 0; i < valores.Length; i++)
        {
            object v = valores[i];
            PgSqlType tipo = v is int ? PgSqlType.Int : v is bool ? PgSqlType.Boolean : v is decimal ? PgSqlType.Numeric
                : v is DateTime ? PgSqlType.TimeStamp : PgSqlType.VarChar;
            cmd.Parameters.Add(((char)('a' + i)).ToString(), tipo).Value = v;
        }
        return cmd.ExecuteScalar();
    }

    public static string NuevaSucursal(PgSqlConnection c)
    {
        string suc = Unico();
        Sql(c, "insert into public.localidades (sucursal, descripcion) values (:a, :b)", suc, "SUCURSAL " + suc);
        return suc;
    }

    public static string NuevoEmpleado(PgSqlConnection c)
    {
        string emp = Unico();
        Sql(c, "insert into public.empleados values (:a, :b, :c, :d)", emp, "EMPLEADO " + emp, "A" + emp, "C" + emp);
        return emp;
    }
}
