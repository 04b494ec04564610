/*
 * Contract for slicing an image into Piece objects for a grid level. One overload takes an image
 * URI and the level, and another takes only the level. A single tile bitmap can also be extracted
 * by column, row and size.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using SwapPuzzleApp.Model;
using SwapPuzzleApp.Types;

namespace SwapPuzzleApp.ViewModel
{
    public interface IPieceImageManager
    {
        double OriginalImageHeight { get; set; }
        double OriginalImageWidth { get; set; }
        double ImageDimension { get; set; }
        IEnumerable<Piece> CreatePieces(PuzzleLevel currentLevel);
        BitmapSource GetImagePart(int col, int row, int pieceSize);
        IEnumerable<Piece> CreatePieces(Uri imageSource, PuzzleLevel currentLevel);
    }
}
