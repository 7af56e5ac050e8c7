// Stand-in for tolua#'s LuaInterface, the Lua binding that hosts the wrap in the game: only what the
// wrap, the example and the tests call, on a real Lua 5.4 through KeraLua. A C# function never raises
// a Lua error itself (that would longjmp over C# frames): it hands back false and the message, and a
// Lua wrapper raises it.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	public class LuaState
	{
		const string Prelude = @"
			local reg = debug.getregistry()
			function reg.tolua_class(name)
				local c, get = _G, {}
				for k in name:gmatch('[^.]+') do c[k] = c[k] or {} c = c[k] end
				c['.get'], reg[name] = get, c
				c.__index = function(o, k) local f = get[k] if f then return f(o) end return c[k] end
				c.__newindex = function(o, k) error('field ' .. k .. ' is read-only', 2) end
				return c
			end
			local function check(ok, ...) if ok then return ... end error((...), 0) end
			function reg.tolua_wrap(f) return function(...) return check(f(...)) end end";

		readonly Lua lua = new Lua();
		// Lua holds these delegates as C functions; the list keeps them from the GC.
		readonly List<LuaFunction> functions = new List<LuaFunction>();

		public LuaState()
		{
			DoString(Prelude);
		}

		public IntPtr L => lua.Handle;

		public void BeginClass(Type type, Type baseType)
		{
			lua.GetField((int)LuaRegistry.Index, "tolua_class");
			lua.PushString(type.FullName);
			lua.Call(1, 1);
		}

		public void RegFunction(string name, LuaCSFunction fn)
		{
			Push(fn);
			lua.SetField(-2, name);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			lua.GetField(-1, ".get");
			RegFunction(name, get);
			lua.Pop(1);
		}

		public void EndClass()
		{
			lua.Pop(1);
		}

		public void DoString(string chunk)
		{
			Run(lua.LoadString(chunk));
		}

		public void DoFile(string fileName)
		{
			Run(lua.LoadFile(fileName));
		}

		void Run(LuaStatus status)
		{
			if (status == LuaStatus.OK)
				status = lua.PCall(0, 0, 0);
			if (status != LuaStatus.OK)
			{
				string message = lua.ToString(-1);
				lua.Pop(1);
				throw new Exception(message);
			}
		}

		void Push(LuaCSFunction fn)
		{
			LuaFunction f = l =>
			{
				int n = fn(l);
				int count = n < 0 ? 1 : n;
				Lua state = Lua.FromIntPtr(l);
				state.PushBoolean(n >= 0);
				state.Insert(-count - 1);
				return count + 1;
			};
			functions.Add(f);
			lua.GetField((int)LuaRegistry.Index, "tolua_wrap");
			lua.PushCFunction(f);
			lua.Call(1, 1);
		}
	}

	public static class ToLua
	{
		// Each object pushed stands in Lua as a userdata; its address finds the object again.
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();

		public static void PushObject(IntPtr L, object obj)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (obj == null)
			{
				lua.PushNil();
				return;
			}
			objects[lua.NewUserData(0)] = obj;
			lua.GetMetaTable(obj.GetType().FullName);
			lua.SetMetaTable(-2);
		}

		public static object ToObject(IntPtr L, int index)
		{
			objects.TryGetValue(Lua.FromIntPtr(L).ToUserData(index), out object obj);
			return obj;
		}

		public static int op_ToString(IntPtr L)
		{
			LuaDLL.lua_pushstring(L, ToObject(L, 1)?.ToString());
			return 1;
		}
	}

	public static class LuaDLL
	{
		public static int lua_gettop(IntPtr L) => Lua.FromIntPtr(L).GetTop();

		public static void lua_pushinteger(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);

		public static void lua_pushnumber(IntPtr L, double n) => Lua.FromIntPtr(L).PushNumber(n);

		public static void lua_pushstring(IntPtr L, string s) => Lua.FromIntPtr(L).PushString(s);

		// A negative count tells the function's Lua wrapper to raise the message on top of the stack.
		public static int luaL_throw(IntPtr L, string message)
		{
			lua_pushstring(L, message);
			return -1;
		}

		public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
		{
			return luaL_throw(L, o == null && msg != null ? msg : e.Message);
		}
	}
}
