/*
 * Unit tests for FileInformation: fitting picture sizes into a box, turning a folder tree into
 * rows of page items, and splitting long rows into numbered pages. Each row is an ItemInfo array
 * whose first item describes the folder page and whose later items are its entries.
 */
using System.IO;
using System.Linq;
using CFileInformation;
using Xunit;

namespace PSPBMC.Tests
{
    public class FileInformationTests
    {
        [Theory]
        [InlineData(8, 6, 8, 6)]      // already fits: never enlarged
        [InlineData(200, 100, 10, 5)] // width is the limit
        [InlineData(100, 200, 5, 10)] // height is the limit
        [InlineData(1, 300, 1, 10)]   // rounds down to 0: kept at 1
        public void ImageConvert_FitsTheBoxKeepingTheAspect(int width, int height, int fitWidth, int fitHeight)
        {
            FileInformation info = new FileInformation("", "");

            // In a 10 by 10 box, 200x100 is limited by width, giving 10 and 100*10/200 = 5; 1x300
            // gives height 10 and width 1*10/300 = 0, which is expected raised to 1.
            Assert.Equal(fitWidth, info.ImageConvert(width, height, 10, 10, "width"));
            Assert.Equal(fitHeight, info.ImageConvert(width, height, 10, 10, "height"));
        }

        [Fact]
        public void GetFolderInformation_GivesARowPerFolderWithItsPageNameAndEntries()
        {
            string root = TestTree.NewRoot();
            TestTree.Write(root, Path.Combine("Sub", "Deep", "d.txt"), "d");
            TestTree.Write(root, "site.url", "[InternetShortcut]\r\nURL=http://example.com/\r\n");
            TestTree.Write(root, "empty.url", "[InternetShortcut]\r\n");

            FileInformation info = new FileInformation(root, root);
            // The tree holds Root, Sub and Sub/Deep, so three rows are expected; with "y" and the
            // label アルバム, an "@" item follows the top row's header.
            info.GetFolderInformation(root, root, "Top", "M", "", "y", "アルバム");

            FileInformation.ItemInfo[][] rows = info.folderInfoArray;
            Assert.Equal(3, rows.Length);
            Assert.Equal("PSPBMC3K_TOP.html", rows[0][0].url);
            Assert.Equal("Directory", rows[0][0].extension);
            Assert.Equal("@", rows[0][1].url);
            Assert.Equal("アルバム", rows[0][1].name);
            // Deeper page names join the full-width folder names from Root down with a full-width
            // underscore.
            Assert.Equal("Ｒｏｏｔ＿Ｓｕｂ.html", rows[1][0].url);
            Assert.Equal("Ｒｏｏｔ＿Ｓｕｂ＿Ｄｅｅｐ.html", rows[2][0].url);
            // each level of a deeper folder's label gets its own folder icon
            Assert.Contains("Sub\u3000<IMG src=\"./Folder.gif\"", rows[2][0].label);

            // Skipping header and album items leaves Sub, site and empty; a shortcut takes its
            // URL= value, or "none" without one.
            var entries = rows[0].Skip(2).ToDictionary(item => item.name);
            Assert.Equal(3, entries.Count);
            Assert.Equal("Ｒｏｏｔ＿Ｓｕｂ.html", entries["Sub"].url);
            Assert.Equal("http://example.com/", entries["site"].url);
            Assert.Equal("none", entries["empty"].url);
        }

        [Fact]
        public void ArrayAdjust_SplitsLongFoldersIntoNumberedPages()
        {
            FileInformation info = new FileInformation("", "");
            info.folderInfoArray = new FileInformation.ItemInfo[][] { Folder("Root_Sub.html", "Sub", 5), Folder("Root_Two.html", "Two", 2) };

            // With two entries per page, Sub's five split 2, 2, 1 and Two's two fit one page: four
            // rows. Later pages get a "-N" suffix, a numbered label and the first page's path.
            info.ArrayAdjust(2);

            FileInformation.ItemInfo[][] rows = info.folderInfoArray;
            Assert.Equal(4, rows.Length);
            Assert.Equal(new[] { "Root_Sub.html", "e1", "e2" }, rows[0].Select(item => item.url));
            Assert.Equal(new[] { "Root_Sub-2.html", "e3", "e4" }, rows[1].Select(item => item.url));
            Assert.Equal(new[] { "Root_Sub-3.html", "e5" }, rows[2].Select(item => item.url));
            Assert.Equal("Sub ( 2ページ ) ", rows[1][0].label);
            Assert.Equal(rows[0][0].path, rows[1][0].path);
            // a folder that fits one page keeps its label
            Assert.Equal(new[] { "Root_Two.html", "e1", "e2" }, rows[3].Select(item => item.url));
            Assert.Equal("Two", rows[3][0].label);
        }

        private static FileInformation.ItemInfo[] Folder(string url, string label, int entries)
        {
            // Setting fields straight on fresh array slots works only because ItemInfo is a value
            // type.
            FileInformation.ItemInfo[] row = new FileInformation.ItemInfo[entries + 1];
            row[0].url = url;
            row[0].label = label;
            row[0].path = "/site/" + label;
            row[0].extension = "Directory";
            for (int i = 1; i <= entries; i++)
            {
                row[i].url = "e" + i;
            }
            return row;
        }
    }
}
