/*
 * Abstracts where image file paths come from and the folder they are read from.
 */
using System.Collections.Generic;

namespace SwapPuzzleApp.Interfaces
{
    public interface IImageFileListRepository
    {
        List<string> GetFiles();
        string FileFolder { get; set; }
    }
}
