/*
 * Checks what Main shows at start and on request: the drive list built from the disk images, the
 * device name of the selected drive, the unlicensed title, a drive added before Refresh, and the
 * version in the About dialog. None of these tests answers message boxes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Multi_Wipe_Version_0._4;
using Xunit;

namespace MultiWipe.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_lists_every_drive_in_disk_order_and_says_unlicensed()
        {
            // The expected sizes fit the byte count over 2^30, rounded to two places. For example,
            // 48 MiB is 0.046875, shown as 0.05, and 96 MiB is 0.09375, shown as 0.09.
            Desk.Images(64, 96, 48);
            using (var main = new Main())
            {
                var drives = Desk.Get<ComboBox>(main, "driveComboBox");
                Assert.Equal(new[]
                {
                    "PHYSICALDRIVE0  --  Disk Image  --  0.06 GB",
                    "PHYSICALDRIVE1  --  Disk Image  --  0.09 GB",
                    "PHYSICALDRIVE2  --  Disk Image  --  0.05 GB"
                }, drives.Items.Cast<string>());
                drives.SelectedIndex = 2;
                // Index 2 maps to the device name, not to the listed text.
                Assert.Equal(@"\\.\PHYSICALDRIVE2", main.DriveSelected());
                Assert.Equal("Multi-Wipe Version 1.0 Beta (unlicensed version)", main.Text);
            }
        }

        [Fact]
        public void Refresh_lists_an_image_added_after_start()
        {
            string dir = Desk.Images(8, 8);
            using (var main = new Main())
            {
                main.Show();
                // Written after Main has listed drives 0 and 1; only Refresh makes it the third
                // entry.
                File.WriteAllBytes(Desk.Image(dir, 2), new byte[96 << 20]);
                Desk.Click(main, "refreshButton");
                Assert.Equal("PHYSICALDRIVE2  --  Disk Image  --  0.09 GB", Desk.Get<ComboBox>(main, "driveComboBox").Items[2]);
            }
        }

        [Fact]
        public void Help_About_shows_the_version()
        {
            Desk.Images(8);
            using (var main = new Main())
            {
                main.Show();
                About about = Desk.Open<About>(main, "aboutToolStripMenuItem1");
                // The label text comes from the About constructor; the designer alone would leave
                // "Version".
                Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == "Version 1.0 Beta");
                about.Close();
            }
        }
    }
}
