/*
 * Connects the form's controls to a Fenmeno translator held in the fenmeno field. Edits to the
 * table names or the installation folder, the 28xx check boxes, or the API choice rebuild that
 * object through reloadFenmeno, which then translates again; edits to the input only translate
 * again. Clicking in the output, or moving through it with the arrow keys, maps the output caret
 * back to an input position and moves the two marker labels there. The initializationComplete flag
 * keeps the constructor's combo box selection from triggering a reload.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpDemo
{
    public partial class MainForm : Form
    {
        private Fenmeno fenmeno;
        private bool initializationComplete;

        public MainForm()
        {
            InitializeComponent();
            // This fires SelectedIndexChanged, but the flag is still false, so no reload happens
            // yet.
            comboBoxAPI.SelectedIndex = 2; // Fixed Buffer

            // A 64-bit process reads the key under WOW6432Node; IntPtr.Size of 4 means a 32-bit
            // process, which uses the plain path.
            string wow6432Node = (IntPtr.Size == 4) ? "" : "WOW6432Node\\";
            // GetValue gives null when the key is missing and "" when only the value is missing,
            // so the ?? covers both cases.
            string latestDbt = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\" + wow6432Node + "Fenmeno Systems, Inc.", "LatestDBT", "") as string ?? "";
            // Keeps the folder that holds the LatestDBT file, e.g. "C:\Tables\x.dbt" becomes
            // "C:\Tables". Without the key or a folder in the value it stays empty, to be typed in.
            string dbtPath = latestDbt.Substring(0, Math.Max(latestDbt.LastIndexOf("\\"), 0));
            textBoxInstallation.Text = dbtPath;
            initializationComplete = true;

            // Each of these assignments fires its TextChanged handler, so reloads and translations
            // run along the way. The explicit reload then runs once more with every field filled
            // in.
            textBoxBTB.Text = "amerc";
            textBoxSCT.Text = "engdxp";
            textBoxInput.Text = "Hello, world!";
            reloadFenmeno();
        }

        private void handleCursorRoutingUpdate()
        {
            short inputPos = 0;
            // The first two APIs recompute the position from the full input text. The buffer APIs
            // pass only the output caret.
            switch (comboBoxAPI.SelectedIndex) {
                case 0: // 8-bit API
                case 1: // Unicode API
                    inputPos = fenmeno.InputPosFromOutputPos(textBoxInput.Text, (short)textBoxOutput.SelectionStart);
                    break;
                case 2: // Fixed Buffer API
                case 3: // Dynamic Buffer API
                    inputPos = fenmeno.LocateInputPos((short)textBoxOutput.SelectionStart);
                    break;
            }
            // A negative result leaves the input caret and the markers where they were.
            if (inputPos >= 0) {
                textBoxInput.SelectionStart = inputPos;
                // Centres the arrows on the character. For example, a character at X 40 in a box
                // at 93 with 16-wide labels gives 40 + 93 - 8 + 2 = 127.
                int x = textBoxInput.GetPositionFromCharIndex(inputPos).X + textBoxInput.Location.X - labelAboveInput.Width / 2 + 2;
                labelAboveInput.Location = new Point(x, labelAboveInput.Location.Y);
                labelBelowInput.Location = new Point(x, labelBelowInput.Location.Y);
            }
        }

        private void linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mono's shell-execute does not hand a web address on to the desktop on Unix; xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "https://www.braille-vendor.example");
            }
            else
            {
                Process.Start("https://www.braille-vendor.example");
            }
        }

        private void translate()
        {
            // When no table is loaded, the previous output text stays as it is.
            if ((fenmeno != null) && fenmeno.IsOk)
            {
                switch (comboBoxAPI.SelectedIndex) {
                    case 0:
                        textBoxOutput.Text = fenmeno.TranslateStringA(textBoxInput.Text);
                        break;
                    case 1:
                        textBoxOutput.Text = fenmeno.TranslateStringW(textBoxInput.Text);
                        break;
                    case 2:
                        // The capacity is four times the input length, so "Hello, world!" (13
                        // characters) passes 52.
                        textBoxOutput.Text = fenmeno.TranslateStringEx(textBoxInput.Text, 4 * textBoxInput.Text.Length);
                        break;
                    case 3:
                        textBoxOutput.Text = fenmeno.TranslateStringEx(textBoxInput.Text);
                        break;
                }
            }
        }

        private void textBoxInput_TextChanged(object sender, EventArgs e)
        {
            translate();
        }

        private void textBoxOutput_KeyUp(object sender, KeyEventArgs e)
        {
            // Only horizontal arrow keys move the output caret in this one-line box, so other keys
            // are ignored.
            if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
            {
                handleCursorRoutingUpdate();
            }
        }

        private void textBoxOutput_MouseClick(object sender, MouseEventArgs e)
        {
            handleCursorRoutingUpdate();
        }

        private void reloadFenmeno()
        {
            string sBTB = textBoxBTB.Text;
            string sSCT = textBoxSCT.Text;
            // Bare names get their extension added, so "amerc" becomes "amerc.btb"; names that
            // already end with it are kept as they are.
            if (!sBTB.EndsWith(".btb"))
            {
                sBTB += ".btb";
            }
            if (!sSCT.EndsWith(".sct"))
            {
                sSCT += ".sct";
            }
            // Index 0 is the 8-bit API. Every other choice is Unicode, and only those honour the
            // 28xx options, so the check boxes are enabled just then.
            bool useUnicode = comboBoxAPI.SelectedIndex > 0;
            bool use28xxInput = useUnicode && checkBox28xxInput.Checked;
            bool use28xxOutput = useUnicode && checkBox28xxOutput.Checked;
            // The static path has to be set before the constructor runs, since the new object is
            // built from it.
            Fenmeno.TablePath = textBoxInstallation.Text;
            fenmeno = new Fenmeno(sBTB, sSCT, useUnicode, use28xxInput, use28xxOutput);
            checkBox28xxInput.Enabled = useUnicode;
            checkBox28xxOutput.Enabled = useUnicode;
            // After a failed load, input and output are disabled and the failure text is shown
            // instead.
            textBoxInput.Enabled = fenmeno.IsOk;
            textBoxOutput.Enabled = fenmeno.IsOk;
            labelLastFailure.Text = fenmeno.LastFailure;
            labelLastFailure.Visible = !fenmeno.IsOk;
            translate();
        }

        private void textBoxBTB_TextChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void textBoxSCT_TextChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void checkBoxUnicode_CheckedChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void checkBox28xxInput_CheckedChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void checkBox28xxOutput_CheckedChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void textBoxInstallation_TextChanged(object sender, EventArgs e)
        {
            reloadFenmeno();
        }

        private void comboBoxAPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializationComplete)
            {
                reloadFenmeno();
            }
        }
    }
}
