// Stand-in for the FacebookAccess namespace of the Facebook plug-in, which the game only names in `using` lines: declared empty so the using lines resolve.
namespace FacebookAccess { }
