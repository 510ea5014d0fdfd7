/*
 * Common helpers; println writes one line of trace to standard output.
 */
using System;

namespace lib
{
	public class CRes
	{
		public static void println(String str)
		{
			Console.WriteLine(str);
		}
	}
}
