/*
 * The rules SynchronizedVector and SynchronizedHashtable keep on ranges, empty vectors and keys.
 */
using System;
using lib;
using Xunit;

namespace tests
{
    public class CollectionTests
    {
        [Fact]
        public void VectorChecksRangeAndGivesDefaultWhenEmpty()
        {
            SynchronizedVector<string> vector = new SynchronizedVector<string>();
            // An empty vector gives the element type's default, null for string, from firstElement
            // and lastElement instead of throwing.
            Assert.Null(vector.firstElement());
            Assert.Null(vector.lastElement());

            vector.addElement("a");
            vector.addElement("b");
            vector.addElement("c");
            // Index 3 equals the size 3, one past the last element, so it throws, and the message
            // shows the index and then the size.
            IndexOutOfRangeException error = Assert.Throws<IndexOutOfRangeException>(() => vector.elementAt(3));
            Assert.Equal("Out Range Vector: 3/3", error.Message);
        }

        [Fact]
        public void HashtablePutReplacesAndGetOfMissingKeyGivesDefault()
        {
            SynchronizedHashtable<string, int> table = new SynchronizedHashtable<string, int>();
            table.Put("a", 1);
            // A second Put on key a replaces the value, so the size stays 1, and a missing key
            // gives int's default 0.
            table.Put("a", 2);

            Assert.Equal(2, table.Get("a"));
            Assert.Equal(1, table.Size());
            Assert.Equal(0, table.Get("missing"));
        }
    }
}
