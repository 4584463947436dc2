// Stands in for the UnityScript runtime (UnityScript.Lang) that the scripts, converted from UnityScript, call.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
	}

	public static class UnityRuntimeServices
	{
		public static System.Collections.IEnumerator GetEnumerator(object obj)
		{
			// A null list, as a failed query leaves it, yields nothing.
			return ((System.Collections.IEnumerable) obj ?? new Array()).GetEnumerator();
		}
	}
}
