// Stand-in for the TorviNex.JBConsole namespace of the console plug-in, which the game only names in a `using` line: declared empty so the using line resolves.
namespace TorviNex.JBConsole { }
