/*
 * Checks a license key typed by the user against one derived from this machine, and on a match
 * saves it to a file under Program Files. GetLicense builds the expected key as an MD5 hex digest
 * of the machine name, the program version and a fixed secret. enterButton_Click recomputes that
 * key before each comparison. The other buttons either open the default browser on a purchase page
 * or close the dialog after a notice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Multi_Wipe_Version_0._4
{
    public partial class Register : Form
    {
        #region Variables

        private string license = "";
        /// <summary>
        /// Third part of the hashed input in GetLicense, after the machine name and the version.
        /// </summary>
        private string secret = "LICENSE_SECRET_PLACEHOLDER";

        #endregion

        #region Main Methods

        public Register()
        {
            InitializeComponent();
            Application.DoEvents();
        }

        // Gets the default web browser
        static string GetDefaultBrowserPath()
        {
            try
            {
                const string NameSubKey = "htmlfile\\shell\\open\\command";
                RegistryKey rk = Registry.ClassesRoot.OpenSubKey(NameSubKey, false);
                // Splits the command line on double quotes and takes element 1, so a value like
                // "C:\dir\app.exe" -arg yields C:\dir\app.exe. A missing key or a value without
                // quotes throws and lands in the catch.
                return ((string)rk.GetValue(null, null)).Split('"')[1];
            }
            catch (Exception)
            {
                MessageBox.Show("An unknown error has occured in Multi-Wipe!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This sentinel is not a path, so the caller's Process.Start also fails and shows
                // its own error message.
                return "exception hit";
            }
        }

        #endregion

        #region Event Handlers

        private void buyLicenseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Launch default web browser using URL for license purchase
                Process.Start(GetDefaultBrowserPath(), "http://www.license-shop.example");
            }
            catch (Exception)
            {
                MessageBox.Show("An unknown error has occured in Multi-Wipe!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void registerLaterButton_Click(object sender, EventArgs e)
        {
            // Exit and return to main program
            MessageBox.Show("Note: Full functionality not available with unlicensed version.", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void enterButton_Click(object sender, EventArgs e)
        {
            GetLicense();

            // Exact, case-sensitive match, so the key must be typed as the lowercase hex string
            // that GetLicense produces.
            if (licenseTextBox.Text == license)
            {
                // Each directory level is created in turn, parent first, so the full folder path
                // exists before WriteAllText.
                if (Directory.Exists(@"C:\Program Files") == false)
                {
                    DirectoryInfo dir = new DirectoryInfo(@"C:\");
                    dir.CreateSubdirectory(@"Program Files");
                }
                if (Directory.Exists(@"C:\Program Files\BelvaVik") == false)
                {
                    DirectoryInfo dir = new DirectoryInfo(@"C:\Program Files");
                    dir.CreateSubdirectory(@"BelvaVik");
                }
                if (Directory.Exists(@"C:\Program Files\BelvaVik\Multi-Wipe") == false)
                {
                    DirectoryInfo dir = new DirectoryInfo(@"C:\Program Files\BelvaVik");
                    dir.CreateSubdirectory(@"Multi-Wipe");
                }
                // Write the correct key to the file
                File.WriteAllText(@"C:\Program Files\BelvaVik\Multi-Wipe\MW License.txt", licenseTextBox.Text);
                
                // Close out to return to the main program.
                Close();
                // Shown after Close, so the notice appears once the dialog is gone.
                MessageBox.Show("You have successfully registered this version of Multi-Wipe!" + System.Environment.NewLine +
                                "Please restart the application to complete the registration process." + System.Environment.NewLine +
                                "Thank you for your support!", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Invalid license key.", "Multi-Wipe", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Functions

        // License Generator
        public void GetLicense()
        {
            // Variables to calculate MD5 hash
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // Elements to compute MD5
            string key = Environment.MachineName + GlobalVariables.Version + secret;

            // Computing the MD5 Hash
            char[] keyArr = new char[key.Length];
            // Copies one character at a time, which gives the same array as key.ToCharArray().
            for (int i = 0; i < key.Length; i++)
            {
                key.CopyTo(i, keyArr, i, 1);
            }

            byte[] keyArrByte = new byte[keyArr.Length];

            int b = 0;
            while (b < keyArr.Length)
            {
                // Convert.ToByte throws OverflowException for any character above 255. A machine
                // name containing such a character makes GetLicense throw instead of producing a
                // key.
                keyArrByte[b] = Convert.ToByte(keyArr[b]);
                b++;
            }

            byte[] hashBytes = md5.ComputeHash(keyArrByte);
            StringBuilder sb = new StringBuilder();

            for (int j = 0; j < hashBytes.Length; j++)
            {
                // Each of MD5's 16 bytes becomes two lowercase hex digits, e.g. 10 becomes 0a, so
                // the key is 32 characters long.
                sb.Append(hashBytes[j].ToString("x2"));
            }

            license = sb.ToString();
        }
        #endregion
    }
}
