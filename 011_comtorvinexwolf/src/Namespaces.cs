// Namespaces the wolf protocol/config files name only in `using` lines and that nothing declares: each is declared empty so the using resolves.
namespace com.torvinex.protobuf { }
namespace com.torvinex.protobuf.extension { }
namespace com.torvinex.wolf.BaseClasses { }
namespace com.torvinex.wolf.protobuf { }
namespace com.torvinex.wolf.translationconfig { }
namespace dynamicgame.core { }
