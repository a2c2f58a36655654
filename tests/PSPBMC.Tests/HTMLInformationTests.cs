/*
 * Tests HTMLInformation's tag-value lookups, on a string and on a colour theme file, and that
 * written pages are encoded in code page 932 (Shift_JIS).
 */
using System.IO;
using System.Text;
using CHtmlInformation;
using Xunit;

namespace PSPBMC.Tests
{
    public class HTMLInformationTests
    {
        [Fact]
        public void ColourTheme_GivesTheValueErrorOrNone()
        {
            HTMLInformation html = new HTMLInformation();
            string theme = TestTree.Write(TestTree.NewFolder(), "ColorTheme.txt", "<colorTB>#336699</colorTB>\n<colorTF>#FFFFFF\n");

            Assert.Equal("#336699", html.keyStrGet("<colorTB>#336699</colorTB>", "<colorTB>", "</colorTB>"));
            Assert.Equal("#336699", html.colorThemeParaGet(theme, "<colorTB>", "</colorTB>"));
            // An opening tag without its closing tag gives "error"; a tag absent from the file
            // gives "none".
            Assert.Equal("error", html.colorThemeParaGet(theme, "<colorTF>", "</colorTF>"));
            Assert.Equal("none", html.colorThemeParaGet(theme, "<colorPB>", "</colorPB>"));
        }

        [Fact]
        public void HtmlFileCreate_WritesShiftJis()
        {
            string folder = TestTree.NewFolder();

            new HTMLInformation().HtmlFileCreate(folder, "page.html", "<P>日本語</P>");

            // Comparing raw bytes checks the encoding itself, not just text read back.
            Assert.Equal(Encoding.GetEncoding(932).GetBytes("<P>日本語</P>"), File.ReadAllBytes(Path.Combine(folder, "page.html")));
        }
    }
}
