/*
 * Writes bytes to a stream, flushing and closing it when asked.
 */
using System.IO;

namespace lib
{
	public class MyDataOutputStream
	{
		private readonly Stream stream;

		public MyDataOutputStream(Stream stream)
		{
			this.stream = stream;
		}

		public void write(byte[] b, int off, int len)
		{
			stream.Write(b, off, len);
		}

		public void flush()
		{
			stream.Flush();
		}

		public void close()
		{
			stream.Dispose();
		}
	}
}
