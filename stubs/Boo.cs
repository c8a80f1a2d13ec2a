// Stand-in for the Boo language runtime (Boo.Lang), which no package registry serves: only
// RuntimeServices.op_Addition, which the converted scripts use for Boo's "+" on text.
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right)
		{
			return left + right;
		}

		/// <summary>Text and a number concatenate as text, the number written as Boo writes it.</summary>
		public static string op_Addition(string left, float right)
		{
			return left + right.ToString(CultureInfo.InvariantCulture);
		}
	}
}
