/*
 * Loads a call-centre ticket by its id into public fields.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Televentas
{
    /// <summary>
    /// A call-centre sale ticket (public.televentas_ticket). A new one has TicketID 0: the sale came from the counter.
    /// </summary>
    public class Ticket
    {
        private PgSqlConnection pscConnection;
        public int TicketID;
        public int ClienteIDExperto;
        public string CodigoVendedor = "";

        public Ticket(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(int ticketId)
        {
            // coalesce turns a null codigovendedor into an empty string, so CodigoVendedor is
            // empty for a ticket with no seller. cliente_id_experto is read as it is.
            PgSqlCommand cmd = new PgSqlCommand("select ticket_id, cliente_id_experto, coalesce(codigovendedor, '') from public.televentas_ticket where ticket_id = :id", pscConnection);
            cmd.Parameters.Add("id", PgSqlType.Int).Value = ticketId;
            PgSqlDataReader dr = cmd.ExecuteReader();
            bool recuperado = dr.Read();
            // When no row matches, the fields keep their previous values, so a fresh object keeps
            // TicketID 0.
            if (recuperado)
            {
                TicketID = dr.GetInt32(0);
                ClienteIDExperto = dr.GetInt32(1);
                CodigoVendedor = dr.GetString(2);
            }
            dr.Close();
            return recuperado;
        }
    }
}
