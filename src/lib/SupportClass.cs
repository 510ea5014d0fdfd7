/*
 * Conversions and error reporting shared by the client: ToCharArray turns each byte into one char,
 * and WriteStackTrace writes an exception with its stack trace to standard error.
 */
using System;

namespace lib
{
	public class SupportClass
	{
		public static char[] ToCharArray(byte[] byteArray)
		{
			char[] chars = new char[byteArray.Length];
			for (int i = 0; i < byteArray.Length; i++)
			{
				chars[i] = (char)byteArray[i];
			}
			return chars;
		}

		public static void WriteStackTrace(Exception throwable)
		{
			Console.Error.WriteLine(throwable);
		}
	}
}
