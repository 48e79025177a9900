// Stand-in for the game engine's AndroidJavaObject: it makes the plugin class that it names (the
// Android ad plugin stand-in in stubs/Android) and hands each call to it.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly object plugin;

		public AndroidJavaObject(string className, params object[] args)
		{
			plugin = Activator.CreateInstance(Type.GetType(className), args);
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)plugin.GetType().GetMethod(methodName).Invoke(plugin, args);
		}
	}
}
