/*
 * Works the Options, Register and exit dialogs of Main as a user would, through Desk's reflection
 * helpers, while a Boxes thread answers each message box in order and records its text. Options
 * are checked where they land: in Main's static fields after OK or Cancel, and in WipingWindow's
 * static fields once a wipe has started. Each test builds its own images first. Dispose closes any
 * wipe window left open, because the forms share static state across tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Multi_Wipe_Version_0._4;
using Xunit;

namespace MultiWipe.Tests
{
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Runs after every test, so that a wipe window from one test cannot write its log into the
        /// next test's folder.
        /// </summary>
        public void Dispose()
        {
            Desk.CloseWipes();
        }

        [Fact]
        public void Options_reach_the_next_wipe_show_again_and_Cancel_keeps_them()
        {
            // Drive 1 is the wipe target. Its wipe takes OK for the first box and Yes for the
            // confirmation, and the end report gets OK once the answers run out.
            Desk.Images(8, 96);
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes"))
            {
                main.Show();
                // Always Retry with the count untouched hands on the 1 that the dialog shows.
                Options options = Desk.Open<Options>(main, "verificationOptionsToolStripMenuItem");
                Desk.Get<RadioButton>(options, "alwaysRetryBadSectorsRadioButton").Checked = true;
                Desk.Click(options, "okButton");
                // Main keeps the options in static fields, so the value is read from the type and
                // not from the form.
                Assert.Equal(1, Desk.Get<int>(typeof(Main), "timesToRetryOption"));

                options = Desk.Open<Options>(main, "verificationOptionsToolStripMenuItem");
                Desk.Get<NumericUpDown>(options, "timesToRetryBeforeContinuingNumericUpDown").Value = 3;
                // Retry and prompt are separate choices, so checking promptEachTime leaves
                // alwaysRetry checked, as the reopened dialog shows below.
                Desk.Get<RadioButton>(options, "promptEachTimeRadioButton").Checked = true;
                Desk.Get<CheckBox>(options, "showSectorNumberinLog").Checked = true;
                Desk.Click(options, "okButton");
                // Three boxes: the wipe's first box, its confirmation and its end report. By then
                // WipingWindow's static fields hold the options chosen above.
                WipeTests.Wipe(main, 1, boxes, 3);
                // Prompt-each-time shows as autoRetryVerifyError false, the ticked log option as
                // showBadSectors true, and always-retry as skipBadSectors false.
                Assert.False(Desk.Get<bool>(typeof(WipingWindow), "skipBadSectors"));
                Assert.Equal(3, Desk.Get<int>(typeof(WipingWindow), "timesToRetry"));
                Assert.False(Desk.Get<bool>(typeof(WipingWindow), "autoRetryVerifyError"));
                Assert.True(Desk.Get<bool>(typeof(WipingWindow), "showBadSectors"));

                options = Desk.Open<Options>(main, "verificationOptionsToolStripMenuItem");
                // The reopened dialog shows every choice from the last OK, not its defaults.
                Assert.True(Desk.Get<RadioButton>(options, "alwaysRetryBadSectorsRadioButton").Checked);
                Assert.Equal(3, Desk.Get<NumericUpDown>(options, "timesToRetryBeforeContinuingNumericUpDown").Value);
                Assert.True(Desk.Get<RadioButton>(options, "promptEachTimeRadioButton").Checked);
                Assert.True(Desk.Get<CheckBox>(options, "showSectorNumberinLog").Checked);
                Desk.Get<RadioButton>(options, "alwaysSkipBadSectorsRadioButton").Checked = true;
                // Cancel discards the always-skip choice, so Main's skipBadSectorsOption stays
                // false.
                Desk.Click(options, "cancelButton");
                Assert.False(Desk.Get<bool>(typeof(Main), "skipBadSectorsOption"));
            }
        }

        [Fact]
        public void Register_refuses_a_wrong_key_and_Register_Later_closes()
        {
            Desk.Images(8);
            using (var main = new Main())
            using (var boxes = new Boxes())
            {
                main.Show();
                Register register = Desk.Open<Register>(main, "registerToolStripMenuItem");
                Desk.Get<TextBox>(register, "licenseTextBox").Text = "not a key";
                // A refused key raises exactly one message box and writes no licence file.
                Desk.Click(register, "enterButton");
                Assert.Equal("Invalid license key.", boxes.Texts.Single());
                Assert.False(File.Exists(@"C:\Program Files\BelvaVik\Multi-Wipe\MW License.txt"));
                // Register Later shows a second notice, answered OK, and then disposes the dialog.
                Desk.Click(register, "registerLaterButton");
                Assert.Equal("Note: Full functionality not available with unlicensed version.", boxes.Texts[1]);
                Assert.True(register.IsDisposed);
            }
        }

        [Fact]
        public void Buy_License_hands_the_shop_address_to_the_default_browser()
        {
            // The address is read back from the file named by BROWSER_OUTPUT, which is set before
            // the browser starts.
            string output = Path.Combine(Desk.Images(8), "browser.txt");
            Environment.SetEnvironmentVariable("BROWSER_OUTPUT", output);
            // The stand-in registry names the browser from the repository's root.
            Environment.CurrentDirectory = Desk.Root;
            using (var main = new Main())
            using (var boxes = new Boxes())
            {
                main.Show();
                Desk.Click(Desk.Open<Register>(main, "registerToolStripMenuItem"), "buyLicenseButton");
                // Waits for the closing newline, so that a file still being written is not read
                // halfway.
                Desk.Until(() => File.Exists(output) && File.ReadAllText(output).EndsWith("\n"));
                Assert.Equal("http://www.license-shop.example\n", File.ReadAllText(output));
                // Handing the address on raises no message box.
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void Exit_while_a_wipe_runs_asks_first_and_No_keeps_the_program()
        {
            // No wipe runs in this test; the record added below is enough to make Main warn.
            Desk.Images(8, 8);
            using (var main = new Main())
            using (var boxes = new Boxes("No", "No", "No"))
            {
                main.Show();
                // The record that a wipe window keeps while its wipe runs.
                GlobalVariables.WipesInProgress.Add(@"\\.\PHYSICALDRIVE1");
                try
                {
                    // The Exit button, the Exit menu item and closing the form each raise the same
                    // warning, and each No keeps Main open.
                    Desk.Click(main, "exitButton");
                    Desk.Get<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
                    main.Close();
                    Desk.Until(() => boxes.Texts.Count == 3);
                }
                finally
                {
                    // Removed in finally, because WipesInProgress is static and the record would
                    // otherwise reach the next test.
                    GlobalVariables.WipesInProgress.Remove(@"\\.\PHYSICALDRIVE1");
                }
                Assert.All(boxes.Texts, text => Assert.StartsWith("Warning! You will lose any wipes in progess!", text));
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void Closing_during_two_wipes_and_Yes_aborts_both()
        {
            // Only drive 0 is a filled image. Drives 1 and 2 become 3 << 30 = 3,221,225,472 bytes
            // each.
            string dir = Desk.Images(8);
            // Large sparse drives, so that both wipes still run when the window closes.
            for (int drive = 1; drive <= 2; drive++)
                using (var image = new FileStream(Desk.Image(dir, drive), FileMode.Create))
                    image.SetLength(3L << 30);
            // Each wipe takes OK and Yes, so Wipe waits for 2 boxes after drive 1 and for 4 after
            // drive 2. The fifth answer, Yes, goes to the close warning.
            using (var main = new Main())
            using (var boxes = new Boxes("OK", "Yes", "OK", "Yes", "Yes"))
            {
                main.Show();
                Desk.Get<NumericUpDown>(main, "numberofWipesNumericUpDown").Value = 9;
                for (int drive = 1; drive <= 2; drive++)
                {
                    Desk.Get<ToolStripMenuItem>(main, "multipleWipesToolStripMenuItem").PerformClick();
                    WipingWindow wiping = WipeTests.Wipe(main, drive, boxes, 2 * drive);
                    // Waits until the window's label has left its loading text, so that the wipe
                    // has begun before the next wipe starts or the form closes.
                    Desk.Until(() => Desk.Get<Label>(wiping, "megW").Text != "Loading, Please Wait...");
                }
                // As the close box closes it: Closing is raised without Application.Exit.
                main.Close();
                // Close returns only after the warning is answered. By then both wipe windows are
                // gone and both drives have left WipesInProgress.
                Assert.StartsWith("Warning! You will lose any wipes in progess!", boxes.Texts[4]);
                Assert.Empty(Application.OpenForms.OfType<WipingWindow>());
                Assert.Empty(GlobalVariables.WipesInProgress);
                Assert.Contains("\tThis Wipe Was Aborted!", Desk.Log());
            }
        }
    }
}
