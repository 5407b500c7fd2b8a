/*
 * Checks that DAKsCache stores codes in a folder and loads them back. A new folder loads as empty.
 * A second Save replaces the stored list instead of adding to it, so a fresh cache over the same
 * folder loads only the last list.
 */
using System.Collections.Generic;
using System.IO;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    public class DAKsCacheTests
    {
        [Fact]
        public void SavedCodesLoadBackAndEachSaveReplacesTheFile()
        {
            // "DAK" sits under a random temp folder, so each run starts empty.
            string lDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "DAK");
            try
            {
                var lCache = new DAKsCache(lDir);
                Assert.Empty(lCache.Load());

                lCache.Save(new List<DAKCode> { new DAKCode("ABCD", "EFGH", "IJKL", "MNOP"), new DAKCode("QRST", "UVWX", "YZAB", "CDEF") });
                lCache.Save(new List<DAKCode> { new DAKCode("QRST", "UVWX", "YZAB", "CDEF") });

                Assert.Equal(new[] { new DAKCode("QRST", "UVWX", "YZAB", "CDEF") }, new DAKsCache(lDir).Load());
            }
            finally
            {
                // The random parent folder is deleted, not just "DAK", so nothing is left in the
                // temp folder.
                Directory.Delete(Path.GetDirectoryName(lDir), true);
            }
        }
    }
}
