using System;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Galnelin.Core;

namespace Bodega
{
    /// <summary>The handlers that the designer wires for the worker and the lost-sales tab, and the screen's Dispose.</summary>
    public partial class frmMantenimientoAportaciones : Form
    {
        private void bkgTrabajador_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// fila holds origin branch, destination branch and product code, the key of the requested list, and the
        /// quantity. A new key adds the row. An existing key asks first: Yes replaces the quantity, No adds the two
        /// quantities, Cancel leaves it as it was. The list reloads in every case.
        /// </summary>
        private void cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente(object[] fila)
        {
            var echo = this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(fila[0].ToString(), fila[1].ToString(), fila[2].ToString());

            if (echo == null)
            {
                this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
            }
            else
            {
                switch (MessageBox.Show("Previamente se solicitó " + echo.cantidad + " unidad(es) de este producto con origen " + echo.sucursalorigen + " y con destino " + echo.sucursaldestino + "...\n¿Desea sobreescribir la cantidad anteriormente solicitada por la cantidad actual?\n\nSi Responde 'SI', se sobreescribirá la cantidad solicitada.\nSi Responde 'NO' se acumulará a la cantidad solicitada.\nSi Responde 'Cancelar' no se efectuara ninguna acción.", "GALNELIN", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Remove(echo);
                        this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
                        break;
                    case DialogResult.No:
                        echo.cantidad = echo.cantidad + Convert.ToInt32(fila[3]);
                        break;
                }
            }

            cListadoProductosSolicitados1.CargarPisoDetalleProducto();
        }

        /// <summary>After an order the target goes back to the selected tab's product, and its transit shows the order.</summary>
        private void cConsulta_Pedido1_PedidoRealizado()
        {
            cConsulta_Pedido1.CodigoProducto = utTabPrincipalTab2.SelectedTab.Key;
            cConsulta_Transito2.LoadData(cConsulta_Transito2.CodigoProducto, cConsulta_Transito2.Oem);
        }

        /// <summary>The lost sales load when their tab is chosen, as their load button is hidden.</summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab != null && e.Tab.Key == "Ventas Perdidas")
                cmdRealizarBusqueda_Click(sender, e);
        }

        /// <summary>
        /// The lost-sales row's product and its equivalents become the tabs of the tiles, and the tiles load for the
        /// first one.
        /// </summary>
        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            utTabPrincipalTab2.Tabs.Clear();
            UltraGridRow fila = grdDetalleVP.ActiveRow;
            if (fila == null || fila.Cells["codigoproducto"].Value == null || fila.Cells["codigoproducto"].Value == DBNull.Value)
                return;
            string codigo = fila.Cells["codigoproducto"].Value.ToString().Trim();

            utTabPrincipalTab2.EventManager.AllEventsEnabled = false;
            utTabPrincipalTab2.Tabs.Add(codigo, codigo);
            PgSqlCommand cmd = new PgSqlCommand(@"select distinct trim(codigoproducto_r) from public.t_producto_producto
                                                  where codigoproducto_b = :codigoproducto and trim(codigoproducto_r) <> :codigoproducto", psConnection2);
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigo;
            PgSqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                utTabPrincipalTab2.Tabs.Add(dr.GetString(0), dr.GetString(0));
            dr.Close();
            utTabPrincipalTab2.EventManager.AllEventsEnabled = true;
            utTabPrincipalTab2.SelectedTab = utTabPrincipalTab2.Tabs[0];
            utTabPrincipalTab2_SelectedTabChanged(utTabPrincipalTab2, null);
        }

        /// <summary>Loads every tile for the selected tab's product.</summary>
        private void utTabPrincipalTab2_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (utTabPrincipalTab2.SelectedTab == null)
                return;
            string codigo = utTabPrincipalTab2.SelectedTab.Key;
            Producto producto = new Producto(psConnection2);
            producto.RecuperarRegistro(codigo);

            cConsulta_DatosProducto1.LoadData(codigo);
            cConsulta_Inventario2.LoadData(codigo);
            cConsulta_Transito2.LoadData(codigo, producto.Oem);
            cConsulta_Proveedores1.LoadData(codigo);
            cHistorial_Costos1.LoadData(codigo);
            cConsulta_Requisiciones1.CodigoProducto = codigo;
            cListaPrecios.psConnection = psConnection2;
            cListaPrecios.users = UsuarioLogueado;
            cListaPrecios.CargarDatos(codigo, producto.Oem, producto.Marca);
            cConsulta_Pedido1.CodigoProducto = codigo;
        }

        /// <summary>The two connections that the constructor opened close with the screen.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                psConnection.Close();
                psConnection2.Close();
            }
            base.Dispose(disposing);
        }

        private void grdDetalleVP_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        private void grdDetalleVP_CellChange(object sender, CellEventArgs e)
        {
        }

        private void grdDetalleVP_MouseEnterElement(object sender, UIElementEventArgs e)
        {
        }
    }
}
