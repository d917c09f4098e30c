using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

// What the 003 Bodega tests share: their own data through the database, the screens' private members, and the
// modal windows (message boxes, dialogs, file dialogs) that a handler opens while it runs.
static class Apoyo
{
    /// <summary>A code of 8 letters and digits that no other test uses.</summary>
    public static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

    public static PgSqlConnection Conexion()
    {
        var conexion = new PgSqlConnection(Db.ConnectionString);
        conexion.Open();
        return conexion;
    }

    /// <summary>Runs the SQL with :p0, :p1 … as the values given, and returns the first column of its first row.</summary>
    public static object Sql(string sql, params object[] valores)
    {
        using (PgSqlConnection conexion = Conexion())
        {
            var cmd = new PgSqlCommand(sql, conexion);
            for (int i = 0; i < valores.Length; i++)
            {
                object v = valores[i];
                PgSqlType tipo = v is int ? PgSqlType.Int : v is bool ? PgSqlType.Boolean : v is DateTime ? PgSqlType.TimeStamp
                               : v is decimal ? PgSqlType.Numeric : PgSqlType.VarChar;
                cmd.Parameters.Add("p" + i, tipo).Value = v ?? DBNull.Value;
            }
            object r = cmd.ExecuteScalar();
            return r == DBNull.Value ? null : r;
        }
    }

    /// <summary>A new branch with its e-mail; returns its code.</summary>
    public static string Sucursal()
    {
        string codigo = Unico();
        Sql("insert into public.localidades (sucursal, descripcion, email) values (:p0, :p1, :p2)", codigo, "SUCURSAL " + codigo, codigo.ToLower() + "@galnelin.test");
        return codigo;
    }

    /// <summary>A new employee, loaded as the user.</summary>
    public static UsersLogin Usuario(PgSqlConnection conexion)
    {
        string codigo = Unico();
        Sql("insert into public.empleados (codigo_empleado, nombre_empleado) values (:p0, :p1)", codigo, "EMPLEADO " + codigo);
        var usuario = new UsersLogin(conexion);
        usuario.RecuperarRegistro(codigo);
        return usuario;
    }

    /// <summary>A new product with its OEM number and brand; returns its code.</summary>
    public static string Producto(string oem, string marca, string descripcion = "PRODUCTO")
    {
        string codigo = "P" + Unico();
        Sql("insert into public.producto (codigoproducto, descripcion, oem, marca, minimo, maximo) values (:p0, :p1, :p2, :p3, 1, 5)", codigo, descripcion, oem, marca);
        return codigo;
    }

    /// <summary>A contribution of one part by a new seller of the branch; returns the detail's id.</summary>
    public static int Aportacion(string sucursal, string numeroParte, string marca, bool manual = false, string codigoProducto = null)
    {
        string vendedor = "V" + Unico();
        Sql("insert into public.vendedores values (:p0, :p1, :p2)", vendedor, "VENDEDOR " + vendedor, sucursal);
        int archivo = Convert.ToInt32(Sql("insert into aportaciones.aportaciones (tipo_aportacion, aportacion_manual, aportante, sucursal) values (:p0, :p1, :p2, :p3) returning archivoid",
                                          manual ? 2 : 1, manual, vendedor, sucursal));
        return Convert.ToInt32(Sql(@"insert into aportaciones.aportaciones_detalle (archivoid, numero_parte, descripcion, marca, marca_del_vehiculo, modelo, anio, codigoproducto)
                                     values (:p0, :p1, :p2, :p3, 'TOYOTA', 'COROLLA', 2015, :p4) returning aportacion_detalle_id",
                                   archivo, numeroParte, "PIEZA " + numeroParte, marca, codigoProducto));
    }

    public static T Campo<T>(object objeto, string nombre)
    {
        for (Type tipo = objeto.GetType(); tipo != null; tipo = tipo.BaseType)
        {
            FieldInfo campo = tipo.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (campo != null)
                return (T)campo.GetValue(objeto);
        }
        throw new MissingFieldException(objeto.GetType().Name, nombre);
    }

    public static object Invocar(object objeto, string metodo, params object[] argumentos) =>
        objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(objeto, argumentos);

    /// <summary>Lets the window process what is pending.</summary>
    public static void Esperar(Func<bool> hasta = null, int ms = 10000)
    {
        DateTime limite = DateTime.Now.AddMilliseconds(ms);
        do { Application.DoEvents(); Thread.Sleep(20); } while (hasta != null && !hasta() && DateTime.Now < limite);
    }

    /// <summary>
    /// Runs the action; every message box it opens is answered with the given answer and its text is returned;
    /// every other window that opens modally (once each) is handed to the given handler, which closes it.
    /// </summary>
    public static List<string> Dialogos(Action accion, DialogResult respuesta = DialogResult.Yes, Action<Form> ventana = null)
    {
        var mensajes = new List<string>();
        var vistas = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (!vistas.Add(f))
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    mensajes.Add(Campo<string>(f, "msgbox_text"));
                    f.DialogResult = respuesta;
                }
                else if (ventana != null)
                    f.BeginInvoke(ventana, f);  // posted, so that the boxes it opens are answered by the next ticks
                else
                    f.Close();
            }
        };
        timer.Start();
        try { accion(); }
        finally { timer.Dispose(); }
        return mensajes;
    }

    /// <summary>Accepts the file dialog with the given file.</summary>
    public static void Guardar(FileDialog dialogo, string archivo)
    {
        Campo<Control>(dialogo, "fileNameComboBox").Text = archivo;
        Campo<Button>(dialogo, "openSaveButton").PerformClick();
    }
}
