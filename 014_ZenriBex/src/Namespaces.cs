// Namespaces of the library that forms name in using lines (ZenriBex.Msg in the main window,
// ZenriBex.DBTypes in SytaVo.SQL...). No file uses a type of them, so each holds only an internal
// marker that makes the namespace exist.
namespace ZenriBex.Msg { internal static class NamespaceMarker { } }
namespace ZenriBex.Val { internal static class NamespaceMarker { } }
namespace ZenriBex.Tools { internal static class NamespaceMarker { } }
namespace ZenriBex.TextBoxes { internal static class NamespaceMarker { } }
namespace ZenriBex.Efektywnie { internal static class NamespaceMarker { } }
namespace ZenriBex.Controls { internal static class NamespaceMarker { } }
namespace ZenriBex.Areas { internal static class NamespaceMarker { } }
namespace ZenriBex.DBTypes { internal static class NamespaceMarker { } }
