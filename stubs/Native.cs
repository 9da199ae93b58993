// Stand-in for ScriptHookDotNet's native calls into GTA IV: not the real library. Host.CallNative
// answers the few natives whose answer the script reads and records every call. See README.md.
using System;

namespace GTA.Native
{
	public static class Function
	{
		public static void Call(string name, params object[] args)
		{
			Host.CallNative(name, args);
		}

		public static T Call<T>(string name, params object[] args)
		{
			object result = Host.CallNative(name, args);
			return result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T));
		}
	}

	/// <summary>A value a native writes into.</summary>
	public class Pointer
	{
		private object value = 0;

		public Pointer(Type type) { }

		public void SetValue<T>(T value) { this.value = value; }

		public override string ToString() { return "pointer"; }

		public static implicit operator int(Pointer pointer) { return Convert.ToInt32(pointer.value); }

		public static implicit operator Pointer(int value)
		{
			var pointer = new Pointer(typeof(int));
			pointer.SetValue(value);
			return pointer;
		}
	}
}
