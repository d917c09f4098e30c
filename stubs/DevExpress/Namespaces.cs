// Stand-in for DevExpress namespaces that the code imports but takes no type from: each needs one type to exist.
namespace DevExpress.XtraMap { internal static class Imported { } }
namespace DevExpress.Data.Filtering { internal static class Imported { } }
namespace DevExpress.Data.Helpers { internal static class Imported { } }
namespace DevExpress.XtraPrinting { internal static class Imported { } }
namespace DevExpress.XtraBars { internal static class Imported { } }
namespace DevExpress.XtraBars.Alerter { internal static class Imported { } }
namespace DevExpress.XtraBars.Docking { internal static class Imported { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class Imported { } }
