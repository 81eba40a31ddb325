// Stand-in for the Boo runtime (Boo.Lang), which the converted scripts still name.
using System;

namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }
	}
}
