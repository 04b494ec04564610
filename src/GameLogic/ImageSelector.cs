/*
 * Hands out image file paths in random order, drawing from a pool filled from the repository and
 * reloading it once the pool is used up. GetNextImage picks one path, removes it from the pool and
 * remembers it, so CurrentImageName reflects the most recent draw.
 */
using SwapPuzzleApp.Helpers;
using SwapPuzzleApp.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;

namespace SwapPuzzleApp.GameLogic
{
    public class ImageSelector : IImageSelector
    {
        private IImageFileListRepository fileManager;
        private string imageFilePath;
        private List<string> imageFiles;
        private Random rand = RandomGenerator.Random;

        public ImageSelector(IImageFileListRepository fileMgr)
        {
            this.fileManager = fileMgr;
        }

        public string GetNextImage()
        {
            // Reloads only when the pool is unset or used up; if the reload is also empty, the
            // check below throws.
            if (imageFiles == null || imageFiles.Count == 0)
            {
                imageFiles = fileManager.GetFiles();
            }

            if (imageFiles.Count == 0)
            {
                throw new Exception($"No image found in {fileManager.FileFolder}");
            }

            int ndx = rand.Next(0, imageFiles.Count);
            imageFilePath = imageFiles[ndx];
            // Removing the drawn entry shrinks the pool, so later calls cannot pick that entry
            // again before the next reload.
            imageFiles.RemoveAt(ndx);

            return imageFilePath;
        }

        public string CurrentImageName
        {
            get
            {
                return Path.GetFileNameWithoutExtension(imageFilePath);
            }
        }
    }
}
