using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// Every FileInformation creates a Form and MainForm.MainFormInstance is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PSPBMC.Tests
{
    /// <summary>
    /// Builds the folder trees that the tests read, under a new temporary folder each time.
    /// </summary>
    internal static class TestTree
    {
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pspbmc-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>A folder named Root inside a new folder, so page names start with "Root".</summary>
        public static string NewRoot()
        {
            return Directory.CreateDirectory(Path.Combine(NewFolder(), "Root")).FullName;
        }

        public static string Write(string root, string relative, string text)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public static string Picture(string root, string relative, int width, int height)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                    graphics.FillEllipse(Brushes.Orange, 0, 0, width / 2, height / 2);
                }
                switch (Path.GetExtension(path))
                {
                    case ".png": bitmap.Save(path, ImageFormat.Png); break;
                    case ".bmp": bitmap.Save(path, ImageFormat.Bmp); break;
                    default: bitmap.Save(path, ImageFormat.Jpeg); break;
                }
            }
            return path;
        }

        public static Size SizeOf(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                return image.Size;
            }
        }
    }
}
