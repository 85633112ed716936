// Namespaces the PersistenceSerializer pieces name only in `using` lines and that nothing declares: each is declared empty so the using resolves.
namespace com.torvinex.general { }
namespace com.torvinex.persistence { }
namespace com.torvinex.wolf.persistence.building { }
namespace com.torvinex.wolf.persistence.massive.building { }
namespace com.torvinex.wolf.persistence.massive.map { }
namespace com.torvinex.wolf.persistence.massive.planet { }
namespace globalgameconfiguration { }
namespace playerstate { }
namespace Privilia.WolfGame { }
