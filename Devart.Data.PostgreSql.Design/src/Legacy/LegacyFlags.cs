/*
 * Handle ignores its argument, and IsEnabled returns true for every input.
 */
using System.Reflection;

namespace Devart.Legacy
{
	[Obfuscation]
	internal class LegacyFlags
	{
		public static void Handle(int param) { }
		public static bool IsEnabled(int forceReplication)
		{
			return true;
		}
	}
}
