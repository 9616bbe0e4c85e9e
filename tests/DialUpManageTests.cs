/*
 * Checks that DialUpManage dials the saved PPPoE entry once, does not redial while connected, and
 * after a hang-up redials with credentials saved by an earlier instance. Each test gets its own
 * state file path and uses the stubs/dialup folder as its working directory. Dispose restores the
 * directory and deletes the file.
 */
using System;
using System.IO;
using GoogleMap.DownloadManage;
using Xunit;

namespace GoogleMap.Tests
{
    // Runs DialUpManage against the cmd.exe and rasdial.exe stand-ins in stubs/dialup, which keep
    // the connected entry ("name TAB user TAB password" a line) in the file DIALUP_STATE names.
    public class DialUpManageTests : IDisposable
    {
        private readonly string state = Path.GetTempFileName();
        private readonly string directory = Environment.CurrentDirectory;

        public DialUpManageTests()
        {
            // GetTempFileName creates the file, so it is deleted at once. Each test then starts
            // with no state file, which GetDialUpState must report as not connected.
            File.Delete(state);
            Environment.SetEnvironmentVariable("DIALUP_STATE", state);
            Environment.CurrentDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/dialup");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = directory;
            File.Delete(state);
        }

        [Fact]
        public void RunDialUpDialsTheStoredEntryOnce()
        {
            using (DialUpManage dialUp = new DialUpManage())
            {
                Assert.False(dialUp.GetDialUpState());
                dialUp.UpdateDialUpInfo("宽带连接", "user", "it's \"secret\"");
                dialUp.RunDialUp();
                Assert.Equal("宽带连接\tuser\tit's \"secret\"\n", File.ReadAllText(state));
                Assert.True(dialUp.GetDialUpState());
                dialUp.UpdateDialUpInfo("宽带连接", "user", "changed");
                // Dialling again while connected must leave the first password in the state file,
                // so RunDialUp does not redial an entry that is already up.
                dialUp.RunDialUp();
                Assert.Equal("宽带连接\tuser\tit's \"secret\"\n", File.ReadAllText(state));
            }
        }

        [Fact]
        public void SetDialUpStateHangsUpAndDialsAgain()
        {
            using (DialUpManage dialUp = new DialUpManage())
            {
                dialUp.UpdateDialUpInfo("宽带连接", "user", "first");
                dialUp.RunDialUp();
                dialUp.UpdateDialUpInfo("宽带连接", "user", "second");
            }
            // A fresh instance dials with "second": the credentials the first instance saved but
            // never dialled.
            using (DialUpManage dialUp = new DialUpManage())
            {
                dialUp.SetDialUpState(true);
                Assert.Equal("宽带连接\tuser\tsecond\n", File.ReadAllText(state));
                Assert.True(dialUp.GetDialUpState());
            }
        }
    }
}
