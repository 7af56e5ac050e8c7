// The host's part: a Lua state, the ranking wrap registered on it, and the Lua script named on the
// command line run. A Lua error ends it with Lua's message.
using System;

LuaInterface.LuaState state = new LuaInterface.LuaState();
LeanCloud_Storage_LCRankingWrap.Register(state);
try
{
	state.DoFile(args[0]);
}
catch (Exception e)
{
	Console.Error.WriteLine(e.Message);
	return 1;
}
return 0;
