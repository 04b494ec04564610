/*
 * Tests ImageSelector over a uniquely named folder under the program's base directory. The
 * constructor creates that folder for each test, and Dispose deletes it with its contents. A
 * notes.txt file in it checks that files which are not pictures are left out.
 */
using SwapPuzzleApp.DataAccess;
using SwapPuzzleApp.GameLogic;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SwapPuzzleApp.Tests
{
    public class ImageSelectorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so no two tests share a folder.
        /// </summary>
        private readonly string folderName = "images-" + Guid.NewGuid().ToString("N");
        private readonly string folder;

        public ImageSelectorTests()
        {
            folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folderName);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachPictureComesOnceBeforeAnyComesAgain()
        {
            string[] pictures = { "cat.png", "dog.JPG", "sea.bmp" };
            foreach (string picture in pictures)
            {
                File.WriteAllText(Path.Combine(folder, picture), "");
            }

            // The repository trims the leading slash, so this resolves to the same folder as the
            // field.
            ImageSelector selector = new ImageSelector(new ImageFileListRepository("/" + folderName));

            // The first three picks must be the three pictures in some order, each exactly once.
            string[] firstRound = pictures.Select(p => Path.GetFileName(selector.GetNextImage())).ToArray();
            Assert.Equal(pictures.OrderBy(p => p), firstRound.OrderBy(p => p));
            string next = selector.GetNextImage();
            // After a full round, a fourth pick must still be one of the three full paths.
            Assert.Contains(next, pictures.Select(p => Path.Combine(folder, p)));
            // CurrentImageName is expected without the folder or extension, e.g. sea for the path
            // ending in sea.bmp.
            Assert.Equal(Path.GetFileNameWithoutExtension(next), selector.CurrentImageName);
        }

        [Fact]
        public void FolderWithoutPicturesGivesErrorNamingIt()
        {
            ImageSelector selector = new ImageSelector(new ImageFileListRepository("/" + folderName));

            // With only notes.txt present, GetNextImage must throw a plain Exception whose message
            // contains the folder path.
            Exception error = Assert.Throws<Exception>(() => selector.GetNextImage());
            Assert.Contains(folder, error.Message);
        }
    }
}
