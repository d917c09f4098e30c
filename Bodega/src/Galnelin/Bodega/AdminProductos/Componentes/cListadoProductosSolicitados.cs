using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.AdminProductos.Componentes
{
    /// <summary>
    /// The products requested from other branches, grouped by origin and destination, from which the requisitions
    /// are made. The list is kept in a file of the branch between sessions: it is read when the control loads and
    /// written by GuardarEnArchivo.
    /// </summary>
    public class cListadoProductosSolicitados : UserControl
    {
        public PgSqlConnection Conexion { get; set; }
        public string Sucursal { get; set; }
        public dsConsultaProductoCAAP dsConsultaProductoCAAP1 = new dsConsultaProductoCAAP();

        private UltraGrid grdProductosSolicitados;
        private UltraButton cmdNuevo;

        public cListadoProductosSolicitados()
        {
            grdProductosSolicitados = new UltraGrid { Dock = DockStyle.Fill, Text = "Productos Solicitados", DataSource = dsConsultaProductoCAAP1, DataMember = "tablaOrigenDestinoDetalleProductos" };
            cmdNuevo = new UltraButton { Dock = DockStyle.Bottom, Text = "Nuevo Listado" };
            cmdNuevo.Click += cmdNuevo_Click;
            Controls.Add(grdProductosSolicitados);
            Controls.Add(cmdNuevo);
        }

        /// <summary>The file that keeps the branch's list.</summary>
        private string Archivo
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Galnelin",
                                    "ProductosSolicitados_" + Sucursal + ".xml");
            }
        }

        /// <summary>Starts an empty list.</summary>
        public void cmdNuevo_Click(object sender, EventArgs e)
        {
            dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Clear();
            CargarPisoDetalleProducto();
        }

        /// <summary>Lists each origin and destination pair that the requested products name, and no other.</summary>
        public void CargarPisoDetalleProducto()
        {
            dsConsultaProductoCAAP.tablaDestinoDataTable destinos = dsConsultaProductoCAAP1.tablaDestino;
            destinos.Clear();
            foreach (dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow fila in dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows)
            {
                if (destinos.Rows.Find(new object[] { fila.sucursalorigen, fila.sucursaldestino }) == null)
                    destinos.Rows.Add(fila.sucursalorigen, fila.sucursaldestino);
            }
        }

        /// <summary>Writes the list to the branch's file.</summary>
        public void GuardarEnArchivo(bool mostrarMensaje)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Archivo));
            dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.WriteXml(Archivo, XmlWriteMode.WriteSchema);
            if (mostrarMensaje)
                CajaDialogo.Information("Listado de productos solicitados guardado.");
        }

        protected override void OnLoad(EventArgs e)
        {
            if (File.Exists(Archivo))
            {
                dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Clear();
                dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.ReadXml(Archivo);
                CargarPisoDetalleProducto();
            }
            base.OnLoad(e);
        }
    }
}
