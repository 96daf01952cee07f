// Stand-in for Boo's runtime (outside code, which no package serves): the one operator the menu
// script calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins two values as text.</summary>
		public static string op_Addition(object left, object right) => string.Concat(left, right);
	}
}
