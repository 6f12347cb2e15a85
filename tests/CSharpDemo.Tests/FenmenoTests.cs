/*
 * Exercises the Fenmeno translation wrapper directly against the tables in Stubs.Folder and checks
 * how it reports failures. The failing call and its error name are written to LastFailure, and the
 * methods return an empty string, -1 or 0 instead of throwing.
 */
using Xunit;

namespace CSharpDemo.Tests
{
    public class FenmenoTests
    {
        /// <summary>
        /// TablePath is static, so every instance created in these tests opens its tables from this
        /// folder.
        /// </summary>
        public FenmenoTests()
        {
            Fenmeno.TablePath = Stubs.Folder;
        }

        [Fact]
        public void FailedCreateLeavesNoEngineAndNamesTheCall()
        {
            var fenmeno = new Fenmeno("missing.btb", "engdxp.sct", false, false, false);
            Assert.False(fenmeno.IsOk);
            Assert.Equal("BRLTRN_CreateA() -> BRLTRN_ERROR_CANNOT_OPEN_BTB", fenmeno.LastFailure);
        }

        [Fact]
        public void ErrorMessageNamesKnownCodesAndGivesOthersAsNumbers()
        {
            var fenmeno = new Fenmeno("amerc.btb", "engdxp.sct", true, false, false);
            Assert.Equal("BRLTRN_ERROR_CANNOT_OPEN_SCT", fenmeno.ErrorMessage(3));
            Assert.Equal("BRLTRN_ERROR_BAD_VARIANT_TYPE", fenmeno.ErrorMessage(22));
            // A code without a known name comes back as its decimal number.
            Assert.Equal("17", fenmeno.ErrorMessage(17));
        }

        [Fact]
        public void FixedBufferTooSmallGivesEmptyOutputAndTheFailure()
        {
            var fenmeno = new Fenmeno("amerc.btb", "engdxp.sct", true, false, false);
            // The second argument is the fixed output buffer size; 5 is too small for the braille
            // of "Hello, world!", so the result is empty and the failure is recorded.
            Assert.Equal("", fenmeno.TranslateStringEx("Hello, world!", 5));
            Assert.Equal("BRLTRN_TranslateEx() -> BRLTRN_ERROR_TRANSLATION_FAILED", fenmeno.LastFailure);
        }

        [Fact]
        public void InputPositionPastTheOutputIsAnError()
        {
            var fenmeno = new Fenmeno("amerc.btb", "engdxp.sct", true, false, false);
            Assert.Equal(5, fenmeno.InputPosFromOutputPos("Hello", 6)); // ",hello": its end is the input's end
            Assert.Equal(-1, fenmeno.InputPosFromOutputPos("Hello", 7));
            Assert.Equal("BRLTRN_InputPosFromOutputPos() -> BRLTRN_ERROR_INVALID_PARAMETER", fenmeno.LastFailure);
        }

        [Fact]
        public void LocateInputPosGivesZeroWithoutATranslationOrOutOfRange()
        {
            var fenmeno = new Fenmeno("amerc.btb", "engdxp.sct", true, false, false);
            // Before any translation there is nothing to map, so 0 comes back. After translating,
            // output position 9 maps to input 7, and a negative or too-large position also gives
            // 0.
            Assert.Equal(0, fenmeno.LocateInputPos(3));
            fenmeno.TranslateStringEx("Hello, world!");
            Assert.Equal(7, fenmeno.LocateInputPos(9));
            Assert.Equal(0, fenmeno.LocateInputPos(-1));
            Assert.Equal(0, fenmeno.LocateInputPos(99));
        }
    }
}
