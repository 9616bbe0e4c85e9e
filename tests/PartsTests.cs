/*
 * Checks three small pieces. NotImageState gives an empty progress text, GoogleListBox replaces
 * its last entry on update, and KeyTableLicenseProvider refuses a type that no key table grants.
 * The assembly attribute turns off parallel test runs, because the other test classes change the
 * current directory, environment variables and Console.Out.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GoogleMap.Controls;
using GoogleMap.DownloadManage;
using Licensing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GoogleMap.Tests
{
    public class PartsTests
    {
        [LicenseProvider(typeof(KeyTableLicenseProvider))]
        private class Licensed
        {
        }

        [Fact]
        public void NotImageStateGivesNoProgressText()
        {
            DownloadState state = new NotImageState();
            Assert.Equal("", state.PerformOperation("task", 3, 10, "5"));
        }

        [Fact]
        public void GoogleListBoxAddsThenUpdatesTheLastEntry()
        {
            ListBox listBox = new ListBox();
            GoogleListBox entries = new GoogleListBox(listBox);
            entries.AddItemToListBox("first");
            entries.AddItemToListBox("second");
            entries.UpdateItemToListBox("second, done");
            Assert.Equal(new[] { "first", "second, done" }, listBox.Items.Cast<string>());
        }

        [Fact]
        public void LicenceIsRefusedWithoutAKeyTable()
        {
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Licensed)));
        }
    }
}
