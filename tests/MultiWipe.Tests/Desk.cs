using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share static state (wipes in progress, options), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiWipe.Tests
{
    /// <summary>
    /// Disk images, working folder and form access for the tests.
    /// </summary>
    static class Desk
    {
        public static readonly string Root = FindRoot();
        static string folder;

        static Desk()
        {
            // Mono's registry, which holds the stand-in default browser.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "stubs", "registry"));
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Makes PHYSICALDRIVE0.. of the given sizes, filled with 0xFF so that a wipe shows, in a new
        /// folder that is also the working folder, where the log file lands.
        /// </summary>
        public static string Images(params int[] megabytes)
        {
            // The previous test's folder goes; its images can be large.
            if (folder != null)
                Directory.Delete(folder, true);
            string dir = folder = Path.Combine(Path.GetTempPath(), "multiwipe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < megabytes.Length; i++)
            {
                var bytes = new byte[megabytes[i] << 20];
                for (int j = 0; j < bytes.Length; j++)
                    bytes[j] = 0xFF;
                File.WriteAllBytes(Image(dir, i), bytes);
            }
            Environment.SetEnvironmentVariable("DISK_IMAGES", dir);
            Environment.SetEnvironmentVariable("SystemDrive", "C:");
            Environment.CurrentDirectory = dir;
            return dir;
        }

        /// <summary>
        /// Makes the drive a pipe that nothing reads: a wipe of it stays at its first write until
        /// Drain reads that write.
        /// </summary>
        public static void Pipe(string dir, int drive)
        {
            File.Delete(Image(dir, drive));
            System.Diagnostics.Process.Start("mkfifo", Image(dir, drive)).WaitForExit();
        }

        public static void Drain(string dir, int drive)
        {
            using (var pipe = new FileStream(Image(dir, drive), FileMode.Open, FileAccess.Read))
                for (int read = 0; read < 512 * 1024; )
                    read += pipe.Read(new byte[512 * 1024], 0, 512 * 1024 - read);
        }

        public static string Image(string dir, int drive)
        {
            return Path.Combine(dir, "PHYSICALDRIVE" + drive);
        }

        public static string Log()
        {
            return File.ReadAllText(@"C:\Documents and Settings\LocalService\Local Settings\Temp\Multi-Wipe\Disk Image Log.txt");
        }

        /// <summary>
        /// Ends and closes every wipe window, so that none outlives its test.
        /// </summary>
        public static void CloseWipes()
        {
            foreach (var window in Application.OpenForms.OfType<Multi_Wipe_Version_0._4.WipingWindow>().ToList())
                window.CancelWipeFromMain();
            // The windows' timer ticks wait for this thread; those that meet a closed window write
            // their log, which should land in this test's folder.
            var settled = DateTime.Now.AddMilliseconds(300);
            Until(() => DateTime.Now > settled);
        }

        public static T Get<T>(object owner, string name)
        {
            var type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .GetValue(owner is Type ? null : owner);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Clicks the menu item and returns the form of type T that it opened.
        /// </summary>
        public static T Open<T>(Form owner, string menuItem) where T : Form
        {
            Get<ToolStripMenuItem>(owner, menuItem).PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Waits until done() holds, pumping this thread's messages as the program's message loop
        /// would; a wipe's thread hands its changes to its window through them. Fails after a minute.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            var end = DateTime.Now.AddMinutes(1);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }
    }

    /// <summary>
    /// Answers the message boxes that open, on any thread, in order, with the named button ("OK"
    /// once the answers run out), and records their texts.
    /// </summary>
    sealed class Boxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        readonly Queue<string> answers;
        readonly Dictionary<Form, DialogResult> answered = new Dictionary<Form, DialogResult>();
        volatile bool done;

        public Boxes(params string[] answers)
        {
            this.answers = new Queue<string>(answers);
            // A thread of its own, since the wipe windows' timers can keep the thread pool busy.
            new Thread(() =>
            {
                for (; !done; Thread.Sleep(50))
                {
                    try
                    {
                        Answer();
                    }
                    catch (InvalidOperationException)
                    {
                        // The open forms changed while they were read; the next round reads them again.
                    }
                }
            }) { IsBackground = true }.Start();
        }

        void Answer()
        {
            lock (answered)
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (box.IsDisposed || !box.Visible)
                        continue;
                    DialogResult result;
                    if (!answered.TryGetValue(box, out result))
                    {
                        // A box is answered once its buttons are in place; one without the expected
                        // button gets its first, so that the test goes on to fail.
                        var buttons = (Desk.Get<Button[]>(box, "buttons") ?? new Button[0]).Where(b => b != null).Select(b => b.Text.Replace("&", "")).ToList();
                        if (buttons.Count == 0)
                            continue;
                        string answer = answers.Count > 0 ? answers.Dequeue() : "OK";
                        answered[box] = result = (DialogResult)Enum.Parse(typeof(DialogResult), buttons.Contains(answer) ? answer : buttons[0]);
                        Texts.Add(Desk.Get<string>(box, "msgbox_text"));
                    }
                    // Sent again each round until the box closes.
                    box.BeginInvoke((Action)(() => box.DialogResult = result));
                }
        }

        /// <summary>
        /// Every box answered has closed, so that its thread no longer works the display.
        /// </summary>
        public bool Closed
        {
            get
            {
                lock (answered)
                    return answered.Keys.All(box => box.IsDisposed || !box.Visible);
            }
        }

        public void Dispose()
        {
            done = true;
        }
    }
}
