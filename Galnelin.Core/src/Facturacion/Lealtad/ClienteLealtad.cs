/*
 * Loads and saves loyalty customers from lealtad.clientes. Both lookups go through Recuperar,
 * which appends a fixed condition to one select. It binds the searched value as :valor, and for a
 * card also the type as :tipo, then copies the first row into the public fields. Recuperado and
 * the return value tell whether a row was found. ActualizarDatos writes the editable fields back
 * by ClienteID, so it needs an object that was loaded first.
 */
using System;
using Devart.Data.PostgreSql;

namespace Core.Lealtad.Clases
{
    /// <summary>
    /// A loyalty customer (lealtad.clientes): exclusive customers and expert ones (mechanics), each with a card, the
    /// discount their card gives and whether an expert may buy on short-term credit (CCP).
    /// </summary>
    public class ClienteLealtad
    {
        /// <summary>
        /// Stored as its number in tipo_cliente: CONSUMIDOR_FINAL 0, Exclusivo 1, Experto 2. The
        /// order of the members must therefore not change.
        /// </summary>
        public enum TipoCliente_Lealtad
        {
            CONSUMIDOR_FINAL,
            Exclusivo,
            Experto
        }

        private PgSqlConnection pscConnection;
        /// <summary>
        /// Set to false at the start of every lookup and to true only when a row was read.
        /// </summary>
        public bool Recuperado;
        public int ClienteID;
        public TipoCliente_Lealtad TipoCliente;
        public string NumeroTarjeta = "";
        public string Nombre = "";
        public string Cedula = "";
        public string RTN_Cliente = "";
        public string BBPIN = "";
        public string Telefono = "";
        public string Correo = "";
        public decimal PorcentajeDescuento;
        public bool AplicaCCP;

        public ClienteLealtad(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(int clienteId)
        {
            return Recuperar("cliente_id = :valor", clienteId, PgSqlType.Int, null);
        }

        /// <summary>The customer of a card of this type.</summary>
        public bool RecuperarPorTarjeta(string numeroTarjeta, TipoCliente_Lealtad tipo)
        {
            // A null card number becomes an empty string, and the number is trimmed before the
            // search. Only a customer of the given type matches, so an expert's card searched as
            // Exclusivo finds nothing.
            return Recuperar("numero_tarjeta = :valor and tipo_cliente = :tipo", (numeroTarjeta ?? "").Trim(), PgSqlType.VarChar, tipo);
        }

        private bool Recuperar(string condicion, object valor, PgSqlType tipoValor, TipoCliente_Lealtad? tipo)
        {
            // Reset before the query, so a failed lookup reports false even after an earlier
            // success; the other fields keep the values of that earlier row.
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select cliente_id, tipo_cliente, numero_tarjeta, nombre, cedula, rtn, bbpin, telefono, correo,
                                                         porcentaje_descuento, aplica_ccp
                                                  from lealtad.clientes where " + condicion, pscConnection);
            cmd.Parameters.Add("valor", tipoValor).Value = valor;
            // Only the card lookup passes a type, and its condition is the only one that uses
            // :tipo.
            if (tipo != null)
                cmd.Parameters.Add("tipo", PgSqlType.Int).Value = (int)tipo.Value;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // If several rows match, only the first is read.
            if (dr.Read())
            {
                ClienteID = dr.GetInt32(0);
                // The stored number is cast straight to the enum.
                TipoCliente = (TipoCliente_Lealtad)dr.GetInt32(1);
                NumeroTarjeta = dr.GetString(2);
                Nombre = dr.GetString(3);
                Cedula = dr.GetString(4);
                RTN_Cliente = dr.GetString(5);
                BBPIN = dr.GetString(6);
                Telefono = dr.GetString(7);
                Correo = dr.GetString(8);
                PorcentajeDescuento = dr.GetDecimal(9);
                AplicaCCP = dr.GetBoolean(10);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }

        /// <summary>Saves the customer's name, identification and contact data.</summary>
        public void ActualizarDatos()
        {
            // Writes only the name, cedula, RTN, phone and mail; the card, BBPIN, type, discount
            // and CCP stay as stored. A ClienteID with no row updates nothing.
            PgSqlCommand cmd = new PgSqlCommand(@"update lealtad.clientes set nombre = :nombre, cedula = :cedula, rtn = :rtn, telefono = :telefono,
                                                  correo = :correo where cliente_id = :id", pscConnection);
            cmd.Parameters.Add("nombre", PgSqlType.VarChar).Value = Nombre;
            cmd.Parameters.Add("cedula", PgSqlType.VarChar).Value = Cedula;
            cmd.Parameters.Add("rtn", PgSqlType.VarChar).Value = RTN_Cliente;
            cmd.Parameters.Add("telefono", PgSqlType.VarChar).Value = Telefono;
            cmd.Parameters.Add("correo", PgSqlType.VarChar).Value = Correo;
            cmd.Parameters.Add("id", PgSqlType.Int).Value = ClienteID;
            cmd.ExecuteNonQuery();
        }
    }
}
