using System;
using Xunit;

// The forms share one Mono Windows Forms runtime, and the stand-ins keep their state per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSharpDemo.Tests
{
    public class CardReaderTests : IDisposable
    {
        readonly CSharpDemo form = new CSharpDemo();

        public void Dispose()
        {
            form.Dispose();
        }

        string[] Cut(string text)
        {
            return (string[])Private.Call(form, "strCutLength", text, 2);
        }

        [Fact]
        public void StrCutLengthGroupsHexDigitsAndRejectsOtherInput()
        {
            Assert.Equal(new[] { "AA", "BB" }, Cut("AABB"));
            Assert.Equal(new[] { "AA", "BB" }, Cut("AA BB"));
            Assert.Equal(new[] { "AA", "B" }, Cut("AAB"));
            Assert.Null(Cut("AG"));
            Assert.Null(Cut("aa"));
            Assert.Null(Cut(""));
        }
    }
}
