/*
 * Wraps a list with vector-style methods that each lock the instance around one list operation, so
 * callers sharing a vector see each call complete as a whole. Reading the first or last element of
 * an empty vector returns the element type's default, while indexed access outside the range
 * throws.
 */
using System.Collections.Generic;
namespace lib
{
	public sealed class SynchronizedVector<E> : List<E>
	{
		public int Size()
		{
			lock (this)
			{
				return Count;
			}
		}

        /**
		 * Adds the specified component to the end of this vector, increasing its
		 * size by one. The capacity of this vector is increased if its size becomes
		 * greater than its capacity.
	   */

		public void addElement(E val)
		{
			lock (this)
			{
                Add(val);
			}
		}

		/// <summary>
		/// On an empty vector this returns default(E), which is null for reference types, rather
		/// than throwing.
		/// </summary>
		public E firstElement()
		{
			lock (this)
			{
				if (Count == 0)
				{
					return default(E);
				}
				return this[0];
			}
		}

        public E lastElement()
        {
            lock (this)
            {
                if (Count == 0)
                {
                    return default(E);
                }
                return this[Count-1];
            }

        }

		/// <summary>
		/// Checks 0 &lt;= index &lt; Count itself, so a vector of 3 asked for index 3 throws with
		/// the message "Out Range Vector: 3/3".
		/// </summary>
		public E elementAt(int index)
		{
			lock (this)
			{
				if (index < 0 || index >= Count)
				{
					throw new System.IndexOutOfRangeException("Out Range Vector: " + index + "/" + Count);
				}
				return this[index];
			}
		}

		public void removeAllElements()
		{
			lock (this)
			{
                Clear();
			}
		}
        

		public bool removeElement(E val)
		{
			lock (this)
			{
				return Remove(val);
			}
		}

		/// <summary>
		/// The element comes first and the index second, the reverse of the wrapped Insert call.
		/// </summary>
		public void insertElementAt(E val, int index)
		{
			lock (this)
			{
				Insert(index, val);
			}
		}

		public void removeElementAt(int index)
		{
			lock (this)
			{
				RemoveAt(index);
			}
		}

		public int indexOf(E val)
		{
			lock (this)
			{
				return IndexOf(val);
			}
		}

		public bool contains(E val)
		{
			lock (this)
			{
				return Contains(val);
			}
		}

        
        public void setElementAt(E val, int index)
        {
            lock (this)
            {
                if (index < 0 || index >= Count)
			    {
			        throw new System.IndexOutOfRangeException("Out Range Vector: " + index + "/" + Count);
			    }
		        this[index]=val;
            }

        }

	}
}
