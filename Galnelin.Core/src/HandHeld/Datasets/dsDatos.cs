/*
 * Builds, in code, an untyped DataSet with three tables for the handheld maintenance screen, each
 * table's columns coming from name/type pairs passed to Tabla. Detalle and Servidores then get a
 * pc_id key that counts down, while Mantenimiento keeps a plain id column.
 */
using System;
using System.Data;

namespace Galnelin.Core.HandHeld.Datasets
{
    /// <summary>
    /// The handhelds maintenance data: Detalle (handhelds), Servidores (print and requisition
    /// servers) and Mantenimiento (handheld PINs). New rows get pc_id -1, -2 …, which is how the
    /// screen tells them from stored ones.
    /// </summary>
    public class dsDatos : global::System.Data.DataSet
    {
        public DataTable Detalle { get; }
        public DataTable Servidores { get; }
        public DataTable Mantenimiento { get; }

        public dsDatos()
        {
            DataSetName = "dsDatos";
            // Each column is given as a name followed by its type, so the argument list alternates
            // string and Type.
            Detalle = Tabla("Detalle", "pc_id", typeof(int), "mac_address", typeof(string), "pc_descripcion", typeof(string),
                "sucursal_predeterminada", typeof(string), "hilo_escucha_requisiciones", typeof(bool), "fila_modificada", typeof(bool));
            Servidores = Tabla("Servidores", "pc_id", typeof(int), "sucursal", typeof(string), "direccionip", typeof(string),
                "puertoimpresion", typeof(int), "puertorequisiciones", typeof(int), "impresora_predeterminada", typeof(string),
                "requisicion_ultima_sincronizacion", typeof(DateTime), "tiempo_refrescado_milisegundo", typeof(int), "fila_modificada", typeof(bool));
            Mantenimiento = Tabla("Mantenimiento", "id", typeof(int), "codigo_empleado", typeof(string), "nombre_empleado", typeof(string),
                "pin", typeof(string));
            // Seed -1 with step -1 numbers new rows -1, -2, -3 … and keeps them below zero, apart
            // from positive ids loaded from the database.
            foreach (DataTable tabla in new[] { Detalle, Servidores })
            {
                DataColumn pcId = tabla.Columns["pc_id"];
                pcId.AutoIncrement = true;
                pcId.AutoIncrementSeed = -1;
                pcId.AutoIncrementStep = -1;
            }
        }

        private DataTable Tabla(string nombre, params object[] columnas)
        {
            // Tables.Add creates the table inside this DataSet, so Tables[nombre] also finds it.
            DataTable tabla = Tables.Add(nombre);
            for (int i = 0; i < columnas.Length; i += 2)
                tabla.Columns.Add((string)columnas[i], (Type)columnas[i + 1]);
            return tabla;
        }
    }
}
