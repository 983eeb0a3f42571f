/*
 * Shows one drive's wipe in a window and runs the wipe itself on a background thread that writes a
 * pattern buffer over the raw drive, either plainly or reading each block back to check it. The
 * constructor copies the options, then starts a stopwatch-driven elapsed-time label and the wipe
 * thread. The thread reports after every buffer through UpdateStats, which moves the labels and
 * progress bar on the window's thread. Bad blocks and verify mismatches are handled by catching
 * the exception and calling the wipe method again, which resumes from the count field. The
 * completion, cancel and error paths set abortPushed, take the drive out of
 * GlobalVariables.WipesInProgress and append a summary to a per-model log file, and the window
 * refuses to close until abortPushed is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Timers;

namespace Multi_Wipe_Version_0._4
    
{
    /// <summary>
    /// Each instance owns one drive's wipe; its fields are shared by the wipe thread, the window's
    /// thread and the elapsed-time timer's thread, and label changes from other threads go through
    /// Invoke.
    /// </summary>
    public class WipingWindow : Form
    {
        /// <summary>
        /// Opens the drive by its device name and returns a raw handle, which ReturnFileStream
        /// wraps; SetLastError keeps the Win32 error code available through
        /// Marshal.GetLastWin32Error when the call fails.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        static extern IntPtr CreateFile(
        string FileName, // file name
        uint DesiredAccess, // access mode
        uint ShareMode, // share mode
        IntPtr SecurityAttributes, // SD
        uint CreationDisposition, // how to create
        uint FlagsAndAttributes, // file attributes
        IntPtr hTemplateFile // handle to template file
        );

        /// <summary>
        /// Container that owns the Windows Forms timer created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds and places the labels, buttons and progress bar, wires the abort and view-log
        /// clicks and the Closing handler, and gives the progress bar 21 steps, which UpdateStats
        /// fills as the drive is written.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.driveNameLabel = new System.Windows.Forms.Label();
            this.totalElapsedTime = new System.Windows.Forms.Label();
            this.time = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.megWritten = new System.Windows.Forms.Label();
            this.megW = new System.Windows.Forms.Label();
            this.abortButton = new System.Windows.Forms.Button();
            this.avgSpeedLabel = new System.Windows.Forms.Label();
            this.avgSpeed = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.remainingTimeLabel = new System.Windows.Forms.Label();
            this.remainingTime = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.status = new System.Windows.Forms.Label();
            this.badSectorLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.viewLogButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // driveNameLabel
            // 
            this.driveNameLabel.AutoSize = true;
            this.driveNameLabel.Location = new System.Drawing.Point(20, 23);
            this.driveNameLabel.Name = "driveNameLabel";
            this.driveNameLabel.Size = new System.Drawing.Size(68, 14);
            this.driveNameLabel.TabIndex = 0;
            this.driveNameLabel.Text = "Now Wiping:";
            // 
            // totalElapsedTime
            // 
            this.totalElapsedTime.AutoSize = true;
            this.totalElapsedTime.Location = new System.Drawing.Point(19, 125);
            this.totalElapsedTime.Name = "totalElapsedTime";
            this.totalElapsedTime.Size = new System.Drawing.Size(102, 14);
            this.totalElapsedTime.TabIndex = 1;
            this.totalElapsedTime.Text = "Total Elapsed Time: ";
            // 
            // time
            // 
            this.time.AutoSize = true;
            this.time.Location = new System.Drawing.Point(154, 125);
            this.time.Name = "time";
            this.time.Size = new System.Drawing.Size(116, 14);
            this.time.TabIndex = 2;
            this.time.Text = "Loading, Please Wait...";
            // 
            // megWritten
            // 
            this.megWritten.AutoSize = true;
            this.megWritten.Location = new System.Drawing.Point(20, 58);
            this.megWritten.Name = "megWritten";
            this.megWritten.Size = new System.Drawing.Size(62, 14);
            this.megWritten.TabIndex = 3;
            this.megWritten.Text = "MB Written:";
            // 
            // megW
            // 
            this.megW.AutoSize = true;
            this.megW.Location = new System.Drawing.Point(154, 58);
            this.megW.Name = "megW";
            this.megW.Size = new System.Drawing.Size(116, 14);
            this.megW.TabIndex = 5;
            this.megW.Text = "Loading, Please Wait...";
            // 
            // abortButton
            // 
            this.abortButton.Location = new System.Drawing.Point(166, 267);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(75, 24);
            this.abortButton.TabIndex = 8;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // avgSpeedLabel
            // 
            this.avgSpeedLabel.AutoSize = true;
            this.avgSpeedLabel.Location = new System.Drawing.Point(20, 91);
            this.avgSpeedLabel.Name = "avgSpeedLabel";
            this.avgSpeedLabel.Size = new System.Drawing.Size(64, 14);
            this.avgSpeedLabel.TabIndex = 9;
            this.avgSpeedLabel.Text = "Avg Speed:";
            // 
            // avgSpeed
            // 
            this.avgSpeed.AutoSize = true;
            this.avgSpeed.Location = new System.Drawing.Point(154, 91);
            this.avgSpeed.Name = "avgSpeed";
            this.avgSpeed.Size = new System.Drawing.Size(116, 14);
            this.avgSpeed.TabIndex = 10;
            this.avgSpeed.Text = "Loading, Please Wait...";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(154, 23);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(116, 14);
            this.nameLabel.TabIndex = 11;
            this.nameLabel.Text = "Loading, Please Wait...";
            // 
            // remainingTimeLabel
            // 
            this.remainingTimeLabel.AutoSize = true;
            this.remainingTimeLabel.Location = new System.Drawing.Point(20, 160);
            this.remainingTimeLabel.Name = "remainingTimeLabel";
            this.remainingTimeLabel.Size = new System.Drawing.Size(84, 14);
            this.remainingTimeLabel.TabIndex = 12;
            this.remainingTimeLabel.Text = "Remaining Time:";
            // 
            // remainingTime
            // 
            this.remainingTime.AutoSize = true;
            this.remainingTime.Location = new System.Drawing.Point(154, 160);
            this.remainingTime.Name = "remainingTime";
            this.remainingTime.Size = new System.Drawing.Size(116, 14);
            this.remainingTime.TabIndex = 13;
            this.remainingTime.Text = "Loading, Please Wait...";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(20, 196);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(44, 14);
            this.statusLabel.TabIndex = 14;
            this.statusLabel.Text = "Status: ";
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Location = new System.Drawing.Point(154, 196);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(10, 14);
            this.status.TabIndex = 15;
            this.status.Text = " ";
            // 
            // badSectorLabel
            // 
            this.badSectorLabel.AutoSize = true;
            this.badSectorLabel.Location = new System.Drawing.Point(154, 215);
            this.badSectorLabel.Name = "badSectorLabel";
            this.badSectorLabel.Size = new System.Drawing.Size(0, 14);
            this.badSectorLabel.TabIndex = 19;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(123, 243);
            this.progressBar.Maximum = 21;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(169, 10);
            this.progressBar.TabIndex = 20;
            // 
            // viewLogButton
            // 
            this.viewLogButton.Location = new System.Drawing.Point(79, 268);
            this.viewLogButton.Name = "viewLogButton";
            this.viewLogButton.Size = new System.Drawing.Size(75, 23);
            this.viewLogButton.TabIndex = 21;
            this.viewLogButton.Text = "View Log";
            this.viewLogButton.UseVisualStyleBackColor = true;
            this.viewLogButton.Click += new System.EventHandler(this.viewLogButton_Click_1);
            // 
            // WipingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 303);
            this.Controls.Add(this.viewLogButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.badSectorLabel);
            this.Controls.Add(this.status);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.remainingTime);
            this.Controls.Add(this.remainingTimeLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.avgSpeed);
            this.Controls.Add(this.avgSpeedLabel);
            this.Controls.Add(this.abortButton);
            this.Controls.Add(this.megW);
            this.Controls.Add(this.megWritten);

            this.Controls.Add(this.time);
            this.Controls.Add(this.totalElapsedTime);
            this.Controls.Add(this.driveNameLabel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WipingWindow";
            this.Text = "Wiping Details";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WipingWindow_Closing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    
        /// <summary>
        /// Text of the elapsed time, written by OnTimedEvent on the timer's thread and read by
        /// SetLabel on the window's thread.
        /// </summary>
        private String TimeInString = String.Empty;
        /// <summary>
        /// Measures wipe time. A verification failure stops it and a retry starts it again, so the
        /// time spent at the retry prompt is not counted.
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Thread-pool timer whose Elapsed event refreshes the elapsed-time label; with its default
        /// interval of 100 milliseconds that is about ten times a second.
        /// </summary>
        private System.Timers.Timer elapsedTimer = new System.Timers.Timer();
        
        string driveName;
        /// <summary>
        /// Set when the wipe ends; it stops UpdateStats from changing labels, skips the completion
        /// block and lets the window close.
        /// </summary>
        bool abortPushed = false;
        /// <summary>
        /// Drive size in bytes, taken when the window starts; RemainingTime measures what is left
        /// against it.
        /// </summary>
        long diskSize;
        /// <summary>
        /// Pattern buffer, filled on the first entry to a wipe method and written unchanged for
        /// every block and pass.
        /// </summary>
        byte[] buf1;
        IntPtr handle;
        /// <summary>
        /// Bytes written in the current pass, which is also the drive offset where the next buffer
        /// goes. It only grows after a successful write or verify, so on an error it still marks
        /// the start of the failed block. UpdateStats sets it back to 0 when a pass ends, and an
        /// abort sets it to the drive size to end the write loop.
        /// </summary>
        long count = 0;
        /// <summary>
        /// Bytes of finished passes, added by UpdateStats at the end of each pass; the log's
        /// megabyte total comes from it.
        /// </summary>
        public long totalCount = 0;
        bool complete = false;
        FileStream fs;
        /// <summary>
        /// Number of passes to make; the outer write loop repeats until wipeCount reaches it.
        /// </summary>
        int numberWipes = 1;
        string driveModel;
        String badSectors = "";
        int numBadSectors = 0;
        /// <summary>
        /// Passes finished so far.
        /// </summary>
        int wipeCount = 0;
        long multipleWipeSecondsTracker = 0; //Need to keep up with seconds when multiple wipes occur
        public int consecutiveBadSectorCounter = 0; //to see if drive cannot be wiped
        int timesRetried=0; //Another bad sector tracker, this keeps up with retries of a bad sector if the skipbadsector option is off, and with automatic retries of a block that failed verification

        public long pauseCount = 0;

        /// <summary>
        /// Pattern choice: randomPattern wins over newPatternBoolean, and with neither set the
        /// buffer is all zero bytes.
        /// </summary>
        public bool randomPattern;
        public char newWipePattern;
        public bool newPatternBoolean = false;

        public bool verifyWipe = true;
        public Win32_DiskDrive wipingDrive;
       
        /// <summary>
        /// These options are static, so they hold the values passed to the most recently created
        /// window and are shared by every window.
        /// </summary>
        static bool skipBadSectors;
        static bool autoRetryVerifyError;
        static int timesToRetry;
        /// <summary>
        /// Sector number of the previous bad block; consecutive runs and same-sector retries are
        /// measured from it.
        /// </summary>
        long lastBadSector = 0;
        string log = "";
        static bool showBadSectors;
        /// <summary>
        /// Log lines for bad sectors: a heading added with the first one, then one entry per bad
        /// sector, written out by EndofWipeLog when showBadSectors is set.
        /// </summary>
        System.Collections.ArrayList exactBadSectors = new System.Collections.ArrayList();
        /// <summary>
        /// Set after a bad sector moves count, so the next entry to WipeDrive seeks the stream
        /// there first.
        /// </summary>
        bool firstSectorAfterBad = false;
        
        /// <summary>
        /// Byte total at which the progress bar last stepped; the next step comes one twenty-first
        /// of the work further on.
        /// </summary>
        public long progressBarTracker = 0;
        /// <summary>
        /// True until a wipe method has built the buffer and opened the drive; the recursive
        /// retries see false and reuse them.
        /// </summary>
        bool firstTime = true;
        /// <summary>
        /// Bytes written over all passes, finished ones plus the current one, used for the progress
        /// bar when more than one pass is made.
        /// </summary>
        long progressBarTotalCount = 0;

        private System.Windows.Forms.Label driveNameLabel;
        private System.Windows.Forms.Label totalElapsedTime;
        private System.Windows.Forms.Label time;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label megWritten;
        private System.Windows.Forms.Label megW;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Label avgSpeedLabel;
        private System.Windows.Forms.Label avgSpeed;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label remainingTimeLabel;
        private System.Windows.Forms.Label remainingTime;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label status;
        private System.Windows.Forms.Label badSectorLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button viewLogButton;
        /// <summary>
        /// How many sectors a bad block skips, and also the gap that makes a new bad sector count
        /// as consecutive with the last one.
        /// </summary>
        long skipBadSectorMultiplier=1;
        /// <summary>
        /// Set by a verification failure; from then on each pass of VerifyWipeDrive first seeks
        /// both streams to count.
        /// </summary>
        bool badSectorVerify = false;

        /// <summary>
        /// When false, each pass covers only a third of the drive.
        /// </summary>
        bool registeredVersion = false;

        /// <summary>
        /// Copies the chosen options, registers the drive in WipesInProgress, fills in the labels
        /// and starts the timer, then starts the thread that runs the wipe (verifying or plain).
        /// </summary>
        public WipingWindow(ref Win32_DiskDrive selectedDrive, ref int numWipes, 
            ref bool random, ref char newPattern, ref bool verify, ref bool newPatternBool, 
            ref bool skipBadSectorsOption, ref bool autoRetryVerifyErrorOption, 
            ref int timeToRetryOption, ref bool showBadSectorsInLog, ref bool register)
        {
            InitializeComponent();
            status.Text = "Loading Wiping Details, Please Wait...";
            // Processes pending window messages so the loading text shows before the setup below
            // runs.
            Application.DoEvents();
            
            wipingDrive = selectedDrive;
            numberWipes = numWipes;
            randomPattern = random;
            newWipePattern = newPattern;
            newPatternBoolean = newPatternBool;
            verifyWipe = verify;
            registeredVersion = register;
            showBadSectors = showBadSectorsInLog;
            progressBar.Step = 1;
            viewLogButton.Visible = false;
            
            skipBadSectors = skipBadSectorsOption;
            autoRetryVerifyError = autoRetryVerifyErrorOption;
            timesToRetry = timeToRetryOption;
            // Added before the thread starts; the completion, cancel and error paths remove the
            // name again.
            GlobalVariables.WipesInProgress.Add(wipingDrive.Name);
            // Turns off the cross-thread control check for the whole process, not just this
            // window.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Reads the drive size and starts the elapsed-time timer before the wipe thread
            // exists.
            StartWipingWindow();

            ThreadStart threadStart;
            if (verifyWipe)
                threadStart = new ThreadStart(VerifyWipeDrive);
            else
                threadStart = new ThreadStart(WipeDrive);
            
            Thread thread = new Thread(threadStart);
            // The wipe ends with the program, as Exit warns, even while it waits on this window.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Needs wipingDrive, so it runs only after the constructor has copied the options. The
        /// name label is set twice, so it ends up showing the model.
        /// </summary>
        private void StartWipingWindow()
        {
            diskSize = wipingDrive.Size;
            // Subscribed once here; StartTimer only resets the stopwatch and enables the timer.
            elapsedTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            StartTimer();

            driveName = wipingDrive.Name;
            nameLabel.Text = driveName;
            driveModel = wipingDrive.Model;
            nameLabel.Text = driveModel;
            this.Text += String.Format(": {0}", driveModel);
        }

        /// <summary>
        /// Runs on a thread-pool thread at each tick, builds hh:mm:ss from the stopwatch and hands
        /// it to SetLabel. Example: 3725 seconds elapsed gives 01:02:05.
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            TimeInString = sw.Elapsed.Hours.ToString("00") + ":" + sw.Elapsed.Minutes.ToString("00") + ":" + sw.Elapsed.Seconds.ToString("00");
            SetLabel();
        }

        /// <summary>
        /// Calls itself again through Invoke when on another thread, so the label is written on the
        /// window's thread. Any exception is written to the log instead of escaping, so the timer
        /// callback never ends with an error.
        /// </summary>
        private void SetLabel()
        {
            try
            {
                if (time.InvokeRequired)
                {
                    SetLabelDelegate set = new SetLabelDelegate(SetLabel);
                    time.Invoke(set);
                }
                else
                {
                    time.Text = TimeInString;
                }
            }
            catch (Exception)
            {
                 WriteToLog( "\tERROR: Minor time logging error, no impact on wipe. ( " + DateTime.Now + " )" + Environment.NewLine);
            }
        }

        /// <summary>
        /// Matches SetLabel, so SetLabel can pass itself to Invoke.
        /// </summary>
        private delegate void SetLabelDelegate();

        /// <summary>
        /// Runs a change to the window, or a message box, on the window's thread, as SetLabel does
        /// for the elapsed time. The wipe thread waits until it is done.
        /// </summary>
        private void OnWindowThread(MethodInvoker change)
        {
            if (status.InvokeRequired)
                status.Invoke(change);
            else
                change();
        }

        public void StartTimer()
        {
            sw.Reset();
            // TimeInString holds this value only until the first tick overwrites it.
            TimeInString = "0:0";
            sw.Start();
            elapsedTimer.Enabled = true;
        }

        /// <summary>
        /// Opens the drive the same way as ReturnHandle but stores the handle in the field instead
        /// of returning it.
        /// </summary>
        public void OpenHandle()
        {
            uint FILE_FLAG_NO_BUFFERING = 0x20000000;
            uint FILE_FLAG_WRITE_THROUGH = 0x80000000;
            string filename = wipingDrive.Name;
            handle = CreateFile(filename, 0xC0000000, 3, IntPtr.Zero, 3, FILE_FLAG_WRITE_THROUGH | FILE_FLAG_NO_BUFFERING, IntPtr.Zero);
            
        }

        /// <summary>
        /// Converts a pattern character to its byte; Convert.ToByte throws OverflowException for a
        /// character code above 255, so a custom pattern must stay in that range.
        /// </summary>
        Byte ReturnPattern(char pattern)
        {
            return Convert.ToByte(pattern);
        }

        private static readonly Random rnd = new Random();

        /// <summary>
        /// The Random is static and shared by all windows, whose wipe threads can fill buffers at
        /// the same time, and Random is not thread-safe, so it is locked. Next(0, 255) returns
        /// values 0 through 254.
        /// </summary>
        public char GetRandom()
        {
            lock (rnd)
            {
                return Convert.ToChar(rnd.Next(0, 255));
            }
        }

        /// <summary>
        /// Opens the drive named by wipingDrive.Name for reading and writing with write-through and
        /// no buffering, so writes go to the drive rather than a cache. Without buffering,
        /// transfers must be whole sectors at sector-aligned offsets, and the buffer sizes below
        /// are multiples of 512 bytes.
        /// </summary>
        public IntPtr ReturnHandle()
        {
            uint FILE_FLAG_NO_BUFFERING = 0x20000000;
            uint FILE_FLAG_WRITE_THROUGH = 0x80000000;
            string filename = wipingDrive.Name;
            return CreateFile(filename,
                0xC0000000,
                3,
                IntPtr.Zero,
                3,
                FILE_FLAG_WRITE_THROUGH | FILE_FLAG_NO_BUFFERING,
                IntPtr.Zero);
        }

        /// <summary>
        /// Finds the largest buffer of 512 times a multiplier, starting from bufSizeMultiplier,
        /// that divides the drive size evenly, stepping down by one per recursive call. Example:
        /// for a 1,024,000,000-byte drive, starting at 1024 the first multiplier that fits is 1000,
        /// giving a 512,000-byte buffer, so each pass ends exactly at the drive's end.
        /// </summary>
        public int GetBufferSize(int bufSizeMultiplier)
        {
            if ((wipingDrive.Size % (512 * bufSizeMultiplier)) != 0)
            {
                return GetBufferSize(bufSizeMultiplier - 1);
            }

            return 512 * bufSizeMultiplier;
        }

        /// <summary>
        /// Same search as GetBufferSize, but the buffer must divide the drive's bytes per sector.
        /// Example: with 512-byte sectors it steps down to a multiplier of 1 and returns 512.
        /// </summary>
        public int GetVerifyBufferSize(int bufSizeMultiplier)
        {
            if ((wipingDrive.BytesPerSector % (512 * bufSizeMultiplier)) != 0)
            {
                return GetVerifyBufferSize(bufSizeMultiplier - 1);
            }

            return 512 * bufSizeMultiplier;
        }

        /// <summary>
        /// Wraps the raw handle in a stream that owns it, so closing or finalizing this stream
        /// closes the handle.
        /// </summary>
        public FileStream ReturnFileStream(IntPtr handle)
        {
            return new FileStream(handle, FileAccess.ReadWrite);
        }
        /// <summary>
        /// Checks every byte of a1 with no early exit, so it always takes the full length; a2 must
        /// be at least as long as a1.
        /// </summary>
        bool CompareByteArray(byte[] a1, byte[] a2)
        {
            bool pass = true;
            for (int i = 0; i < a1.Length; i++)
            {
                if (a1[i] != a2[i])
                    pass = false;
            }
            return pass;
        }

        /// <summary>
        /// Writes each buffer, reads the same block back through a second stream and compares them;
        /// count only advances after a match. A mismatch throws ArrayTypeMismatchException, which
        /// the catch below turns into an automatic or prompted retry by calling this method again.
        /// Each entry makes a new read-back stream on the shared handle.
        /// </summary>
        private void VerifyWipeDrive()
        {
            try
            {
                // Only the first entry builds the buffer, opens the drive and writes the log
                // header; the retries from the catch blocks reuse them and resume at count.
                if (firstTime)
                {
                    int bufSizeMultiplier = 1024;
                    int bufSize = GetBufferSize(bufSizeMultiplier);
                    buf1 = new byte[bufSize];

                    for (int i = 0; i < buf1.Length; i++)
                    {
                        if (randomPattern)
                            buf1[i] = ReturnPattern(GetRandom());
         
                        else if (newPatternBoolean)
                            buf1[i] = ReturnPattern(newWipePattern);
                        else
                            buf1[i] = 0x00;
                    }

                
                    handle = ReturnHandle();
                    fs = ReturnFileStream(handle);
                    WriteToLog("Multi-Wipe Logging for " + wipingDrive.Model + Environment.NewLine);
                    WriteToLog("\tBuffer Size: "+buf1.Length/1024+ " KB" + Environment.NewLine);
                    WriteToLog("\tVerification Wipe Started: " + DateTime.Now + Environment.NewLine);
                    firstTime = false;
                }
                long readAndWriteSize;
                // Example: an unregistered run on a 300,000,000,000-byte drive stops each pass at
                // 100,000,000,000 bytes. Since count grows by whole buffers, a pass ends at the
                // first buffer boundary at or past this size.
                if (registeredVersion)
                    readAndWriteSize = wipingDrive.Size;
                else
                    readAndWriteSize = wipingDrive.Size / 3;

                // Read-back buffer, the same size as the pattern buffer.
                byte[] buf2 = new byte[buf1.Length];
                // The read-back stream has its own position on the shared handle, so reading does
                // not move the write stream. It does not own the handle, which fs closes.
                FileStream fs2 = new FileStream(handle, FileAccess.ReadWrite, false);

                do
                {
                    // After a failed verify, both streams go back to count, where the failed block
                    // starts, so that block is written and checked again. A pass
                    // after the first starts with count at 0, so both streams go back to the
                    // drive's start.
                    if (badSectorVerify || (count == 0 && wipeCount > 0))
                    {
                        fs.Seek(count, SeekOrigin.Begin);
                        fs2.Seek(count, SeekOrigin.Begin);
                    }

                    do
                    {
                        fs.Write(buf1, 0, buf1.Length); //write to the file
                        // fs has moved past the block just written, so the read goes back one
                        // buffer length to that block's start. Example: with a 524,288-byte buffer
                        // and fs at 1,048,576 after the write, fs2 reads from 524,288.
                        fs2.Seek(fs.Position - buf1.Length, SeekOrigin.Begin);
                        fs2.Read(buf2, 0, buf1.Length);
                                                
                        if (CompareByteArray(buf2, buf1))
                        {
                            count += buf1.Length;
                            // Reset on a match, so the next failure gets the full number of
                            // automatic retries.
                            timesRetried = 0;
                            // Passing 0 marks a mid-pass update, so UpdateStats does not end the
                            // pass.
                            UpdateStats(0);
                        }
                        else
                            throw new ArrayTypeMismatchException();
                    }
                    while (count < readAndWriteSize);
                    wipeCount++;
                    // Passing elapsed seconds ends the pass in UpdateStats, which adds count to
                    // totalCount and sets count to 0; the next pass relies on that reset to seek
                    // to the drive's start.
                    UpdateStats(sw.Elapsed.TotalSeconds);
                }
                while (wipeCount < numberWipes);
                // Skipped when an abort or error path has already ended the wipe.
                if (!abortPushed)
                {
                    OnWindowThread(delegate
                    {
                        sw.Stop();
                        complete = true;
                        abortPushed = true;
                        GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                        abortButton.Text = "Exit";
                        status.Text = "Wiping Complete, 100% Verified!";
                        // The log is written before wipeCount is reset, so it counts the passes made.
                        EndofWipeLog();
                        if (!registeredVersion)
                        {
                            MessageBox.Show("33% of this drive was successfully wiped!"+Environment.NewLine+"For full functionality, please register this version of Multi-Wipe!",
                                "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            wipeCount = 0;
                        }
                    });
                    
                }
            }

            catch (ArrayTypeMismatchException) //this is the bad sector exception
            {
                sw.Stop();
                badSectorVerify = true;
                // count was not advanced for the failed block, so this is the sector where that
                // block starts. Example: count 1,048,576 with 512-byte sectors reports sector
                // 2048.
                long badSectorWrite = count / wipingDrive.BytesPerSector;
                
                if (!autoRetryVerifyError || timesRetried >= timesToRetry) //if automatically retry option is off, or the block has failed each automatic retry, this will trigger
                {
                    // The prompt is shown on the window's thread; the wipe thread waits and reads
                    // the answer from result.
                    DialogResult result = DialogResult.None;
                    OnWindowThread(delegate
                    {
                        result = MessageBox.Show("Verification failed at sector " + badSectorWrite
                        + "! " + Environment.NewLine + "Would you like retry the sector or cancel the wipe?", "Error!",
                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    });

                    if (result == DialogResult.Cancel)
                    {
                        OnWindowThread(delegate
                        {
                            abortPushed = true;
                            count = wipingDrive.Size;
                            abortButton.Text = "Exit";
                            status.Text = "Wipe Cancelled!";
                            GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);

                            // Runs after the status is set to the cancelled text, which
                            // EndofWipeLog matches to log the wipe as aborted.
                            EndofWipeLog();
                            WriteToLog("\tThis wipe was cancelled after a verification failure!");
                        });
                    }
                    else if (result == DialogResult.Retry)
                    {
                       
                            sw.Start();
                            // A retry re-enters recursively, and badSectorVerify now makes the
                            // loop go back to the failed block first. Each retry adds a stack frame.
                            VerifyWipeDrive();
                        
                    }
                }
                else
                {
                    // Automatic retry: counts this attempt and re-enters without asking; once
                    // timesRetried reaches timesToRetry the next failure prompts the user.
                    timesRetried += 1;
                    sw.Start();
                    VerifyWipeDrive();
                }
                
            }

            catch (FileNotFoundException) //if the drive is disconnected
            {
                // The message, state change and log summary all run on the window's thread while
                // the wipe thread waits, and the wipe thread then leaves this method, ending the
                // wipe.
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show(driveModel+" has been disconnected!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    EndofWipeLog();
                    WriteToLog("\tERROR: This drive was disconnected during the wipe!" + Environment.NewLine);
                });
            }

            catch (ArgumentOutOfRangeException) //I've only seen this one once. Not sure the cause.
            {
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show("Unable to access "+driveModel, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    EndofWipeLog();
                    WriteToLog("\tERROR: This drive could not be accessed!" + Environment.NewLine);
                });
            }

            catch (Exception) //all other unkown exceptions
            {
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show("An unknown error has occurred with " + driveModel + "!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    GlobalVariables.WipesInProgress.Capacity -= 1;
                    EndofWipeLog();
                    WriteToLog("\tERROR: An unknown error occurred during this wipe!" + Environment.NewLine);
                });
            }
        }
        
        /// <summary>
        /// Writes the pattern buffer block after block with no read-back. A write error arrives as
        /// IOException; the catch records the bad sector, moves count past it or back onto it, and
        /// calls this method again, which seeks to count and carries on. The buffer and handle are
        /// built only on the first entry.
        /// </summary>
        private void WipeDrive()
        {
            try
            {
                if (firstTime)
                {
                    int bufSizeMultiplier = 1024;

                    int bufSize = GetBufferSize(bufSizeMultiplier);


                    buf1 = new byte[bufSize];

                    for (int i = 0; i < buf1.Length; i++)
                    {
                        if (randomPattern)
                            buf1[i] = ReturnPattern(GetRandom());
                        
                        else if (newPatternBoolean)
                            buf1[i] = ReturnPattern(newWipePattern);
                        else
                            buf1[i] = 0x00;
                    }
                    handle = ReturnHandle(); 
                    fs = ReturnFileStream(handle); 

                    WriteToLog("Multi-Wipe Logging for " + wipingDrive.Model + Environment.NewLine);
                    WriteToLog("\tBuffer Size: "+buf1.Length/1024+ " KB" + Environment.NewLine);
                    WriteToLog("\tWipe Started: " + DateTime.Now + Environment.NewLine);

                    firstTime = false;
                }
                long readAndWriteSize;

                if (registeredVersion)
                    readAndWriteSize = wipingDrive.Size;
                else
                    readAndWriteSize = wipingDrive.Size / 3;

                do
                {
                    // A pass after the first starts with count at 0, so the stream goes back to
                    // the drive's start.
                    if (firstSectorAfterBad || (count == 0 && wipeCount > 0))
                    {
                        fs.Seek(count, SeekOrigin.Begin);
                    }
                    // Cleared after the seek, so later passes seek only when count is 0.
                    firstSectorAfterBad = false;
                    do
                    {
                        fs.Write(buf1, 0, buf1.Length); //write to the file
                        // Advances only after Write returns, so on an IOException count still
                        // holds the failed block's start.
                        count += buf1.Length;
                        UpdateStats(0);
                    }
                    while (count < readAndWriteSize);
                    wipeCount++;
                    // Same end-of-pass call as in VerifyWipeDrive; UpdateStats resets count for
                    // the next pass.
                    UpdateStats(sw.Elapsed.TotalSeconds);
                }
                while (wipeCount < numberWipes);
                if (!abortPushed)
                {
                    OnWindowThread(delegate
                    {
                        sw.Stop();
                        complete = true;
                        GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                        abortPushed = true;
                        abortButton.Text = "Exit";
                        status.Text = "Wiping Complete!";
                        EndofWipeLog();
                        if (!registeredVersion)
                        {
                            MessageBox.Show("33% of this drive was successfully wiped!" + Environment.NewLine + "For full functionality, please register this version of Multi-Wipe!",
                                "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            wipeCount = 0;
                        }
                    });
                }
            }

            catch (FileNotFoundException)
            {
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show(driveModel + " has been disconnected!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    EndofWipeLog();
                    WriteToLog("\tERROR: This drive was disconnected during the wipe!" + Environment.NewLine);
                });
            }
            catch (ArgumentOutOfRangeException)
            {
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show("Unable to access " + driveModel, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    EndofWipeLog();
                    WriteToLog("\tERROR: This drive could not be accessed!" + Environment.NewLine);
                });

            }
            catch (IOException) //normally bad sector exception
            {

                // numBadSectors also feeds the bad sector label and the log.
                numBadSectors++;
                exactBadSectors.Capacity = numBadSectors + 1;
                // Sector at the start of the block that failed, taken from count, which the failed
                // write did not advance.
                long badSectorWrite = count / wipingDrive.BytesPerSector;

                if (numBadSectors > 1) //ignore first bad sector
                {
                    // A bad sector counts as consecutive when it lies exactly
                    // skipBadSectorMultiplier sectors after the last one, where the previous skip
                    // resumed. Example: with the last bad sector at 2048 and a skip of 50, a new
                    // one at 2098 raises the counter, while one at 3000 resets it and the skip
                    // back to 1.
                    if (badSectorWrite == lastBadSector + skipBadSectorMultiplier)
                    {
                        consecutiveBadSectorCounter += 1;
                    }

                    else
                    {
                        consecutiveBadSectorCounter = 0; //Reset if it is not a consecutive bad sector
                        skipBadSectorMultiplier = 1;
                    }
                }
                
                //Run much checks to see if drive is wipable
                if (consecutiveBadSectorCounter >= 10)
                {
                    if (consecutiveBadSectorCounter >= 1000) //if number of consecutive bad sectors is 1001, trigger max bad sectors message and stop.
                    {
                        OnWindowThread(delegate
                        {
                            abortPushed = true;
                            sw.Stop();
                            GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                            status.Text = "Drive Could Not Be Wiped!";
                       
                            abortButton.Text = "Exit";
                            badSectorLabel.Text = "Bad Sectors: >1000";
                            // The status is set first so EndofWipeLog logs the
                            // too-many-bad-sectors line.
                            EndofWipeLog();
                            count = wipingDrive.Size;
                        });
                        // Returns without calling WipeDrive again, which ends the wipe thread.
                        return;
                    }
                    else if (consecutiveBadSectorCounter >= 100) //Skip more bad sectors to help reduce time to write when a lot of bad sectors exist in a row
                    {
                        // Past 10 consecutive bad sectors the skip widens with the run: 10 to 24
                        // skip 50 sectors, 25 to 49 skip 100, 50 to 74 skip 200, 75 to 99 skip
                        // 300, 100 to 999 skip 500. Example: the 30th consecutive one skips 100
                        // sectors, 51,200 bytes with 512-byte sectors.
                        skipBadSectorMultiplier = 500;
                    }
                    else if (consecutiveBadSectorCounter >= 75)
                    {
                        skipBadSectorMultiplier = 300;
                    }

                    else if (consecutiveBadSectorCounter >= 50)
                    {
                        skipBadSectorMultiplier = 200;
                    }
                        
                    else if (consecutiveBadSectorCounter >= 25)
                    {
                        skipBadSectorMultiplier = 100;
                    }
                        
                    else
                    {
                        skipBadSectorMultiplier = 50;
                    }
                        
                }

                if (skipBadSectors) //positions after bad sector, hopefully
                {
                    // Resumes past the bad sector plus the skip. Example: bad sector 2048, skip 1,
                    // 512-byte sectors gives count 2049 × 512 = 1,049,088.
                    count = (badSectorWrite + skipBadSectorMultiplier) * wipingDrive.BytesPerSector;
                }
                else
                {

                    // Writes the same sector again only when it is also the previous bad sector
                    // and retries remain; otherwise it moves one sector on and clears the retry
                    // count.
                    if (timesRetried <= timesToRetry && badSectorWrite == lastBadSector)//Retry the sectors
                    {
                        count = (badSectorWrite) * wipingDrive.BytesPerSector;
                        timesRetried += 1;
                    }
                    else //Just skip them
                    {
                        timesRetried = 0;
                        count = (badSectorWrite + 1) * wipingDrive.BytesPerSector;
                    }
                }

                // Kept for the consecutive check and the retry check on the next bad sector.
                lastBadSector = badSectorWrite;
                // The resumed write first seeks the stream to count.
                firstSectorAfterBad = true;

                // Only the label change goes to the window's thread; the rest of this handler runs
                // on the wipe thread.
                OnWindowThread(delegate
                {
                    badSectorLabel.Text = "Bad Sectors: " + numBadSectors;
                });

                // Comma-separated list of bad sector numbers, kept alongside exactBadSectors.
                badSectors += badSectorWrite + ",";

                if(numBadSectors==1) //this only runs once per wipe to write bad sector portion of the log
                    exactBadSectors.Add("\tBad Sectors Encountered: " + Environment.NewLine);
                exactBadSectors.Add(badSectorWrite + ",");

                // Re-enters to resume writing from count; each bad sector adds a stack frame until
                // the wipe ends.
                if(consecutiveBadSectorCounter<1000) //skip the normal out of memory exception
                    WipeDrive();
            }

            catch (InternalBufferOverflowException)
            {
            }
            catch (Exception) //unkown exception
            {
                OnWindowThread(delegate
                {
                    sw.Stop();
                    MessageBox.Show("An unknown error has occurred with " + driveModel + "!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    GlobalVariables.WipesInProgress.Capacity -= 1;
                    EndofWipeLog();
                    WriteToLog("\tERROR: An unknown error occurred during this wipe!" + Environment.NewLine);
                });
            }

        }

        /// <summary>
        /// Estimates time left from the current pass's average speed. After the first pass, the
        /// seconds at the end of the last pass are taken off the stopwatch total so only this pass
        /// is measured. Example: 600,000,000 bytes in 60 seconds is 10,000,000 bytes a second; with
        /// a 1,000,000,000-byte diskSize, 40 seconds remain, shown as 00:00:40. With no elapsed
        /// time or no speed yet it shows 00:00:00.
        /// </summary>
        public String RemainingTime(double secs)
        {
            long total = (long)sw.Elapsed.TotalSeconds;
            if (wipeCount > 0)
            {
                if (secs != 0)
                    multipleWipeSecondsTracker = (long)secs;
                total = total - multipleWipeSecondsTracker;
            }

            long speed = 0;
            if (total > 0)
                speed = count / total;

            long remainTime = 0;
            if (speed > 0)
                remainTime = (diskSize - count) / speed;

            String remaining = String.Format("{0:00}:{1:00}:{2:00}",
                remainTime / 3600,
                remainTime % 3600 / 60,
                remainTime % 3600 % 60);
            // While further passes follow, the text notes that it counts only to the next pass.
            if ((numberWipes - (wipeCount + 1)) > 0)
                return remaining + "  (until next wipe)";
            else return remaining;

        }

        public void UpdateStats(double secs)
        {
            // The labels change on the window's thread. Once abortPushed is set nothing changes
            // here, so nothing is handed to a window that may have closed.
            if (!abortPushed && status.InvokeRequired)
            {
                status.Invoke(new Action<double>(UpdateStats), secs);
                return;
            }
            // Seconds since the start; after the first pass it is cut to this pass's seconds
            // below.
            long t = (long)sw.Elapsed.TotalSeconds;
            // Progress of all passes together, taken before this call may end a pass.
            progressBarTotalCount = totalCount + count;

            if (!abortPushed)
            {
                // The status is set first, right after the check, so that an abort from the window
                // in the meantime is not overwritten.
                if (numberWipes <= 1)
                {
                    if (verifyWipe)
                        status.Text = "Verification Wiping in Progress...";
                    else
                        status.Text = "Wiping in Progress...";
                }
                else
                {
                    if (verifyWipe)
                        status.Text = "Verification Wipe Number " + (wipeCount + 1) + " in Progress...";
                    else
                        status.Text = "Wipe Number " + (wipeCount + 1) + " in Progress...";
                }
                // Whole megabytes written in this pass, rounded down.
                long mb = count / (1024 * 1024);

                megW.Text = "" + mb;

                if (wipeCount > 0)
                {
                    // A non-zero secs is the end-of-pass call: the pass's bytes move into
                    // totalCount, its end time is kept, and count restarts at 0 for the next pass.
                    if (secs != 0)
                    {
                        totalCount += count;
                        multipleWipeSecondsTracker = (long)secs;
                        count = 0;
                    }
                    t = t - multipleWipeSecondsTracker;

                }

                // These labels refresh only when a call lands in the first 100 ms of a second,
                // after the first second. Example: at 5.05 s they refresh, at 5.5 s they do not.
                // Average speed is whole megabytes over whole seconds, so 600 MB in 60 s shows 10
                // MB/sec.
                if (sw.Elapsed.TotalSeconds > 1 && (sw.Elapsed.TotalMilliseconds % 1000) < 100)
                {
                    remainingTime.Text = RemainingTime(secs);
                    if (t > 0)
                        avgSpeed.Text = String.Format("{0:F0} MB/sec", mb / t);
                }
                else
                    if (sw.Elapsed.TotalSeconds == 0)
                        remainingTime.Text = "Calculating...";

                //progress bar tracking; 21 steps means the disk must be wiped!
                if (numberWipes == 1 && count > (progressBarTracker + wipingDrive.Size / progressBar.Maximum))
                {
                    // With one pass the bar steps each time count passes another twenty-first of
                    // the drive; with several passes it compares the running total against the
                    // size times the pass count. Example: a 2,100,000,000-byte drive wiped once
                    // steps every 100,000,000 bytes. At most one step is taken per call.
                    progressBarTracker += (wipingDrive.Size / progressBar.Maximum);

                    progressBar.PerformStep();
                }
                else if (numberWipes > 1 && progressBarTotalCount > (progressBarTracker + ((wipingDrive.Size * numberWipes) / progressBar.Maximum)))
                {
                    progressBarTracker += ((wipingDrive.Size * numberWipes) / progressBar.Maximum);

                    progressBar.PerformStep();
                }
            }
        }

        /// <summary>
        /// Blocks closing with a message while the wipe runs; once abortPushed is set the window is
        /// disposed.
        /// </summary>
        private void WipingWindow_Closing(object sender, CancelEventArgs e)
        {
            if (!abortPushed)
            {
                MessageBox.Show("You must abort the wiping first!", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            if (abortPushed)
            {
                // The elapsed-time timer stops with the window, which it updates.
                elapsedTimer.Stop();
                Dispose();
            }
        }

        /// <summary>
        /// The button's text doubles as its state: Abort asks for confirmation and ends the wipe,
        /// while Exit or a completed wipe just close the window.
        /// </summary>
        private void abortButton_Click(object sender, EventArgs e)
        {
            if (complete)
            {
                this.Close();
            }
            else if (abortButton.Text == "Abort")
            {
                if (MessageBox.Show("Do you really want to abort the wipe?", "Are you sure?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    sw.Stop();
                    GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
                    // The drive size ends the wipe thread's inner write loop after its current
                    // block.
                    count = wipingDrive.Size;
                    abortPushed = true;
                    abortButton.Text = "Exit";
                    status.Text = "Wipe Cancelled!";
                    // Runs after the cancelled status is set, which EndofWipeLog matches to log
                    // the abort.
                    EndofWipeLog();
                    // The log button is made visible only here, after a cancel from this button.
                    viewLogButton.Visible = true;
                }
            }

            else if (abortButton.Text == "Exit")
            {
                this.Close();
            }
        }

        /// <summary>
        /// The whole log built so far is kept in memory, and each call writes all of it to the file.
        /// Missing folders along the fixed path are created one level at a time.
        /// </summary>
        public void WriteToLog(String data)
        {
            // Appends to the in-memory text first, so if folder creation or the write below
            // throws, the text is still kept for the next call.
            log += data;

            if (!Directory.Exists(@"C:\Documents and Settings"))
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\");
                di.CreateSubdirectory("Documents and Settings");
            }
            if (!Directory.Exists(@"C:\Documents and Settings\LocalService"))
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\Documents and Settings");
                di.CreateSubdirectory("LocalService");
            }
            if (!Directory.Exists(@"C:\Documents and Settings\LocalService\Local Settings"))
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\Documents and Settings\LocalService");
                di.CreateSubdirectory("Local Settings");
            }
            if (!Directory.Exists(@"C:\Documents and Settings\LocalService\Local Settings\Temp"))
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\Documents and Settings\LocalService\Local Settings");
                di.CreateSubdirectory("Temp");
            }
            if (!Directory.Exists(@"C:\Documents and Settings\LocalService\Local Settings\Temp\Multi-Wipe"))
            {
                DirectoryInfo di = new DirectoryInfo(@"C:\Documents and Settings\LocalService\Local Settings\Temp\");
                di.CreateSubdirectory("Multi-Wipe");
            }
            // The file name comes only from the drive model, so drives of the same model share one
            // log file, and each write replaces the whole file.
            File.WriteAllText(@"C:\Documents and Settings\LocalService\Local Settings\Temp\Multi-Wipe\" + wipingDrive.Model + " Log.txt", log);
        }
        /// <summary>
        /// Appends the end-of-wipe summary. It reads status.Text, complete and wipeCount, so
        /// callers set those first.
        /// </summary>
        public void EndofWipeLog()
        {
            
            WriteToLog("\tWipe Ended: " + DateTime.Now + Environment.NewLine);
            // Splits the stopwatch time into whole minutes and leftover seconds. Example: 125.5
            // seconds gives 2 Minutes, 5.5 Seconds.
            WriteToLog("\tTotal Elapsed Time: " +
                String.Format(Math.Truncate(sw.Elapsed.TotalMinutes) + " Minutes, {0} Seconds", Math.Round(sw.Elapsed.TotalSeconds - (Math.Truncate(sw.Elapsed.TotalMinutes) * 60), 2)) + Environment.NewLine);
            WriteToLog("\tNumber of Complete Wipes: " + wipeCount + Environment.NewLine);
            // totalCount holds bytes of finished passes only; the current pass's count is not
            // included.
            WriteToLog("\tTotal Megabytes Written: " + (totalCount / (1024 * 1024)) + Environment.NewLine);
            // A wipe counts as successful only when it completed and the version is registered.
            if (complete && registeredVersion)
                WriteToLog("\tSuccessful: Yes" + Environment.NewLine);
            else
                WriteToLog("\tSuccessful: No" + Environment.NewLine);
            if (verifyWipe && complete && registeredVersion)
                WriteToLog("\tThis Wipe Has Been 100% Verified!" + Environment.NewLine);
            else if (!registeredVersion)
                WriteToLog("\tThis Wipe Has Been 33% Verified!" + Environment.NewLine);
            if (status.Text == "Wipe Cancelled!")
                WriteToLog("\tThis Wipe Was Aborted!" + Environment.NewLine);
            if (status.Text == "Drive Could Not Be Wiped!")
                WriteToLog("\tThis Wipe Was Aborted Due to Too Many Bad Sectors!" + Environment.NewLine);

            if (numBadSectors > 0)
                WriteToLog("\tNumber of Bad Sectors: " + numBadSectors + Environment.NewLine);
            if (showBadSectors)
            {
                WriteToLog("\tBad Sectors Encountered: " + Environment.NewLine + Environment.NewLine);
                foreach (String info in exactBadSectors)
                {
                    WriteToLog(info + " ");
                }
            }
            if (!registeredVersion)
                WriteToLog("For full functionality, please register this version of Multi-Wipe!" + Environment.NewLine);
        }

        /// <summary>
        /// Ends the wipe from outside this window: setting abortPushed first lets Close pass the
        /// Closing check, and count at the drive size ends the write loop.
        /// </summary>
        public void CancelWipeFromMain()
        {
            abortPushed = true;
            sw.Stop();
            GlobalVariables.WipesInProgress.Remove(wipingDrive.Name);
            count = wipingDrive.Size;
            Close();
            EndofWipeLog();
            WriteToLog("\tThis Wipe Was Aborted!" + Environment.NewLine);
        }

        private void viewLogButton_Click(object sender, EventArgs e) //unused
        {
            File.Open(@"C:\Documents and Settings\LocalService\Local Settings\Temp\Multi-Wipe\" + wipingDrive.Model + " Log.txt", FileMode.Open);
        }

        /// <summary>
        /// Shows the whole log file in a message box; it reads the file WriteToLog writes for this
        /// model.
        /// </summary>
        private void viewLogButton_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show(File.ReadAllText(@"C:\Documents and Settings\LocalService\Local Settings\Temp\Multi-Wipe\" + wipingDrive.Model + " Log.txt"), "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
