/*
 * Drives the CSharpDemo card-reader form without user input. It sets the form's private controls
 * and invokes its private click handlers through Private.Get and Private.Call, then checks what
 * appears in the textRespons log and the result boxes. Each test builds, shows and disposes its
 * own form, so only the process-wide reader state carries from one test to the next. Box looks up
 * a text box, Click calls the "<name>_Click" handler with the form as sender, and ReadBlock5 reads
 * the single block at area 5 with a chosen flag.
 */
using System;
using System.Windows.Forms;
using Xunit;

// The forms share one Mono Windows Forms runtime, and the stand-ins keep their state per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSharpDemo.Tests
{
    public class CardReaderTests : IDisposable
    {
        /// <summary>
        /// Item indices of cbReadFlag and cbWriteFlag, used to pick the flag for a read or write.
        /// </summary>
        const int Philips = 0, TI = 1;
        readonly CSharpDemo form = new CSharpDemo();

        public CardReaderTests()
        {
            // The form is shown so that its controls exist as they would for a user before any
            // handler is invoked.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        TextBox Box(string name) => Private.Get<TextBox>(form, name);
        string Log => Box("textRespons").Text;

        /// <summary>
        /// The handler is found by its name as a string, so renaming a button's click handler
        /// breaks this lookup without a compile error.
        /// </summary>
        void Click(string button)
        {
            Private.Call(form, button + "_Click", form, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the whole log rather than only this read's lines, so callers check its ending
        /// with EndsWith or Contains. Area 5 with count 1 selects the block that
        /// WrittenBlockReadsBackWithEachFlag writes.
        /// </summary>
        string ReadBlock5(int flag)
        {
            Private.Get<ComboBox>(form, "cbReadFlag").SelectedIndex = flag;
            Box("textReadArea").Text = "5";
            Box("textReadNum").Text = "1";
            Click("btnRead");
            return Log;
        }

        [Fact]
        public void SetsTheSerialNumberAndReadsItBack()
        {
            Box("textSetSerNum").Text = "01 02 03 04 05 06 07 0a";
            Click("btnSetSerNum");
            Click("btnReadSerNum");
            // The log line has no separator between the label and the hex, and the hex comes back
            // upper-cased ("0a" becomes "0A"). The serial box holds the same bytes, each with a
            // leading space.
            Assert.Contains("Set Serial Number01 02 03 04 05 06 07 0A", Log);
            Assert.Equal(" 01 02 03 04 05 06 07 0A", Box("textSerNum").Text);
        }

        [Fact]
        public void ShowsTheReaderVersion()
        {
            Click("btnGetVersionNum");
            Assert.Equal(" 4D 49 2D 53 54 55 42 20 31 2E 30", Box("textReaderVers").Text);
            Assert.Contains("Get VersionNum 4D 49", Log);
        }

        [Fact]
        public void LedAndBuzzerHintsAreLogged()
        {
            Click("btnSetLed");
            Click("btnSetBuzzer");
            Assert.Contains("Mistake Hints \r\n", Log);
            Assert.Contains("Succeed Hints \r\n", Log);
            Assert.DoesNotContain("Error", Log);
        }

        [Fact]
        public void InventoryLogsTheCardsInTheField()
        {
            Click("btnInventory");
            Assert.Contains("Inventory\r\nCard Num is: 01\r\nCard No: E0 04 01 00 12 34 56 78\r\n", Log);
        }

        [Fact]
        public void WrittenBlockReadsBackWithEachFlag()
        {
            Private.Get<ComboBox>(form, "cbWriteFlag").SelectedIndex = TI;
            Box("textWriteArea").Text = "5";
            Box("textWriteNum").Text = "1";
            Box("textWriteData").Text = "12 34 56 78";
            Click("btnWrite");
            Assert.Contains("Write Card12 34 56 78", Log);

            // The same block reads back as the four written bytes with flag index 1, and as five
            // bytes starting with 00 with flag index 0, so the flag changes the layout of the
            // returned data.
            Assert.EndsWith("Read Card:\r\n 12 34 56 78\r\n \r\n", ReadBlock5(TI));
            Assert.EndsWith("Read Card:\r\n 00 12 34 56 78\r\n \r\n", ReadBlock5(Philips));
        }

        [Fact]
        public void ReadPastTheCardsEndLogsTheDecodedStatus()
        {
            // Area 27 with count 2 reaches past the card's end, and the error is logged with its
            // status decoded to text rather than as a number.
            Box("textReadArea").Text = "27";
            Box("textReadNum").Text = "2";
            Click("btnRead");
            Assert.Contains("Read Card Error\r\nParameter Error\r\n", Log);
        }

        [Fact]
        public void DoubleClickClearsTheLog()
        {
            Click("btnSetLed");
            Private.Call(form, "textRespons_MouseDoubleClick", form, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal("", Log);
        }

        [Fact]
        public void LongDistanseButtonsReadVersionListCardsAndSwitchTheField()
        {
            Click("btnGetReaderVerEx");
            Assert.Equal(" 4D 49 2D 53 54 55 42 20 31 2E 30", Box("textVerEx").Text);
            Click("btnInventoryEx");
            Assert.Contains("InventoryEx\r\nCard Num is: 01\r\n", Log);
            // The field is switched off inside try so that the finally switches it back on even
            // when an assertion fails; otherwise later tests in the process would find no card.
            try
            {
                Click("btnCloseRF");
                Click("btnInventory");
                Assert.Contains("Inventory Error\r\nCouldn't Find Card \r\n", Log);
                Assert.Contains("Read Card Error\r\nCouldn't Find Card", ReadBlock5(TI));
            }
            finally
            {
                Click("btnOpenRF");
            }
            // The log is cleared so that the next assertion can only match output from the
            // inventory run after the field is back on.
            Box("textRespons").Text = "";
            Click("btnInventoryEx");
            Assert.Contains("Card No: E0 04 01 00 12 34 56 78", Log);
        }

        string[] Cut(string text)
        {
            // Calls the private strCutLength with a group length of 2.
            return (string[])Private.Call(form, "strCutLength", text, 2);
        }

        [Fact]
        public void StrCutLengthGroupsHexDigitsAndRejectsOtherInput()
        {
            // Spaces are skipped, an odd digit count leaves a short last group, and lowercase,
            // non-hex or empty input gives null instead of an array.
            Assert.Equal(new[] { "AA", "BB" }, Cut("AABB"));
            Assert.Equal(new[] { "AA", "BB" }, Cut("AA BB"));
            Assert.Equal(new[] { "AA", "B" }, Cut("AAB"));
            Assert.Equal(new[] { "0A", "1F" }, Cut("0A1F"));
            Assert.Null(Cut("AG"));
            Assert.Null(Cut("aa"));
            Assert.Null(Cut(""));
        }
    }
}
