/*
 * Reads bundled assets from the installed package and reads, writes and deletes records in the
 * app's local folder, blocking on each asynchronous storage call until it finishes. loadRMS tries
 * a zoom-specific asset before the saved record. The string and int helpers layer a repeating-key
 * XOR and a single-byte format on top of loadRMS and saveRMS.
 */
using System;
using System.IO;
using Windows.ApplicationModel;
using Windows.Storage;


namespace lib
{
	public class RecordStore
	{
		/// <summary>
		/// Drops one leading slash and turns the rest into a backslash path under the assets
		/// folder, so "/a/b.png" becomes "Assets\a\b.png".
		/// </summary>
		public static String getResourcePath(String fileName)
		{
			if (fileName[0] == '/')
			{
				fileName = fileName.Substring(1);
			}
			return assetsDir + fileName.Replace('/', '\\');
		}
        public static Stream getResourceAsStream(String fileName)
        {
            return assetsFolder.GetFileAsync(getResourcePath(fileName)).AsTask().GetAwaiter().GetResult().OpenStreamForReadAsync().GetAwaiter().GetResult();
        }

        public static Stream getDataReadStream(String fileName)
        {
            return dataFolder.GetFileAsync(fileName).AsTask().GetAwaiter().GetResult().OpenStreamForReadAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Creates the record or replaces an existing one, so its earlier content is lost before
        /// anything is written.
        /// </summary>
        public static Stream getDataWriteStream(String fileName)
        {
           return dataFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting).AsTask().GetAwaiter().GetResult().OpenStreamForWriteAsync().GetAwaiter().GetResult();
        }

		/// <summary>
		/// Any failure, including a record that does not exist, is swallowed.
		/// </summary>
		public static void deleteRMS(String fileName)
		{
			try
			{
                dataFolder.GetFileAsync(fileName).AsTask().GetAwaiter().GetResult().DeleteAsync().AsTask().GetAwaiter().GetResult();

            }
			catch (Exception)
			{
			}
		}
        
		static String assetsDir =  @"Assets\";

        static Windows.Storage.StorageFolder assetsFolder = Package.Current.InstalledLocation;
        static Windows.Storage.StorageFolder dataFolder  = ApplicationData.Current.LocalFolder;


		/// <summary>
		/// ENCODE AND DECODE ******************
		/// </summary>
		public static byte[] key = { (byte)'K', (byte)'E', (byte)'Y', (byte)'K', (byte)'E', (byte)'Y' };

		/// <summary>
		/// XORs each byte in place with key[i % key.Length], so byte 7 uses key[1]. Applying it
		/// twice restores the input, which is why decode matches it.
		/// </summary>
		public static byte[] encode(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = (byte)(data[i] ^ key[i % key.Length]);
			}
			return data;
		}

		public static byte[] decode(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = (byte)(data[i] ^ key[i % key.Length]);
			}
			return data;
		}


		public static void clearAll()
		{
			deleteRMS("nj_arrow");
			deleteRMS("nj_effect");
			deleteRMS("nj_image");
			deleteRMS("nj_part");
			deleteRMS("nj_skill");
			deleteRMS("data");
			deleteRMS("dataVersion");
			deleteRMS("map");
			deleteRMS("mapVersion");
			deleteRMS("skill");
			deleteRMS("killVersion");
			deleteRMS("item");
			deleteRMS("itemVersion");
		}

		public static byte[] loadRMS(String name)
		{
			try
			{
				CRes.println("Load RMS: " + name);
				Stream @is;
				try
				{
					// With zoomLevel 2 and name "map" this asks for "Assets\x2\x2\Smallmap.png".
					// Any failure falls back to the record in the local folder.
					@is = getResourceAsStream("x" + mGraphics.zoomLevel + "/x" + mGraphics.zoomLevel + "/Small" + name + ".png");
				}
                
				catch (Exception)
				{
					@is = getDataReadStream(name);
				}
				MyDataInputStream dis = new MyDataInputStream(@is);
				byte[] buff = new byte[dis.available()];
				dis.readFully(buff, 0, buff.Length);
				dis.close();
				return buff;
			}
			catch (Exception)
			{
			}
			// Reached when both sources fail or reading throws.
			return null;
		}

		public static int loadRMSInt(String name)
		{
			byte[] buff = loadRMS(name);
			if (buff == null)
			{
				return -1;
			}
			// Returns only the first byte, read as signed, so a saved 200 loads as -56.
			return (sbyte)buff[0];
		}

		public static String loadRMSString(String name)
		{
			byte[] buff = loadRMS(name);
			if (buff == null)
			{
				return null;
			}
			buff = decode(buff);
			try
			{
                 return System.Text.Encoding.GetEncoding("UTF-8").GetString(buff, 0, buff.Length);

            }
			catch (Exception)
			{
			}
            // Used only when UTF-8 decoding throws.
            return new String(SupportClass.ToCharArray(buff));

		}

		public static void saveRMS(String name, byte[] data)
		{
			if (name == null)
			{
				// A null name writes nothing. Write errors are printed and not rethrown.
				return;
			}
			CRes.println("Save RMS: " + name);

			MyDataOutputStream dos = null;
			try
			{
				dos = new MyDataOutputStream(getDataWriteStream(name));
				dos.write(data, 0, data.Length);
				dos.flush();
			}
			catch (Exception ex)
			{
                SupportClass.WriteStackTrace(ex);
			}
			finally
			{
				try
				{
					dos.close();
				}
				catch (Exception)
				{
				}
			}
		}

		public static void saveRMSInt(String name, int val)
		{
			// Keeps only the low eight bits, so 300 is stored as 44.
			saveRMS(name, new byte[] { (byte)val });
		}

		public static void saveRMSString(String name, String val)
		{
            saveRMS(name, encode(System.Text.Encoding.GetEncoding("UTF-8").GetBytes(val)));
		}
	}

}
