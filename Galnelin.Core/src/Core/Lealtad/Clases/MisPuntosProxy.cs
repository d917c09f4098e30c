using System;
using Devart.Data.PostgreSql;
using Galnelin.Core.Posteo_Puntos_Lealtad_Local;

namespace Core.Lealtad.Clases
{
    /// <summary>
    /// Posts loyalty points of a customer: credits for a sale, redemptions for a return. Each
    /// posting is one movement of lealtad.movimientos_puntos, whose sum is the customer's balance.
    /// </summary>
    public class MisPuntosProxy
    {
        private PgSqlConnection pscConnection;
        public string sSucursal;

        public MisPuntosProxy(PgSqlConnection psConnection, string sucursal)
        {
            pscConnection = psConnection;
            sSucursal = sucursal;
        }

        /// <summary>Credits the points of the document to the customer; true when they were posted.</summary>
        public bool AcreditarPuntos(string numeroDocumento, string puntos, string codigoCajero, string clienteId,
            MisPuntosLocal.TipoDocumento tipoDocumento, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            return Registrar(numeroDocumento, Convert.ToInt32(puntos), codigoCajero, clienteId, tipoDocumento, concepto);
        }

        /// <summary>Takes the points of the document back from the customer; true when they were posted.</summary>
        public bool RedimirPuntos(string numeroDocumento, string puntos, string descripcion, string clienteId,
            MisPuntosLocal.TipoDocumento tipoDocumento, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            return Registrar(numeroDocumento, -Convert.ToInt32(puntos), descripcion, clienteId, tipoDocumento, concepto);
        }

        private bool Registrar(string numeroDocumento, int puntos, string descripcion, string clienteId,
            MisPuntosLocal.TipoDocumento tipoDocumento, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select lealtad.ft_registrar_movimiento_puntos(:p_cliente_id, :p_numero_documento, :p_puntos,
                                                  :p_tipo_documento, :p_concepto, :p_sucursal, :p_descripcion)", pscConnection);
            cmd.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = Convert.ToInt32(clienteId);
            cmd.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = numeroDocumento;
            cmd.Parameters.Add("p_puntos", PgSqlType.Int).Value = puntos;
            cmd.Parameters.Add("p_tipo_documento", PgSqlType.VarChar).Value = tipoDocumento.ToString().ToUpperInvariant();
            cmd.Parameters.Add("p_concepto", PgSqlType.VarChar).Value = concepto.ToString().ToUpperInvariant();
            cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("p_descripcion", PgSqlType.VarChar).Value = descripcion;
            return Convert.ToBoolean(cmd.ExecuteScalar());
        }
    }
}
