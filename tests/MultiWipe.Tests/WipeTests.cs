/*
 * Runs whole wipes on the disk images through Main's buttons and checks the result in the image
 * bytes, the WipingWindow's status label and fields, the message box texts and the log file. Wipe
 * selects a drive, presses Wipe! and waits until the Boxes thread has answered a given number of
 * boxes and all of them have closed. The counts run on across wipes within one test, because Boxes
 * keeps a single list. AssertThird checks that only the first third of an image changed, which is
 * what an unlicensed copy wipes. Dispose ends any wipe still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Multi_Wipe_Version_0._4;
using Xunit;

namespace MultiWipe.Tests
{
    public class WipeTests : IDisposable
    {
        public void Dispose()
        {
            Desk.CloseWipes();
        }

        /// <summary>
        /// 512 KiB, the length that Desk.Drain reads as a wipe's first write. The random test
        /// samples that many bytes from the image's start.
        /// </summary>
        const int Buffer = 512 * 1024;

        /// <summary>
        /// Selects the drive and presses Wipe!, then waits for the given number of message boxes.
        /// </summary>
        internal static WipingWindow Wipe(Main main, int drive, Boxes boxes, int boxCount)
        {
            Desk.Get<ComboBox>(main, "driveComboBox").SelectedIndex = drive;
            Desk.Click(main, "wipeButton");
            // Both conditions are needed: the count shows the boxes came, and Closed shows none is
            // still on screen when the test reads the results.
            Desk.Until(() => boxes.Texts.Count >= boxCount && boxes.Closed);
            // Reads Main's private wiping field, which the refusal test finds null after a No.
            return Desk.Get<WipingWindow>(main, "wiping");
        }

        static Label Status(WipingWindow wiping)
        {
            return Desk.Get<Label>(wiping, "status");
        }

        /// <summary>
        /// The image's bytes up to a third of its size (the part an unlicensed copy wipes) and from
        /// there on; the length must not have changed.
        /// </summary>
        internal static void AssertThird(string image, int megabytes, Func<byte, bool> wiped)
        {
            byte[] bytes = File.ReadAllBytes(image);
            // For 96 MB the length is 100,663,296 bytes and a third is 33,554,432. So bytes 0 to
            // 33,554,431 must satisfy wiped, and the rest must keep the 0xFF fill from
            // Desk.Images.
            Assert.Equal(megabytes << 20, bytes.Length);
            Assert.True(bytes.Take(bytes.Length / 3).All(wiped));
            Assert.True(bytes.Skip(bytes.Length / 3).All(b => b == 0xFF));
        }

        [Fact]
        public void Unlicensed_zero_wipe_writes_a_third_and_the_whole_log()
        {
            string dir = Desk.Images(8, 96);
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes"))
            {
                main.Show();
                // Boxes: the wipe's first box (OK), its confirmation (Yes) and the end report (OK,
                // as the answers have run out).
                WipingWindow wiping = Wipe(main, 1, boxes, 3);
                Assert.Equal("Wiping Complete!", Status(wiping).Text);
                // An unlicensed wipe covers a third, and the end report gives this as 33%.
                Assert.StartsWith("33% of this drive was successfully wiped!", boxes.Texts[2]);
                AssertThird(Desk.Image(dir, 1), 96, b => b == 0);
                string log = Desk.Log();
                Assert.StartsWith("Multi-Wipe Logging for Disk Image", log);
                // The unlicensed log still has every line, with Successful: No and a request to
                // register.
                foreach (string line in new[] { "\tWipe Started: ", "\tWipe Ended: ", "\tNumber of Complete Wipes: 1", "\tSuccessful: No", "please register" })
                    Assert.Contains(line, log);
            }
        }

        [Fact]
        public void Custom_and_random_patterns_write_their_bytes()
        {
            string dir = Desk.Images(8, 96, 96);
            // Three answers per wipe; the second wipe's end report gets OK once the list runs out.
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "OK", "OK", "Yes"))
            {
                main.Show();
                Desk.Get<RadioButton>(main, "customRadioButton").Checked = true;
                // The custom pattern "A" is written as the byte 0x41.
                Desk.Get<TextBox>(main, "newPatternTextBox").Text = "A";
                Wipe(main, 1, boxes, 3);
                Desk.Get<RadioButton>(main, "randomRadioButton").Checked = true;
                Wipe(main, 2, boxes, 6);
                AssertThird(Desk.Image(dir, 1), 96, b => b == 0x41);
                byte[] random = File.ReadAllBytes(Desk.Image(dir, 2)).Take(Buffer).ToArray();
                // More than one distinct value in the first 512 KiB shows a random fill rather
                // than one repeated byte.
                Assert.True(random.Distinct().Count() > 1);
            }
        }

        [Fact]
        public void Verified_wipe_reports_verified_lives_on_and_unticks_Verify_Wipe()
        {
            string dir = Desk.Images(8, 96);
            // A verified wipe starts with three boxes, answered Yes, OK and Yes, and ends with a
            // fourth. The following unverified wipe takes OK, Yes and the default OK, for seven
            // boxes in all.
            using (var main = new Main())
            using (var boxes = new Boxes("Yes", "OK", "Yes", "OK", "OK", "Yes"))
            {
                main.Show();
                VerifiedWipe(main, boxes, dir);
                // After the verified wipe Main has cleared the Verify box, so the next wipe's
                // verifyWipe is false.
                Assert.False(Desk.Get<CheckBox>(main, "verifyCheckBox").Checked);
                Assert.False(Wipe(main, 1, boxes, 7).verifyWipe);
                // The verified wipe's window is gone; collecting its streams must not end the process.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Collecting, running finalizers and collecting again also frees objects that only
                // finalizable objects kept alive.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        [Fact]
        public void Verified_wipe_of_a_drive_that_cannot_be_opened_ends_in_an_error()
        {
            string dir = Desk.Images(8, 8);
            using (var main = new Main())
            using (var boxes = new Boxes("Yes", "OK", "Yes", "OK"))
            {
                main.Show();
                // Listed, then gone: opening it gives the invalid handle.
                File.Delete(Desk.Image(dir, 1));
                Desk.Get<CheckBox>(main, "verifyCheckBox").Checked = true;
                // The three start boxes (Yes, OK, Yes) of a verified wipe come first, then the
                // error report as the fourth.
                WipingWindow wiping = Wipe(main, 1, boxes, 4);
                Assert.Equal("An unknown error has occurred with Disk Image!", boxes.Texts[3]);
                // The failed wipe leaves its window open with Abort relabelled Exit, and takes its
                // drive out of WipesInProgress.
                Assert.Equal("Exit", Desk.Get<Button>(wiping, "abortButton").Text);
                Assert.Empty(GlobalVariables.WipesInProgress);
                Assert.Contains("\tERROR: An unknown error occurred during this wipe!", Desk.Log());
            }
        }

        /// <summary>
        /// Kept out of line so that the wiping local ends with this frame. Once the window is
        /// closed, nothing in the caller keeps it reachable for the GC calls that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void VerifiedWipe(Main main, Boxes boxes, string dir)
        {
            Desk.Get<CheckBox>(main, "verifyCheckBox").Checked = true;
            WipingWindow wiping = Wipe(main, 1, boxes, 4);
            Assert.Equal("Wiping Complete, 100% Verified!", Status(wiping).Text);
            AssertThird(Desk.Image(dir, 1), 96, b => b == 0);
            // Closed here, after the wipe has ended, so that the caller's GC finds the window
            // unreferenced.
            wiping.Close();
        }

        [Fact]
        public void Zero_after_random_or_custom_gives_a_zero_wipe()
        {
            string dir = Desk.Images(8, 96, 96);
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "OK", "OK", "Yes"))
            {
                main.Show();
                Desk.Get<RadioButton>(main, "randomRadioButton").Checked = true;
                // Random and then Zero: the last choice wins, and the image must hold zeros.
                Desk.Get<RadioButton>(main, "zeroRadioButton").Checked = true;
                Wipe(main, 1, boxes, 3);
                Desk.Get<RadioButton>(main, "customRadioButton").Checked = true;
                Desk.Get<TextBox>(main, "newPatternTextBox").Text = "A";
                // Custom with a pattern and then Zero: the pattern text stays filled in, but zeros
                // are written.
                Desk.Get<RadioButton>(main, "zeroRadioButton").Checked = true;
                Wipe(main, 2, boxes, 6);
                AssertThird(Desk.Image(dir, 1), 96, b => b == 0);
                AssertThird(Desk.Image(dir, 2), 96, b => b == 0);
            }
        }

        [Fact]
        public void Three_passes_stay_within_the_third_and_are_counted()
        {
            string dir = Desk.Images(8, 96, 96);
            // The unverified wipe takes OK, Yes and OK at its end. The verified wipe takes Yes,
            // OK, Yes and then the default OK, for seven boxes in all.
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "OK", "Yes", "OK", "Yes"))
            {
                main.Show();
                Desk.Get<ToolStripMenuItem>(main, "multipleWipesToolStripMenuItem").PerformClick();
                Wipe(main, 1, boxes, 3);
                // Three passes over the third still leave the rest of the image at 0xFF.
                AssertThird(Desk.Image(dir, 1), 96, b => b == 0);
                // The pass count is never set in this test, and the log records three passes.
                Assert.Contains("\tNumber of Complete Wipes: 3", Desk.Log());
                // Verified passes, too, each start again at the drive's start.
                Desk.Get<ToolStripMenuItem>(main, "multipleWipesToolStripMenuItem").PerformClick();
                Desk.Get<CheckBox>(main, "verifyCheckBox").Checked = true;
                Assert.Equal("Wiping Complete, 100% Verified!", Status(Wipe(main, 2, boxes, 7)).Text);
                AssertThird(Desk.Image(dir, 2), 96, b => b == 0);
                Assert.Contains("\tNumber of Complete Wipes: 3", Desk.Log());
            }
        }

        [Fact]
        public void After_an_abort_during_a_wipe_a_wipe_of_many_updates_completes()
        {
            // 768 MiB is 805,306,368 bytes, so each of the nine unlicensed passes covers
            // 268,435,456 bytes. The 3 GiB drive is the one that gets aborted.
            string dir = Desk.Images(8);
            // Large sparse drives: one gives a wipe of many updates, the other is still being
            // written when Abort comes.
            for (int drive = 1; drive <= 2; drive++)
                using (var image = new FileStream(Desk.Image(dir, drive), FileMode.Create))
                    image.SetLength(drive == 1 ? 768L << 20 : 3L << 30);
            // Drive 2 takes OK and Yes, and the abort confirmation takes Yes. Drive 1 then takes
            // OK, Yes and the default OK at its end, for six boxes in all.
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "Yes", "OK", "Yes"))
            {
                main.Show();
                var passes = Desk.Get<ToolStripMenuItem>(main, "multipleWipesToolStripMenuItem");
                // Nine passes, set once and used by both wipes; the menu item is clicked again
                // before each wipe.
                Desk.Get<NumericUpDown>(main, "numberofWipesNumericUpDown").Value = 9;
                passes.PerformClick();
                WipingWindow wiping = Wipe(main, 2, boxes, 2);
                Desk.Until(() => Desk.Get<Label>(wiping, "megW").Text != "Loading, Please Wait...");
                // Abort asks first and the Boxes thread answers Yes. By the time the click
                // returns, the status reads cancelled.
                Desk.Click(wiping, "abortButton");
                Assert.Equal("Wipe Cancelled!", Status(wiping).Text);
                // Closing is allowed once the wipe is cancelled.
                wiping.Close();
                passes.PerformClick();
                Assert.Equal("Wiping Complete!", Status(Wipe(main, 1, boxes, 6)).Text);
                // All nine passes complete on drive 1, after the earlier wipe was aborted.
                Assert.Contains("\tNumber of Complete Wipes: 9", Desk.Log());
            }
        }

        [Fact]
        public void Wipe_refuses_the_boot_drive_a_drive_being_wiped_and_a_no()
        {
            // Drive 0 holds logical disk 'C' + 0 = "C:", the SystemDrive that Desk.Images sets, so
            // it counts as the boot drive.
            string dir = Desk.Images(8, 8);
            // Each refused attempt takes two OKs; the last attempt's confirmation gets No.
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "OK", "OK", "OK", "OK", "No"))
            {
                main.Show();
                Wipe(main, 0, boxes, 2);
                Assert.Equal("You cannot wipe your boot drive!", boxes.Texts[1]);
                // The record alone makes drive 1 count as being wiped, and finally removes it
                // because the list is static.
                GlobalVariables.WipesInProgress.Add(@"\\.\PHYSICALDRIVE1");
                try
                {
                    Wipe(main, 1, boxes, 4);
                }
                finally
                {
                    GlobalVariables.WipesInProgress.Remove(@"\\.\PHYSICALDRIVE1");
                }
                Assert.Equal("You are already wiping that drive!", boxes.Texts[3]);
                // Answering No to the confirmation leaves no wipe window and the image untouched.
                Assert.Null(Wipe(main, 1, boxes, 6));
                Assert.StartsWith("Are you sure?", boxes.Texts[5]);
                Assert.True(File.ReadAllBytes(Desk.Image(dir, 1)).All(b => b == 0xFF));
            }
        }

        [Fact]
        public void Abort_cancels_the_wipe_and_View_Log_shows_the_log()
        {
            string dir = Desk.Images(8, 8);
            // Drive 1 becomes a pipe, so the wipe blocks on its first write and is still running
            // when the window is closed.
            Desk.Pipe(dir, 1);
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "OK", "Yes"))
            {
                main.Show();
                WipingWindow wiping = Wipe(main, 1, boxes, 2);
                wiping.Close();
                // Closing a running wipe is refused with a box, and the window stays open.
                Assert.Equal("You must abort the wiping first!", boxes.Texts[2]);
                Assert.False(wiping.IsDisposed);
                Desk.Click(wiping, "abortButton");
                // The abort confirmation is the fourth box, answered Yes.
                Assert.Equal("Do you really want to abort the wipe?", boxes.Texts[3]);
                Assert.Equal("Wipe Cancelled!", Status(wiping).Text);
                Assert.Contains("\tThis Wipe Was Aborted!", Desk.Log());
                Desk.Click(wiping, "viewLogButton");
                // View Log shows the log text itself in a box, answered OK because the answers
                // have run out.
                Assert.Equal(Desk.Log(), boxes.Texts[4]);
                // Reads the blocked first write so that the wipe's write can return.
                Desk.Drain(dir, 1);
            }
        }
    }
}
