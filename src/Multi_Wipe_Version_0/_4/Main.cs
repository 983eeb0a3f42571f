using System;
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Multi_Wipe_Version_0._4
{
    public partial class Main : Form
    {
        private static Win32_DiskDrive diskinfo;
        public string bootDisk = "";
        private static List<Win32_DiskDrive> disks;
        private WipingWindow wiping;
        public bool random = false;
        public char newPattern = '0';
        public bool verification = false;
        public bool newPatternBool = false;
        private static bool skipBadSectorsOption = true;
        private static bool autoRetryVerifyErrorOption = true;
        private static int timesToRetryOption = 1;
        private static bool showBadSectorsInLog = false;
        private bool register = false;
        private string secret = "LICENSE_SALT_PLACEHOLDER";

        public Main()
        {
            InitializeComponent();
            statusLabel.Show();
            // The licence is checked before the title is set, because the title depends on
            // register.
            CheckLicense();
            if(!register)
                this.Text = "Multi-Wipe Version " + GlobalVariables.Version + " (unlicensed version)";
            else
                this.Text = "Multi-Wipe Version " + GlobalVariables.Version;
            PopulateComboBox();
            statusLabel.Hide();
            ClearComponents();
        }

        public string DriveSelected()
        {
            // Assumes combo entry n describes disks[n]. Entries are added in the order of disks,
            // and anything that adds or skips entries out of that order breaks the mapping.
            return disks[driveComboBox.SelectedIndex].Name;
        }

        private void CheckLicense()
        {
            MD5CryptoServiceProvider hasher = new MD5CryptoServiceProvider();
            // The licence is bound to this machine name and program version, so renaming the
            // machine or changing Version invalidates an existing licence file.
            string licensestring = Environment.MachineName + GlobalVariables.Version + secret;
            char[] licensechararray = new char[licensestring.Length];
            for (int i = 0; i < licensestring.Length; ++i)
                licensestring.CopyTo(i, licensechararray, i, 1);
            byte[] licensebytearray = new byte[licensechararray.Length];
            // Lets the form process pending messages while the licence hash is built during
            // construction.
            Application.DoEvents();
            for (int i = 0; i < licensechararray.Length; ++i)
                licensebytearray[i] = Convert.ToByte(licensechararray[i]);
            byte[] licensehash = hasher.ComputeHash(licensebytearray);
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < licensehash.Length; ++j)
            {
                // Produces lowercase hex, two characters per byte, which gives 32 characters for
                // MD5.
                sb.Append(licensehash[j].ToString("x2"));
            }
            Application.DoEvents();

            if (File.Exists("C:\\Program Files\\BelvaVik\\Multi-Wipe\\MW License.txt"))
            {
                string filehashstring = File.ReadAllText("C:\\Program Files\\BelvaVik\\Multi-Wipe\\MW License.txt");
                // The comparison is exact and case-sensitive, so a trailing newline or uppercase
                // hex in the file leaves the program unregistered.
                if (filehashstring == sb.ToString())
                {
                    register = true;
                    registerToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void PopulateComboBox()
        {
            try
            {
                // Disk enumeration through WMI can be slow. These DoEvents calls keep the status
                // label painted while it runs.
                Application.DoEvents();
                ClearComponents();
                driveComboBox.Items.Clear();
                // Selecting Zero resets the pattern radio group on every refresh.
                zeroRadioButton.Checked = true;
                diskinfo = new Win32_DiskDrive();
                disks = diskinfo.GetList();
                int bytesPerGB = 1024 * 1024 * 1024;
                double sizeInGB = 0; //not using decimal because don't need that kind of precision
                int i = 0;
                // Windows always sets SystemDrive, for example "C:".
                string SystemDrive = Environment.GetEnvironmentVariable("SystemDrive");
                // Keeps only the drive letter and colon, which is the form Win32_LogicalDisk
                // reports in Name.
                SystemDrive = SystemDrive.Remove(2, SystemDrive.Length - 2);
                bool BootDiskFound = false;
                string[] deviceId;
                foreach(Win32_DiskDrive disk in disks)
                {
                    Application.DoEvents();
                    const string Win32_Disk_Partition = "Win32_DiskPartition";
                    const string DiskIndex = "DiskIndex";
                    const string Win32_Logical_Disk = "Win32_LogicalDisk";
                    const string Name = "Name";
                    ManagementClass partitionClass = new ManagementClass(Win32_Disk_Partition);
                    ManagementObjectCollection partitions = partitionClass.GetInstances();
                    // The array is sized by the total partition count. i indexes logical disks
                    // within one partition and is reset after each partition.
                    deviceId = new string[partitions.Count];
                    foreach (ManagementObject partition in partitions)
                    {
                        foreach (ManagementObject logicalDisk in partition.GetRelated(Win32_Logical_Disk))
                        {
                            Application.DoEvents();
                            deviceId[i] = (string)logicalDisk[Name];
                            if (deviceId[i] == SystemDrive)
                            {
                                // DiskIndex is read as a uint, so the cast expects WMI to return
                                // that type.
                                uint bootDiskIndex = (uint)partition[DiskIndex];
                                // bootDisk comes from the DiskIndex of the partition that holds
                                // the system drive letter. The wipe button later matches the combo
                                // text against it.
                                bootDisk = "PHYSICALDRIVE" + bootDiskIndex;
                                // Strips the 4-character device prefix, so "\\.\PHYSICALDRIVE0"
                                // becomes "PHYSICALDRIVE0" and can be compared with bootDisk.
                                string shortName = disk.Name.Remove(0, 4);
                                if (shortName == bootDisk)
                                {
                                    BootDiskFound = true;
                                    // Converts bytes to GiB. For example, 500107862016 /
                                    // 1073741824 gives 465.76, shown with two decimals.
                                    sizeInGB = (double)disk.Size / bytesPerGB;
                                    driveComboBox.Items.Add(string.Format(shortName + "  --  " + disk.Model + "  --  {0:F2} GB", sizeInGB));
                                }
                                BootDiskFound = false;
                                // A disk is added here only while visiting a partition that holds
                                // the system drive letter. The Contains check keeps the same entry
                                // from being added twice.
                                if (!driveComboBox.Items.Contains(string.Format(disk.Name.Remove(0, 4) + "  --  " + disk.Model + "  --  {0:F2} GB", sizeInGB)) && !BootDiskFound)
                                {
                                    sizeInGB = (double)disk.Size / bytesPerGB;
                                    driveComboBox.Items.Add(string.Format(disk.Name.Remove(0, 4) + "  --  " + disk.Model + "  --  {0:F2} GB", sizeInGB));
                                }
                            }
                            i++;
                        }
                        i = 0;
                    }
                }
                driveComboBox.SelectedIndex = 0;
            }
            catch (ArrayTypeMismatchException) //When dealing with arrays
            {
                MessageBox.Show("An unknown error occured in Multi-Wipe!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (ManagementException) //When doing Win32 stuff
            {
                MessageBox.Show("Physical Drive Error!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void wipeButton_Click(object sender, EventArgs e)
        {
            if(!register)
                MessageBox.Show("Note: This is an unlicensed version of Multi-Wipe." + Environment.NewLine + "Full functionality will not be available!", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            try
            {
                // These exception types only act as signals that choose which message box the
                // catch blocks below show.
                if (driveComboBox.SelectedItem.ToString().StartsWith(bootDisk + "  --  "))
                    throw new AccessViolationException();
                // WipesInProgress is keyed by the full device name, for example
                // "\\.\PHYSICALDRIVE1", not by the shortened combo text.
                if (GlobalVariables.WipesInProgress.Contains(disks[driveComboBox.SelectedIndex].Name))  //Don't wipe a drive that is already being wiped
                    throw new ArithmeticException();
                DialogResult result1 = MessageBox.Show("Are you sure?  All data on the drive will be permanently lost!", "Multi-Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result1 == DialogResult.Yes)
                {
                    Win32_DiskDrive disk = disks[driveComboBox.SelectedIndex];
                    int Wipes = 1;
                    // The pass count is read only while the group box is visible; otherwise one
                    // pass is used. The control limits it to 1 to 9.
                    if (numberOfWipesGroupBox.Visible)
                        Wipes = (int)numberofWipesNumericUpDown.Value;
                    if (newPatternTextBox.Enabled)
                    {
                        // An empty box or a single space falls back to '0' and leaves
                        // newPatternBool false. MaxLength is 1, so Convert.ToChar receives exactly
                        // one character here.
                        if (newPatternTextBox.Text == "" || newPatternTextBox.Text == " ")
                            newPattern = '0';
                        else
                        {
                            newPatternBool = true;
                            newPattern = Convert.ToChar(newPatternTextBox.Text);
                        }
                    }
                    // The bad-sector and retry settings are static, so every wipe window opened
                    // from here shares the values last stored by ReceiveOptions.
                    wiping = new WipingWindow(ref disk, ref Wipes, ref random, ref newPattern, ref verification, ref newPatternBool, ref skipBadSectorsOption, ref autoRetryVerifyErrorOption, ref timesToRetryOption, ref showBadSectorsInLog, ref register);
                    wiping.Show();
                    // Repopulating also runs ClearComponents, which resets the pattern, random and
                    // verification choices for the next wipe.
                    PopulateComboBox();
                }
            }
            catch (ArithmeticException)
            {
                MessageBox.Show("You are already wiping that drive!", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArgumentOutOfRangeException)
            {
                MessageBox.Show("Unable to access physical drive!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (AccessViolationException)
            {
                MessageBox.Show("You cannot wipe your boot drive!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                MessageBox.Show("An unknown error has occured in Multi-Wipe!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void refreshDriveListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PopulateComboBox();
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About aboutwindow = new About();
            aboutwindow.Show();
        }

        private void multipleWipesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (numberOfWipesGroupBox.Visible == true)
            {
                numberOfWipesGroupBox.Visible = false;
            }
            else
            {
                numberOfWipesGroupBox.Visible = true;
            }
        }

        private void ClearComponents()
        {
            numberOfWipesGroupBox.Visible = false;
            newPatternTextBox.Enabled = false;
            newPatternLabel.Enabled = false;
            newPatternBool = false;
            random = false;
            verification = false;
            verifyCheckBox.Checked = false;
            newPatternTextBox.Text = "";
            newPattern = '0';
        }

        private void customRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newPatternLabel.Enabled = true;
            newPatternTextBox.Enabled = true;
        }

        private void randomRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newPatternTextBox.Enabled = false;
            newPatternLabel.Enabled = false;
            // random follows the Random button, which raises this event when checked and unchecked.
            random = randomRadioButton.Checked;
        }

        private void zeroRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            newPatternTextBox.Enabled = false;
            newPatternLabel.Enabled = false;
        }
        private void verifyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The warning is shown only when the box is ticked. Declining unticks the box, which
            // raises this event again with Checked false.
            if (verifyCheckBox.Checked == true)
            {
                if (MessageBox.Show("Warning!  This process will greatly slow all current wipes!" + Environment.NewLine + "Are you sure you want to verify the wipe?", "Multi-Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    verification = true;
                else
                {
                    verification = false;
                    verifyCheckBox.Checked = false;
                }
            }
        }

        private void Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing while wipes are running asks the user first. Answering No cancels the close.
            if (GlobalVariables.WipesInProgress.Count > 0)
            {
                if (MessageBox.Show("Warning! You will lose any wipes in progess!" + Environment.NewLine + "Are you sure you want to close Multi-Wipe?", "Multi-Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CancelWipesInProgress();
                    MultiWipeIcon.Dispose();
                }
                else
                    e.Cancel = true;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.WipesInProgress.Count > 0)
            {
                if (MessageBox.Show("Warning! You will lose any wipes in progess!" + Environment.NewLine + "Are you sure you want to close Multi-Wipe?", "Multi-Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CancelWipesInProgress();
                    // Disposing the tray icon before exiting removes it from the notification area
                    // right away.
                    MultiWipeIcon.Dispose();
                    Application.Exit();
                }
            }
            else
            {
                MultiWipeIcon.Dispose();
                Application.Exit();
            }
        }

        /// <summary>
        /// Aborts the wipe of every open wipe window whose drive is still being wiped, so that
        /// closing ends them all. A wipe that has ended is left as it is, and its log with it.
        /// </summary>
        private void CancelWipesInProgress()
        {
            foreach (WipingWindow window in Application.OpenForms.OfType<WipingWindow>().ToList())
                if (GlobalVariables.WipesInProgress.Contains(window.wipingDrive.Name))
                    window.CancelWipeFromMain();
        }

        private void verificationOptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {            
            Options options = new Options(ref skipBadSectorsOption, ref autoRetryVerifyErrorOption, ref timesToRetryOption, ref showBadSectorsInLog);
            options.Show();
        }

        private void exitButton_Click(object sender, System.EventArgs e)
        {
            if (GlobalVariables.WipesInProgress.Count > 0)
            {
                if (MessageBox.Show("Warning! You will lose any wipes in progess!" + Environment.NewLine + "Are you sure you want to close Multi-Wipe?", "Multi-Wipe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CancelWipesInProgress();
                    MultiWipeIcon.Dispose();
                    Application.Exit();
                }
            }
            else
            {
                MultiWipeIcon.Dispose();
                Application.Exit();
            }
        }

        /// <summary>
        /// Copies the option values into the static fields. Only wipes started after this call pick
        /// them up.
        /// </summary>
        public void ReceiveOptions(ref bool skipBadSectors, ref bool autoRetryVerifyError, ref int timesToRetry, ref bool showBadSectors)
        {
            skipBadSectorsOption = skipBadSectors;
            autoRetryVerifyErrorOption = autoRetryVerifyError;
            timesToRetryOption = timesToRetry;
            showBadSectorsInLog = showBadSectors;
        }

        private void refreshButton_Click(object sender, System.EventArgs e)
        {
            statusLabel.Show();
            // The status label is shown before the list is rebuilt. DoEvents afterwards lets the
            // label repaint before it is hidden.
            PopulateComboBox();
            Application.DoEvents();
            statusLabel.Hide();
        }

        private void registerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Register register = new Register();
            register.Show();
        }
    }
}
