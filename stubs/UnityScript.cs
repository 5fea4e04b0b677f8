// Stand-in for the UnityScript runtime (UnityScript.Lang), which no package registry serves:
// UnityScript's Array.
using System.Collections;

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
