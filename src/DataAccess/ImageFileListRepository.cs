/*
 * Lists the image files in one folder under the program's base directory. A file is kept when its
 * lowercased extension is one of the four picture extensions in the array.
 */
using SwapPuzzleApp.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SwapPuzzleApp.DataAccess
{
    public class ImageFileListRepository : IImageFileListRepository
    {
        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".bmp" };

        // The folder is taken beside the program: "/images" is the folder images there.
        public ImageFileListRepository(string folder)
        {
            FileFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder.TrimStart('/'));
        }

        public string FileFolder { get; set; }

        public List<string> GetFiles()
        {
            // Directory.GetFiles gives full paths and does not look into subfolders. It throws
            // when the folder is missing. Lowercasing first lets a name such as dog.JPG match.
            return Directory.GetFiles(FileFolder)
                .Where(file => imageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .ToList();
        }
    }
}
