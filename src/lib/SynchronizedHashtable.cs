/*
 * Wraps a dictionary so that insert, lookup, removal, clearing and counting each run under a lock
 * on the instance, and a missing key yields the default value instead of throwing.
 */
using System.Collections.Generic;

namespace lib
{
	public sealed class SynchronizedHashtable<K, E> : Dictionary<K, E>
	{
		/// <summary>
		/// Overwrites the value when the key exists and adds it otherwise, so a repeated key never
		/// throws.
		/// </summary>
		public void Put(K key, E val)
		{
			lock (this)
			{
                if (ContainsKey(key))
				{
					this[key] = val;
					return;
				}
				else
				{
					Add(key, val);
				}
			}
		}

		public void clear()
		{
			lock (this)
			{
				Clear();
			}
		}

		public void remove(K key)
		{
			lock (this)
			{
				if (ContainsKey(key))
				{
					Remove(key);
				}
			}
		}



		public E Get(K key)
		{
			lock (this)
			{
				if (!ContainsKey(key))
				{
					return default(E);
				}
				return this[key];
			}
		}

		public Enumerator EnumerateKeys()
		{
			lock (this)
			{
				return GetEnumerator();
			}
		}

		public int Size()
		{
			lock (this)
			{
				return Count;
			}
		}
	}
}
