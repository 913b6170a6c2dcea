// Stands in for the XPTable grid library (not to be had): own code written from the project's calls.
// The project imports these namespaces (using XPTable; XPTable.Editors; XPTable.Sorting) without
// naming a type from them; each holds one internal marker so the imports resolve.
namespace XPTable { internal static class NamespaceMarker { } }
namespace XPTable.Editors { internal static class NamespaceMarker { } }
namespace XPTable.Sorting { internal static class NamespaceMarker { } }
