// Stand-in for the Boo language runtime (Boo.Lang.Runtime.RuntimeServices), which no package serves:
// the two operators that the scripts converted from Boo call, written from those calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins a number and a text as text.</summary>
		public static string op_Addition(int left, string right) => left + right;
		/// <summary>Compares two values, not references.</summary>
		public static bool EqualityOperator(object left, object right) => Equals(left, right);
	}
}
