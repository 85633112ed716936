// Stand-ins for Fabric audio namespaces the game only names in `using` lines (Fabric.Core, Fabric.Core.Events, Fabric.Core.Unity, Fabric.UI): declared empty so the using lines resolve.
namespace Fabric.Core { }
namespace Fabric.Core.Events { }
namespace Fabric.Core.Unity { }
namespace Fabric.UI { }
