/*
 * Stand-in for the Windows Runtime storage API, which only a Windows app host has, holding just the
 * members RecordStore calls and doing their work over the file system. The installed location is
 * the program's own folder and the local folder is LocalState inside it, made when missing. Names
 * may use backslashes, as Windows paths do; a file that is not there fails with
 * FileNotFoundException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
	/// <summary>
	/// A storage call running in the background; AsTask hands on its task.
	/// </summary>
	public sealed class AsyncOperation<TResult>
	{
		private readonly Task<TResult> task;

		public AsyncOperation(Func<TResult> work)
		{
			task = Task.Run(work);
		}

		public Task<TResult> AsTask()
		{
			return task;
		}
	}
}

namespace Windows.ApplicationModel
{
	public sealed class Package
	{
		public static Package Current { get; } = new Package();

		public Windows.Storage.StorageFolder InstalledLocation { get; } = new Windows.Storage.StorageFolder(AppContext.BaseDirectory);
	}
}

namespace Windows.Storage
{
	public enum CreationCollisionOption
	{
		ReplaceExisting
	}

	public sealed class ApplicationData
	{
		public static ApplicationData Current { get; } = new ApplicationData();

		public StorageFolder LocalFolder { get; } = new StorageFolder(Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "LocalState")).FullName);
	}

	public sealed class StorageFolder
	{
		private readonly String path;

		public StorageFolder(String path)
		{
			this.path = path;
		}

		private String PathOf(String name)
		{
			return Path.Combine(path, name.Replace('\\', Path.DirectorySeparatorChar));
		}

		public AsyncOperation<StorageFile> GetFileAsync(String name)
		{
			String file = PathOf(name);
			return new AsyncOperation<StorageFile>(() =>
			{
				if (!File.Exists(file))
				{
					throw new FileNotFoundException("File not found: " + name, file);
				}
				return new StorageFile(file);
			});
		}

		/// <summary>
		/// Creates the file, or empties it when it exists already.
		/// </summary>
		public AsyncOperation<StorageFile> CreateFileAsync(String name, CreationCollisionOption option)
		{
			String file = PathOf(name);
			return new AsyncOperation<StorageFile>(() =>
			{
				File.Create(file).Dispose();
				return new StorageFile(file);
			});
		}
	}

	public sealed class StorageFile
	{
		private readonly String path;

		public StorageFile(String path)
		{
			this.path = path;
		}

		public Task<Stream> OpenStreamForReadAsync()
		{
			return Task.Run<Stream>(() => File.OpenRead(path));
		}

		public Task<Stream> OpenStreamForWriteAsync()
		{
			return Task.Run<Stream>(() => new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write));
		}

		/// <summary>
		/// Its result is true once the file is gone.
		/// </summary>
		public AsyncOperation<bool> DeleteAsync()
		{
			return new AsyncOperation<bool>(() =>
			{
				File.Delete(path);
				return true;
			});
		}
	}
}
