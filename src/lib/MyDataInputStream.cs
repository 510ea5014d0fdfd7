/*
 * Reads bytes from a stream: available tells how many are left, and readFully reads exactly the
 * number asked for or throws when the stream ends first.
 */
using System.IO;

namespace lib
{
	public class MyDataInputStream
	{
		private readonly Stream stream;

		public MyDataInputStream(Stream stream)
		{
			this.stream = stream;
		}

		public int available()
		{
			return (int)(stream.Length - stream.Position);
		}

		public void readFully(byte[] b, int off, int len)
		{
			while (len > 0)
			{
				int read = stream.Read(b, off, len);
				if (read <= 0)
				{
					throw new EndOfStreamException();
				}
				off += read;
				len -= read;
			}
		}

		public void close()
		{
			stream.Dispose();
		}
	}
}
