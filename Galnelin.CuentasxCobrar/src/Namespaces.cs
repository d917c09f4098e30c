// Namespaces that the 006 files import and take nothing from.
namespace Galnelin.Pedidos.Preventa { }
namespace Galnelin.Facturacion.PagoEfectivo { }
namespace Galnelin.Core.Backup { }
namespace Galnelin.Core.Constants { }
namespace Galnelin.Core.ControlesBotonesAereo { }
namespace Galnelin.Core.Pinpad { }
namespace Galnelin.Core.TarjetaCreditoPuntos { }
namespace Galnelin.Core.Validation { }
namespace Core.Clases.Configuracion { }
namespace Core.Clases.AlertasY_Mensajes { }
namespace Core.CodigosOferta { }
namespace Core.Utilidades { }
namespace Reportes.Lealtad.ConsultaFacturaFEL { }
