// Namespaces that frmFacturacion_Nuevo.3 imports and from which it uses no type.
namespace MBDatos { }
namespace sib_cdd.PrintingReport.utilities.ParametrosReportes { }
namespace Core.Facturacion.clases { }
namespace Galnelin.Bodega.V2.Properties { }
