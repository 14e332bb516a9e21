// Namespaces that files of the protocol part import (using X;) but from which they take no type:
// the generated contracts (Tbs, pb) and handlers (T3Globalization, Models, Msg, Net) find all their
// types in ZentaRix, T3Network and the other namespaces they import.
namespace Tbs { }
namespace pb { }
namespace T3Globalization { }
namespace Models { }
namespace Msg { }
namespace Net { }
