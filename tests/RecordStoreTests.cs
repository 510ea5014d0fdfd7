/*
 * Saves, loads and deletes records through RecordStore over the storage stand-in, whose local
 * folder is LocalState beside the test assembly.
 */
using System;
using System.IO;
using System.Text;
using lib;
using Xunit;

namespace tests
{
    public class RecordStoreTests
    {
        /// <summary>
        /// This is the local folder RecordStore writes to, and each record is a file in it under
        /// the record's name.
        /// </summary>
        private static readonly string localState = Path.Combine(AppContext.BaseDirectory, "LocalState");

        [Fact]
        public void StringRecordRoundTripsAndIsStoredXored()
        {
            RecordStore.saveRMSString("t_string", "hello");

            byte[] stored = File.ReadAllBytes(Path.Combine(localState, "t_string"));
            // The stored bytes must differ from the plain UTF-8 bytes and equal what encode makes
            // of them, so saving encodes and loading decodes.
            Assert.NotEqual(Encoding.UTF8.GetBytes("hello"), stored);
            Assert.Equal(RecordStore.encode(Encoding.UTF8.GetBytes("hello")), stored);
            Assert.Equal("hello", RecordStore.loadRMSString("t_string"));
        }

        [Fact]
        public void IntRecordLoadsAndMissingRecordGivesNullOrMinusOne()
        {
            RecordStore.saveRMSInt("t_int", 42);

            Assert.Equal(42, RecordStore.loadRMSInt("t_int"));
            // A record that was never saved gives null from loadRMS and -1 from loadRMSInt.
            Assert.Null(RecordStore.loadRMS("t_never"));
            Assert.Equal(-1, RecordStore.loadRMSInt("t_never"));
        }

        [Fact]
        public void DeleteAndClearAllRemoveRecords()
        {
            RecordStore.saveRMSInt("t_delete", 1);
            RecordStore.saveRMSInt("item", 1);
            RecordStore.saveRMSInt("mapVersion", 1);

            RecordStore.deleteRMS("t_delete");
            // Deleting a record that does not exist is expected not to throw, or the test would
            // fail here.
            RecordStore.deleteRMS("t_never");
            RecordStore.clearAll();

            Assert.Null(RecordStore.loadRMS("t_delete"));
            Assert.Null(RecordStore.loadRMS("item"));
            Assert.Null(RecordStore.loadRMS("mapVersion"));
        }

        [Fact]
        public void LoadPrefersZoomAssetOverSavedRecord()
        {
            // With zoom level 2, loadRMS is expected to read Assets/x2/x2/Small plus the record
            // name plus .png in place of the saved record.
            string assetDir = Path.Combine(AppContext.BaseDirectory, "Assets", "x2", "x2");
            Directory.CreateDirectory(assetDir);
            File.WriteAllBytes(Path.Combine(assetDir, "Smallt_zoom.png"), new byte[] { 1, 2, 3 });
            RecordStore.saveRMS("t_zoom", new byte[] { 9 });
            mGraphics.zoomLevel = 2;
            try
            {
                Assert.Equal(new byte[] { 1, 2, 3 }, RecordStore.loadRMS("t_zoom"));
            }
            finally
            {
                // zoomLevel is static, so it is put back even when the assertion fails, which
                // keeps other tests at level 1, and back at 1 the saved record is loaded again.
                mGraphics.zoomLevel = 1;
            }
            Assert.Equal(new byte[] { 9 }, RecordStore.loadRMS("t_zoom"));
        }
    }
}
