/*
 * Checks the braille translation MainForm end to end. On load it fills the installation folder
 * from the registry, opens the amerc and engdxp tables and translates a sample. Every later edit
 * of the folder, table names, API choice, checkboxes or input retranslates at once into
 * textBoxOutput. An engine failure disables input and output and shows the failing call in
 * labelLastFailure. Other tests cover mapping an output position back to the input caret and its
 * marker labels, and opening the website link through the BROWSER variable.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CSharpDemo.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Item indices of comboBoxAPI for the ANSI and Unicode choices; the 28xx checkboxes are
        /// enabled only with the Unicode one.
        /// </summary>
        const int Ansi = 0, Unicode = 1;
        readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        RichTextBox Input => Private.Get<RichTextBox>(form, "textBoxInput");
        TextBox Output => Private.Get<TextBox>(form, "textBoxOutput");
        ComboBox Api => Private.Get<ComboBox>(form, "comboBoxAPI");
        Label Failure => Private.Get<Label>(form, "labelLastFailure");
        TextBox Box(string name) => Private.Get<TextBox>(form, name);
        CheckBox Check(string name) => Private.Get<CheckBox>(form, name);

        [Fact]
        public void StartsWithTheInstalledTablesAndTranslatesTheSample()
        {
            Assert.Equal(Stubs.Folder, Box("textBoxInstallation").Text);
            Assert.Equal("amerc", Box("textBoxBTB").Text);
            Assert.Equal("engdxp", Box("textBoxSCT").Text);
            Assert.Equal("Fixed Buffer", Api.Text);
            Assert.Equal("Hello, world!", Input.Text);
            Assert.Equal(",hello1 _w6", Output.Text);
            Assert.True(Input.Enabled);
            Assert.False(Failure.Visible);
        }

        [Fact]
        public void StartsWithAnEmptyInstallationToTypeInWhenTheEngineIsNotInstalled()
        {
            // The installation folder is read from the LatestDBT value under this key. The whole
            // key is deleted, and the finally writes only that value back so later tests find the
            // folder again.
            const string key = "SOFTWARE\\WOW6432Node\\Fenmeno Systems, Inc.";
            string dbt = (string)Registry.LocalMachine.OpenSubKey(key).GetValue("LatestDBT");
            Registry.LocalMachine.DeleteSubKeyTree(key);
            try
            {
                // A fresh form is built after the key is gone so that its start-up finds no
                // folder. Typing the folder in afterwards loads the tables without a restart.
                using (var started = new MainForm())
                {
                    TextBox installation = Private.Get<TextBox>(started, "textBoxInstallation");
                    Assert.Equal("", installation.Text);
                    Assert.Equal("BRLTRN_CreateW() -> BRLTRN_ERROR_CANNOT_OPEN_BTB", Private.Get<Label>(started, "labelLastFailure").Text);
                    installation.Text = Stubs.Folder;
                    Assert.Equal(",hello1 _w6", Private.Get<TextBox>(started, "textBoxOutput").Text);
                }
            }
            finally
            {
                Registry.SetValue("HKEY_LOCAL_MACHINE\\" + key, "LatestDBT", dbt);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void TypingRetranslatesInEachApi(int api)
        {
            // Every API gives the same braille for the same text, and setting Input.Text alone is
            // enough to trigger the retranslation.
            Api.SelectedIndex = api;
            Input.Text = "Braille is fun";
            Assert.Equal(",brl is fun", Output.Text);
        }

        [Fact]
        public void ChangingTablesOrInstallationReloadsTheEngine()
        {
            Box("textBoxBTB").Text = "missing";
            Assert.Equal("BRLTRN_CreateW() -> BRLTRN_ERROR_CANNOT_OPEN_BTB", Failure.Text);
            Assert.True(Failure.Visible);
            Assert.False(Input.Enabled);
            Assert.False(Output.Enabled);

            Box("textBoxBTB").Text = "amerc.btb";
            Assert.True(Input.Enabled);
            Assert.True(Output.Enabled);
            Assert.False(Failure.Visible);

            Box("textBoxSCT").Text = "missing";
            Assert.Equal("BRLTRN_CreateW() -> BRLTRN_ERROR_CANNOT_OPEN_SCT", Failure.Text);
            Box("textBoxSCT").Text = "engdxp";

            // The new folder holds a .btb file whose content names a table that does not exist.
            // Switching to the folder first fails because amerc is not in it. Once "bad" is chosen
            // the file opens, so the error moves from CANNOT_OPEN_BTB to CANNOT_INITIALIZE_BTE.
            string folder = Path.Combine(Path.GetTempPath(), "braille-tables-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "bad.btb"), "no-such-table.ctb\n");
            File.Copy(Path.Combine(Stubs.Folder, "engdxp.sct"), Path.Combine(folder, "engdxp.sct"));
            Box("textBoxInstallation").Text = folder;
            Assert.Equal("BRLTRN_CreateW() -> BRLTRN_ERROR_CANNOT_OPEN_BTB", Failure.Text);
            Box("textBoxBTB").Text = "bad";
            Assert.Equal("BRLTRN_CreateW() -> BRLTRN_ERROR_CANNOT_INITIALIZE_BTE", Failure.Text);
            Assert.False(Input.Enabled);
        }

        [Fact]
        public void U28xxOptionsConvertOutputAndAcceptInputInUnicodeOnly()
        {
            Api.SelectedIndex = Unicode;
            Check("checkBox28xxOutput").Checked = true;
            // Output is shown as Unicode braille pattern characters instead of ASCII braille, and
            // the space becomes the blank pattern.
            Assert.Equal("⠠⠓⠑⠇⠇⠕⠂⠀⠸⠺⠖", Output.Text);

            // With 28xx input on, braille pattern characters are accepted as input, and the
            // patterns and the plain "hi" give the same cells.
            Check("checkBox28xxInput").Checked = true;
            Input.Text = "⠓⠊ hi";
            Assert.Equal("⠓⠊⠀⠓⠊", Output.Text);

            // Back in ANSI both options are disabled and no longer apply, so the output returns to
            // ASCII braille.
            Api.SelectedIndex = Ansi;
            Assert.False(Check("checkBox28xxInput").Enabled);
            Assert.False(Check("checkBox28xxOutput").Enabled);
            Assert.Equal("hi hi", Output.Text);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void ClickOrArrowInOutputMovesToTheInputThatGaveIt(int api)
        {
            Api.SelectedIndex = api;
            Label above = Private.Get<Label>(form, "labelAboveInput");
            Label below = Private.Get<Label>(form, "labelBelowInput");

            // Output position 9 falls in the cells produced from "world", which starts at input
            // index 7; position 10 lies in the cells from "!" at input index 12.
            Output.SelectionStart = 9; // the "w" of "_w", from "world"
            Private.Call(form, "textBoxOutput_MouseClick", Output, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(7, Input.SelectionStart);
            // The marker labels above and below the input are centred on the caret: the
            // character's x inside the box, plus the box's left edge, minus half a label width,
            // plus 2. For example, x 30, box left 12 and label width 10 give 30 + 12 - 5 + 2 = 39.
            int x = Input.GetPositionFromCharIndex(7).X + Input.Left - above.Width / 2 + 2;
            Assert.Equal(x, above.Left);
            Assert.Equal(x, below.Left);

            Output.SelectionStart = 10; // "6", from "!"
            Private.Call(form, "textBoxOutput_KeyUp", Output, new KeyEventArgs(Keys.Right));
            Assert.Equal(12, Input.SelectionStart);
        }

        [Fact]
        public void WebsiteLinkOpensItsAddressInTheBrowser()
        {
            // xdg-open, with no desktop to ask, runs the program that BROWSER names with the address.
            string folder = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid());
            string browser = Path.Combine(folder, "browser"), opened = Path.Combine(folder, "opened");
            Directory.CreateDirectory(folder);
            // The script writes to a .tmp file and then renames it, so the polling loop never
            // reads a half-written file.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + ".tmp && mv " + opened + ".tmp " + opened + "\n");
            // The script has to be executable before it can be run as the browser.
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            string old = Environment.GetEnvironmentVariable("BROWSER");
            Environment.SetEnvironmentVariable("BROWSER", browser);
            try
            {
                Private.Call(form, "linkLabelWebsite_LinkClicked", null, null);
                // The browser starts asynchronously, so the file is polled every 50 ms for up to
                // about 5 seconds.
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                {
                    Thread.Sleep(50);
                }
                Assert.Equal("https://www.braille-vendor.example", File.ReadAllText(opened).Trim());
            }
            finally
            {
                // The old value is restored so that nothing later in the process picks up the
                // temporary script.
                Environment.SetEnvironmentVariable("BROWSER", old);
            }
        }
    }
}
