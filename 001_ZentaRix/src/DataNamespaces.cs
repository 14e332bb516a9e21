// Namespaces that files of the client import with "using" but that hold no type the code uses.
// They are declared empty so those imports resolve.

namespace T3DBTool { }
namespace T3Helper { }
namespace G3UISP3DLib { }
namespace WhiteCat { }
namespace Sheet { }
namespace T3UI { }
namespace Fx { }
namespace GameS2C { }
namespace T3Base { }
namespace T3Msg { }
namespace T3RemoteFile { }
namespace Logger { }
namespace RedAlert { }
namespace MessageLooseKit { }
namespace ChatMsg { }
namespace T3TableDataManager { }
