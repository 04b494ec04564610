/*
 * Loads a picture and cuts a square from its top-left corner into a grid of equal square pieces.
 * Each piece records its place in the solved picture. The Uri overload loads the bitmap and stores
 * its size. The level-only overload reuses the image kept in the field, so it needs an earlier
 * call of the Uri overload.
 */
using SwapPuzzleApp.Model;
using SwapPuzzleApp.Types;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SwapPuzzleApp.ViewModel
{
    public class PieceImageManager : IPieceImageManager
    {
        private BitmapSource image;

        public double OriginalImageHeight { get; set; }
        public double OriginalImageWidth { get; set; }
        public double ImageDimension { get; set; }

        public IEnumerable<Piece> CreatePieces(Uri imageSource, PuzzleLevel currentLevel)
        {
            image = new BitmapImage(imageSource);
            OriginalImageWidth = image.PixelWidth;
            OriginalImageHeight = image.PixelHeight;
            // The square's side is the shorter edge. For 800 by 600 pixels it is 600, so the
            // rightmost 200 columns are never used.
            ImageDimension = Math.Min(OriginalImageWidth, OriginalImageHeight);
            return CreatePieces(currentLevel);
        }

        // Cuts the square of the picture into the level's pieces, in solved order.
        public IEnumerable<Piece> CreatePieces(PuzzleLevel currentLevel)
        {
            int count = currentLevel.RowsAndColumns;
            // Integer division drops the remainder. For 640 pixels at 3 x 3, each piece is 213
            // pixels and one pixel strip is left out.
            int pieceSize = (int)ImageDimension / count;
            List<Piece> pieces = new List<Piece>();
            for (int row = 0; row < count; row++)
            {
                for (int col = 0; col < count; col++)
                {
                    pieces.Add(new Piece(row * count + col, GetImagePart(col, row, pieceSize)));
                }
            }

            return pieces;
        }

        public BitmapSource GetImagePart(int col, int row, int pieceSize)
        {
            // The crop rectangle starts at (col * pieceSize, row * pieceSize). For a size of 150,
            // col 2 and row 1 give x 300 and y 150, and the rectangle is 150 by 150.
            return new CroppedBitmap(image, new Int32Rect(col * pieceSize, row * pieceSize, pieceSize, pieceSize));
        }
    }
}
