using System.IO;
using EVMETOR.DownLoad.Sys;
using Xunit;

namespace DownLoad.Tests
{
    /// <summary>
    /// The rules the download jobs rest on, through the program's own classes: break points and the
    /// incremental import, bad zips, the item.db check (in a POS folder, see Driver) and the mailbox.
    /// </summary>
    [Collection("DownLoad")]
    public class RuleTests
    {
        [Fact]
        public void BreakPointResumesAndIncrementalMergesByKey()
        {
            using (PosFolder pos = new PosFolder(null)) pos.Run("BreakPoint");
        }

        [Fact]
        public void BadZipIsRefused()
        {
            using (PosFolder pos = new PosFolder(null)) pos.Run("BadZip");
        }

        [Fact]
        public void ItemDbOfAnotherShapeIsRebuilt()
        {
            using (PosFolder pos = new PosFolder(null)) pos.Run("CheckDb");
        }

        [Fact]
        public void MailboxCommandIsTakenOnce()
        {
            using (PosFolder pos = new PosFolder(null))
            {
                RetailGlobal.InitFile = pos.IniFile;
                Assert.True(new PipeHelper().PipeSendData("EVMETOR.Download.eShop5.command", new System.Text.StringBuilder("command\tauto\tgetall")));
                PipeHelper down = new PipeHelper();
                Assert.Equal("command\tauto\tgetall", down.PipeGetData("EVMETOR.Download.eShop5.command"));
                Assert.Equal(string.Empty, down.PipeGetData("EVMETOR.Download.eShop5.command"));
            }
        }
    }
}
