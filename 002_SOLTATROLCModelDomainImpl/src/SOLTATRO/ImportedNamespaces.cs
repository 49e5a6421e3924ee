// Namespaces that the domain files import but use no member of.
namespace SOLTATRO.Xml { }
namespace SOLTATRO.Extensions { }
namespace SOLTATRO.Reporting { }
namespace SOLTATRO.WritingSystems { }
namespace SOLTATRO.LCModel.Core.Scripture { }
namespace SOLTATRO.LCModel.Core.WritingSystems { }
namespace SOLTATRO.LCModel.Utils { }
namespace SOLTATRO.LCModel.Infrastructure.Impl { }
