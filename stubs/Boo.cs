// Stand-in for the UnityScript runtime (Boo.Lang and UnityScript.Lang), which no package registry
// serves: the loose equality and addition of Boo's RuntimeServices, and UnityScript's Array.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's ==: numbers compare by value whatever their boxed type.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		/// <summary>UnityScript's +: joins text when either side is a string, else adds numbers.</summary>
		public static object op_Addition(object lhs, object rhs)
		{
			if (lhs is string || rhs is string) return string.Concat(lhs, rhs);
			return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
		}
	}
}

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable Array of any values.</summary>
	public class Array : ArrayList
	{
		public int length { get { return Count; } }
		public void Push(object value) { Add(value); }
		public override string ToString() { return string.Join(",", ToArray()); }
	}
}
