using System;
using Xunit;
namespace Amazon1.Tests
{
    public class ScratchPc
    {
        static string Try(string name, Action a)
        {
            T.ResetDb();
            try { a(); T.ResetDb(); var f = new Form1(); T.Call(f, "selectSKU", "x"); T.Call(f, "selectSKU", "x"); return name + " ok\n"; } catch (Exception e) { return name + " FAIL " + e.Message + "\n"; }
        }
        [Fact]
        public void Leak()
        {
            var f = new Form1();
            string r = "";
            r += Try("selectSKU", () => T.Call(f, "selectSKU", "x"));
            r += Try("insertRecycle", () => T.Call(f, "insertRecycle", "A", "1", "D", "Book"));
            r += Try("deleteRecycle", () => T.Call(f, "deleteRecycle"));
            r += Try("selectRecycleEmpty", () => T.Call(f, "selectRecycle"));
            Assert.Equal("", r);
        }
    }
}
