/*
 * End-to-end tests that run MainForm's page and image generation on temporary trees from TestTree
 * and read the output back. Pages are read as Shift_JIS, the encoding the generator writes. The
 * checks cover the linked bookmark pages, the album and thumbnail variants, and fitting pictures
 * to the screen while skipping files already converted.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace PSPBMC.Tests
{
    public class MainFormTests
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding(932);

        /// <summary>
        /// Reads a generated page with code page 932 so Japanese text compares correctly.
        /// </summary>
        private static string Page(string folder, string name)
        {
            return File.ReadAllText(Path.Combine(folder, name), ShiftJis);
        }

        [Fact]
        public void Bookmark_WritesLinkedPagesOfTheTree()
        {
            string root = TestTree.NewRoot();
            TestTree.Write(root, Path.Combine("Sub", "Deep", "d.txt"), "d");
            TestTree.Write(root, "a.txt", "a");
            TestTree.Write(root, "b.txt", "b");
            TestTree.Write(root, "page.htm", "<html></html>");
            TestTree.Write(root, "site.url", "[InternetShortcut]\r\nURL=http://example.com/\r\n");
            TestTree.Picture(root, "pic.jpg", 40, 30);
            string output = TestTree.NewFolder();

            using (MainForm form = new MainForm())
            {
                // 7 entries on the top page (the album link, Sub, 5 files): two pages of 4
                form.HtmlCreate(root, output, "Top", "", "M", 4, 20, "y", "アルバム", 4, "1", 80);
                string top = Page(output, "PSPBMC3K_TOP.html");

                // Enable is expected to be true again once HtmlCreate returns.
                Assert.True(form.Enable);
                Assert.Contains("Google 検索", top);
                Assert.Contains("bgcolor=\"#336699\"", top);
                Assert.Contains("<A href=\"./Album/Album.html\">", top);
                // Links to pages with full-width names appear HTML-encoded, so the expected href
                // is encoded the same way.
                Assert.Contains("<A href=\"" + WebUtility.HtmlEncode("Ｒｏｏｔ＿Ｓｕｂ.html") + "\">", top);
                Assert.Contains("<A href=\"http://example.com/\">", top);
                // The top page ends with a link to its second page, named with a "-2" suffix and
                // labelled with the page number.
                Assert.Contains("<A href=\"PSPBMC3K_TOP-2.html\">Top ( 2ページ ) </A></BODY></HTML>", top);
                Assert.Contains("<A href=\"" + WebUtility.HtmlEncode("Ｒｏｏｔ＿Ｓｕｂ＿Ｄｅｅｐ.html") + "\">", Page(output, "Ｒｏｏｔ＿Ｓｕｂ.html"));
                Assert.Contains("d.txt", Page(output, "Ｒｏｏｔ＿Ｓｕｂ＿Ｄｅｅｐ.html"));
                Assert.True(File.Exists(Path.Combine(output, "Folder.gif")));

                string second = Page(output, "PSPBMC3K_TOP-2.html");
                // Running again into the same output must leave both pages with exactly the same
                // text.
                form.HtmlCreate(root, output, "Top", "", "M", 4, 20, "y", "アルバム", 4, "1", 80);

                Assert.Equal(top, Page(output, "PSPBMC3K_TOP.html"));
                Assert.Equal(second, Page(output, "PSPBMC3K_TOP-2.html"));
            }
        }

        [Fact]
        public void Album_WritesTheListIntoTheAlbumFolder()
        {
            string root = TestTree.NewRoot();
            TestTree.Picture(root, "pic.jpg", 40, 30);
            TestTree.Write(root, Path.Combine("Sub", "s.txt"), "s");
            string output = TestTree.NewFolder();

            using (MainForm form = new MainForm())
            {
                // With "fb" the list goes into an Album folder one level down, so its icons and
                // links to top-level pages go through "../".
                form.HtmlCreate(root, output, "Top", "fb", "M", 20, 20, "n", "", 4, "1", 80);
            }

            string album = Page(Path.Combine(output, "Album"), "Album.html");
            Assert.Contains("<IMG src=\"../JPG.gif\"", album);
            Assert.Contains("<A href=\"../PSPBMC3K_TOP.html\">", album);
            Assert.Contains("<A href=\"" + WebUtility.HtmlEncode("Ｒｏｏｔ＿Ｓｕｂ.html") + "\">", album);
            Assert.Contains("<IMG src=\"../Text.gif\"", Page(Path.Combine(output, "Album"), "Ｒｏｏｔ＿Ｓｕｂ.html"));
        }

        [Fact]
        public void ThumbnailAlbum_WritesThumbnailsAndTheirCells()
        {
            string root = TestTree.NewRoot();
            TestTree.Picture(root, Path.Combine("Sub", "wide.jpg"), 400, 200);
            string output = TestTree.NewFolder();

            using (MainForm form = new MainForm())
            {
                form.HtmlCreate(root, output, "Top", "tfb", "M", 20, 20, "n", "", 4, "1", 80);
            }

            // 4 columns: a box of (int)(460 / 4 * 0.9) = 103
            Assert.Equal(new Size(103, 51), TestTree.SizeOf(Path.Combine(output, "thumbnail", "Sub", "wide.jpg")));
            string page = Page(Path.Combine(output, "Album"), "Ｒｏｏｔ＿Ｓｕｂ.html");
            // The 400x200 picture fits the 103 box as 103 by 200*103/400 = 51; each cell is 460/4
            // = 115 wide.
            Assert.Contains("<TR><TD align=\"center\" width=\"115\" valign=\"bottom\"><IMG src=\"../thumbnail/Sub/wide.jpg\" border=\"0\"></TD></TR>", page);
            Assert.Contains("ｗｉｄｅ．ｊｐｇ</A></TD></TR></TABLE>", page);
        }

        [Fact]
        public void ImageChange_FitsPicturesToTheScreenAndSkipsConvertedOnes()
        {
            string root = TestTree.NewRoot();
            TestTree.Picture(root, "wide.jpg", 960, 544);
            TestTree.Picture(root, "tall.png", 300, 600);
            TestTree.Picture(root, Path.Combine("Sub", "square.bmp"), 600, 600);
            string output = TestTree.NewFolder();
            string[] written = { Path.Combine(output, "wide.jpg"), Path.Combine(output, "tall.png"), Path.Combine(output, "Sub", "square.bmp") };

            using (MainForm form = new MainForm())
            {
                // Every picture is fitted into 480x272: 960x544 halves, 300x600 becomes 136x272
                // and 600x600 becomes 272x272, with Sub kept as a subfolder of the output.
                form.ImageChange(root, output, "Top", "M", 80, 0);

                Assert.Equal(new[] { new Size(480, 272), new Size(136, 272), new Size(272, 272) }, written.Select(TestTree.SizeOf));

                // Backdating the outputs and running again with the same quality shows converted
                // files are left unwritten.
                DateTime old = new DateTime(2000, 1, 1);
                foreach (string path in written)
                {
                    File.SetLastWriteTime(path, old);
                }
                form.ImageChange(root, output, "Top", "M", 80, 0);
                Assert.All(written, path => Assert.Equal(old, File.GetLastWriteTime(path)));

                // another quality gives another file: it is converted again
                form.ImageChange(root, output, "Top", "M", 30, 0);
                Assert.NotEqual(old, File.GetLastWriteTime(written[0]));
            }
        }

        [Fact]
        public void ImageChange_TurnsOnePictureFile()
        {
            string picture = TestTree.Picture(TestTree.NewRoot(), "wide.jpg", 960, 544);
            string output = TestTree.NewFolder();

            using (MainForm form = new MainForm())
            {
                // A single file path is accepted as the source, and 90 turns the picture, so the
                // fitted 480x272 comes out as 272x480.
                form.ImageChange(picture, output, "Top", "M", 80, 90);
            }

            Assert.Equal(new Size(272, 480), TestTree.SizeOf(Path.Combine(output, "wide.jpg")));
        }
    }
}
