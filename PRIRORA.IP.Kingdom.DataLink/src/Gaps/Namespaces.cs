// Namespaces that the Kingdom Connector's files import and that hold none of the types they use:
// declared so the imports resolve.
namespace Callemex.Data.Objects.Queries { }
namespace Callemex.Data.Repository.Filters { }
namespace Callemex.Data.Repository.Resolvers { }
namespace Callemex.Entities.Internal { }
namespace Callemex.Entities.Methon { }
namespace Callemex.Entities.System { }
namespace Callemex.Basics { }
namespace Callemex.Geophysics { }
namespace Callemex.SDK { }
namespace Callemex.Iterators { }
namespace DALDELIO.Common.Controls.WinForms.Converters { }
namespace DALDELIO.Common.Utils.Classes { }
namespace FENVITEC.Core.Services { }
namespace FENVITEC.Core.UI.Services { }
namespace FENVITEC.IP.API.Controllers { }
namespace FENVITEC.IP.API.Events { }
namespace FENVITEC.IP.Core.Services { }
namespace FENVITEC.IP.UI.Services.Enums { }
namespace FENVITEC.IP.UI.WinForms.Controls.Curves { }
namespace FENVITEC.IP.UI.WinForms.DelphiConversion { }
namespace FENVITEC.IP.UI.WinForms.ZoneManagement { }
namespace FENVITEC.UI { }
namespace FENVITEC.Utils.Controls.Interfaces { }
namespace FENVITEC.Utils.Exceptions { }
namespace FENVITEC.Utils.NET.Events { }
namespace FENVITEC.Utils.NET.Threading { }
namespace PRIRORA.Common.EventAggregation.API.Farm { }
namespace PRIRORA.Common.Modules.EventResults.EventAggregation { }
namespace PRIRORA.Common.Modules.Services { }
namespace PRIRORA.Common.Sdk { }
namespace PRIRORA.IP.Kingdom.Common.Interfaces { }
namespace PRIRORA.IP.Kingdom.DataLink.Events { }
namespace PRIRORA.IP.Kingdom.DataLink.Logs { }
namespace PRIRORA.IP.Kingdom.DataLink.Meta { }
namespace PRIRORA.IP.Kingdom.DataLink.Positions { }
namespace PRIRORA.IP.Kingdom.DataLink.UI.Controls { }
namespace PRIRORA.IP.Kingdom.DataLink.UI.Properties { }
namespace PRIRORA.IP.Kingdom.DataLink.Wizard { }

namespace PRIRORA.IP.Kingdom.Common.Logging
{
    /// <summary>The Kingdom Connector's log, named by an alias of the export form; nothing writes to it.</summary>
    public interface ILogger { }
}
