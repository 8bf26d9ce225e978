// Stand-in for the Boo runtime library: the scripts import these namespaces and use nothing in them.
// An empty namespace exists only in the assembly that compiles it, so this file is compiled with src.
namespace Boo.Lang { }
namespace Boo.Lang.Runtime { }
