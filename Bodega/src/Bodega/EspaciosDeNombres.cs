// Namespaces that 003's using lines name and that hold none of the types these files use.
namespace Core.PartMatch { }
namespace CuentasxCobrar { }
namespace WorkShop { }
namespace Bodega.Clases { }
namespace Bodega.Busqueda { }
namespace Galnelin.Class.Datos { }
