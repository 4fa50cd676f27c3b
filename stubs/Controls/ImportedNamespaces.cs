// Stand-in for namespaces of the maker's shared libraries and of third-party controls that the program's
// files import with `using` but take no type from. A namespace exists for another assembly only when a type
// is declared in it, so each gets one internal placeholder type (the compiler accepts a `using` of a namespace
// whose only types are internal). None of them is used.

namespace SysFramework.Misc { internal static class Placeholder { } }
namespace SysFramework.UI.Containers { internal static class Placeholder { } }
namespace SysFramework.Tools.SysImage { internal static class Placeholder { } }
namespace SysFramework.Tools.SysMessageBox { internal static class Placeholder { } }
namespace SysFramework.Tools.SysProgressBar { internal static class Placeholder { } }
namespace SysFramework.Tools.SysSplitContainer { internal static class Placeholder { } }
namespace DevComponents.DotNetBar { internal static class Placeholder { } }
namespace DevComponents.DotNetBar.Super { internal static class Placeholder { } }
namespace DevComponents.DotNetBar.SuperGrid.Style { internal static class Placeholder { } }
namespace CG.Controls.Grid { internal static class Placeholder { } }
namespace IStorage { internal static class Placeholder { } }
namespace StorageReader { internal static class Placeholder { } }
namespace TORTEZA.MailExaminerSystem.Model { internal static class Placeholder { } }
namespace TORTEZA.ComponentHelper { internal static class Placeholder { } }
namespace TORTEZA.SRSendMailLib { internal static class Placeholder { } }
namespace TORTEZA.Logger { internal static class Placeholder { } }
