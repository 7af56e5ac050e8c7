/*
 * Exposes LeanCloud.Storage.LCRanking to Lua through the ToLua bridge. Register declares a Lua
 * class with a constructor, a tostring metamethod and seven read-only properties, each bound to a
 * static callback. Each callback reads its arguments from the Lua stack, does the C# work, pushes
 * one result and returns the number of values pushed. Exceptions are caught and turned into Lua
 * errors rather than escaping into native code.
 */
using System;
using LuaInterface;

public class LeanCloud_Storage_LCRankingWrap
{
	/// <summary>
	/// Declares the class with System.Object as its base; every member must be registered between
	/// BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LeanCloud.Storage.LCRanking), typeof(System.Object));
		L.RegFunction("New", _CreateLeanCloud_Storage_LCRanking);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter registers no write callback, so these names can only be read
		// from Lua.
		L.RegVar("Rank", get_Rank, null);
		L.RegVar("User", get_User, null);
		L.RegVar("Object", get_Object, null);
		L.RegVar("Entity", get_Entity, null);
		L.RegVar("StatisticName", get_StatisticName, null);
		L.RegVar("Value", get_Value, null);
		L.RegVar("IncludedStatistics", get_IncludedStatistics, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as callable from native code, which ahead-of-time compiled platforms need
	/// for callbacks handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLeanCloud_Storage_LCRanking(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count; only the zero-argument form is accepted, so
			// New() builds an object while New(1) raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LeanCloud.Storage.LCRanking obj = new LeanCloud.Storage.LCRanking();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LeanCloud.Storage.LCRanking.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Rank(IntPtr L)
	{
		// Declared before the try so the catch can pass it, with the nil-index message, to
		// toluaL_exception along with the exception.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A non-LCRanking first argument fails this cast, and a null one fails on the property
			// read; both land in the catch.
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			int ret = obj.Rank;
			// The int Rank is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Rank on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_User(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			LeanCloud.Storage.LCUser ret = obj.User;
			// User is pushed as an object reference; Object and IncludedStatistics below follow
			// the same path.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index User on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Object(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			LeanCloud.Storage.LCObject ret = obj.Object;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Object on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Entity(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			string ret = obj.Entity;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Entity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StatisticName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			string ret = obj.StatisticName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StatisticName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Value(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			double ret = obj.Value;
			// The double Value is pushed as a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IncludedStatistics(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LeanCloud.Storage.LCRanking obj = (LeanCloud.Storage.LCRanking)o;
			System.Collections.ObjectModel.ReadOnlyCollection<LeanCloud.Storage.LCStatistic> ret = obj.IncludedStatistics;
			// The read-only collection is pushed whole as an object reference, not copied into a
			// Lua table.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IncludedStatistics on a nil value");
		}
	}
}
