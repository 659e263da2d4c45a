// Written for the build: namespaces that first-commit event classes import with a using directive and that no file
// declares (the names those files take come from SupplyTrack.Objects, .BLL, .Tools, which they also import).
// Each import needs one type in the namespace for it to resolve. MacroSecurity: a library of the maker imported the same
// way by two event files, nothing taken from it. (SupplyTrack.Enum, .Constants, .Service, .Security and .Busqueda get no
// holder: a namespace of that name would hide System.Enum, the Constants and Objects.Service classes etc. from all
// SupplyTrack code, so those imports are commented out in the event files.)
namespace MacroSecurity { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Bindings.ExceptionTrackDS { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Configurator { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.DataAccessUser { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Objects.Events { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Objects.Miscelaneous { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Objects.SearchFilter { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Objects.SearchResult { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Shared.Objects { internal static class EventsNamespaceHolder { } }
namespace SupplyTrack.Web.UserControls { internal static class EventsNamespaceHolder { } }
namespace MbUtils.Enum { internal static class EventsNamespaceHolder { } }
