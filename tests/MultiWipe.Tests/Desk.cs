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
    /// Disk images, working folder and form access for the tests, as ../shared/HOST.md lays out.
    /// </summary>
    static class Desk
    {
        public static readonly string Root = FindRoot();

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
            string dir = Path.Combine(Path.GetTempPath(), "multiwipe-" + Guid.NewGuid().ToString("N"));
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
        /// Pumps this thread's messages until done() holds; fails after a minute.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            var end = DateTime.Now.AddMinutes(1);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Answers the message boxes that open, on any thread, in order, by clicking the named button
    /// ("OK" once the answers run out), and records their texts.
    /// </summary>
    sealed class Boxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        readonly Queue<string> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Boxes(params string[] answers)
        {
            this.answers = new Queue<string>(answers);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        void Answer()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                if (!seen.Add(box))
                    continue;
                Texts.Add(Desk.Get<string>(box, "msgbox_text"));
                string answer = answers.Count > 0 ? answers.Dequeue() : "OK";
                Button button = Desk.Get<Button[]>(box, "buttons").First(b => b != null && b.Text.Replace("&", "") == answer);
                box.BeginInvoke((Action)button.PerformClick);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
