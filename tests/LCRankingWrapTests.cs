/*
 * Runs the registered ranking wrap in a real Lua state, one fresh state per test. C# objects go
 * into Lua globals as userdata, Lua chunks assert on them, and globals are read back to compare
 * identity. A failed Lua assert comes out of DoString as an exception and fails the test.
 */
using System.Collections.Generic;
using KeraLua;
using LeanCloud.Storage;
using LuaInterface;
using Xunit;

public class LCRankingWrapTests
{
	readonly LuaState state = new LuaState();

	public LCRankingWrapTests()
	{
		LeanCloud_Storage_LCRankingWrap.Register(state);
	}

	void SetGlobal(string name, object obj)
	{
		// PushObject leaves the userdata on top of the stack, and SetGlobal pops it into the
		// global.
		ToLua.PushObject(state.L, obj);
		Lua.FromIntPtr(state.L).SetGlobal(name);
	}

	object Global(string name)
	{
		Lua.FromIntPtr(state.L).GetGlobal(name);
		// ToObject finds the pushed object by the userdata's address, giving null for any other
		// value.
		return ToLua.ToObject(state.L, -1);
	}

	[Fact]
	public void RegisterAndNewGiveARankingToLua()
	{
		state.DoString("r = LeanCloud.Storage.LCRanking.New()");
		Assert.IsType<LCRanking>(Global("r"));
	}

	[Fact]
	public void GettersGiveTheRankingsValues()
	{
		LCRanking ranking = new LCRanking { Rank = 3, User = new LCUser(), Object = new LCObject(), Entity = "player", StatisticName = "score", Value = 1.5, IncludedStatistics = new List<LCStatistic>().AsReadOnly() };
		SetGlobal("r", ranking);
		state.DoString(@"assert(math.type(r.Rank) == 'integer' and r.Rank == 3, r.Rank)
			assert(r.Entity == 'player' and r.StatisticName == 'score' and r.Value == 1.5)
			user, object, statistics = r.User, r.Object, r.IncludedStatistics");
		// Same proves the getters hand back the very objects stored on the ranking.
		Assert.Same(ranking.User, Global("user"));
		Assert.Same(ranking.Object, Global("object"));
		Assert.Same(ranking.IncludedStatistics, Global("statistics"));
	}

	[Fact]
	public void TostringGivesTheRankingsToString()
	{
		state.DoString("assert(tostring(LeanCloud.Storage.LCRanking.New()) == 'LeanCloud.Storage.LCRanking')");
	}

	[Fact]
	public void ErrorsRaiseTheirMessagesInTheScript()
	{
		SetGlobal("user", new LCUser());
		// find with plain set to true matches the message literally, so its dots are not patterns;
		// calling c.__index directly reaches the getter's nil and cast checks.
		state.DoString(@"local function fails(message, f, ...)
				local ok, m = pcall(f, ...)
				assert(not ok and m:find(message, 1, true), m)
			end
			local c = LeanCloud.Storage.LCRanking
			fails('invalid arguments to ctor method: LeanCloud.Storage.LCRanking.New', c.New, 1)
			fails('attempt to index Rank on a nil value', c.__index, nil, 'Rank')
			fails('Unable to cast object of type', c.__index, user, 'Rank')
			fails('read-only', function() c.New().Rank = 1 end)");
	}
}
