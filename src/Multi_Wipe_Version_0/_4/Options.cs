/*
 * Lets the user choose how a wipe treats bad sectors and verify errors, how many retries to make,
 * and whether the log shows sector numbers, then passes those choices to a Main form. The
 * constructor copies the caller's values into static fields, LoadOptions turns them into checked
 * controls, and ToggleLabels shows the retry count only when retrying is chosen. From then on,
 * each control's change handler writes its new state straight back into the static fields, so OK
 * only has to pass those fields on.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Multi_Wipe_Version_0._4
{
    public partial class Options : Form
    {

        #region Variables

        /// <summary>
        /// Static, so these values are shared by every Options instance and are overwritten each
        /// time the constructor runs.
        /// </summary>
        static bool skipBadSectors = true;
        static bool autoRetryVerifyError = true;
        static int timesToRetry = 1;
        static bool showBadSectorNumber = false;

        #endregion

        #region Main Methods

        public Options(ref bool skipBadSectorsOption, ref bool autoRetryVerifyErrorOption, ref int timeToRetryOption, ref bool showSectors)
        {
            // Initialize component
            InitializeComponent();

            // Load variables from class constructor 
            skipBadSectors = skipBadSectorsOption;
            autoRetryVerifyError = autoRetryVerifyErrorOption;
            timesToRetry = timeToRetryOption;
            showBadSectorNumber = showSectors;

            // Loads options into selections
            LoadOptions();

            // Toggles lables based on selections
            ToggleLabels();
        }

        /// <summary>
        /// Setting Checked fires that button's CheckedChanged handler, which writes the same value
        /// back into its field. Checking one radio button also unchecks its partner in the same
        /// group box.
        /// </summary>
        public void LoadOptions()
        {
            // Set Bad Sector Options
            if (skipBadSectors == true)
            {
                alwaysSkipBadSectorsRadioButton.Checked = true;
            }
            else
            {
                alwaysRetryBadSectorsRadioButton.Checked = true;
                // The retry count is loaded only when retrying is chosen. It must be between 1 and
                // 9, the control's Minimum and Maximum, or the Value setter throws.
                timesToRetryBeforeContinuingNumericUpDown.Value = Convert.ToDecimal(timesToRetry);
            }
            // Set Verify Error Options
            if (autoRetryVerifyError == true)
            {
                autoRetrySectorRadioButton.Checked = true;
            }
            else
            {
                promptEachTimeRadioButton.Checked = true;
            }
            showSectorNumberinLog.Checked = showBadSectorNumber;

        }

        /// <summary>
        /// Both states must be handled because this runs on every toggle. When skip is chosen, the
        /// retry button fires its own CheckedChanged as it becomes unchecked, and that call hides
        /// the retry controls.
        /// </summary>
        private void ToggleLabels()
        {
            // Bad Sector Options
            if (alwaysRetryBadSectorsRadioButton.Checked == false)
            {
                retryLabel.Visible = false;
                timesBeforeContinuingLabel.Visible = false;
                timesToRetryBeforeContinuingNumericUpDown.Visible = false;
            }
            if (alwaysRetryBadSectorsRadioButton.Checked == true)
            {
                retryLabel.Visible = true;
                timesBeforeContinuingLabel.Visible = true;
                timesToRetryBeforeContinuingNumericUpDown.Visible = true;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs on both check and uncheck, but only writes on check; the partner button's handler
        /// covers the other case.
        /// </summary>
        private void alwaysSkipBadSectorsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (alwaysSkipBadSectorsRadioButton.Checked == true)
            {
                skipBadSectors = true;
            }
        }

        private void alwaysRetryBadSectorsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (alwaysRetryBadSectorsRadioButton.Checked == true)
            {
                skipBadSectors = false;
            }
            ToggleLabels();
        }

        private void promptEachTimeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (promptEachTimeRadioButton.Checked == true)
            {
                autoRetryVerifyError = false;
            }
        }

        private void autoRetrySectorRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (autoRetrySectorRadioButton.Checked == true)
            {
                autoRetryVerifyError = true;
            }
        }

        private void timesToRetryBeforeContinuingNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The field follows the control live, so the value shown when OK is pressed is the one
            // sent.
            timesToRetry = Convert.ToInt32(timesToRetryBeforeContinuingNumericUpDown.Value);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Save Options to main form
            Main newMain = new Main();
            // Sends the static values to a newly built Main through ReceiveOptions, then closes.
            newMain.ReceiveOptions(ref skipBadSectors, ref autoRetryVerifyError, ref timesToRetry, ref showBadSectorNumber);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Close out and don't save options
            Close();
        }

        /// <summary>
        /// Unlike the radio handlers, this writes on both states, so the field always matches the
        /// checkbox.
        /// </summary>
        private void showSectorNumberinLog_CheckedChanged(object sender, EventArgs e)
        {
            if (showSectorNumberinLog.Checked == true)
            {
                showBadSectorNumber = true;
            }
            else
            {
                showBadSectorNumber = false;
            }
        }


        #endregion
    }
}
