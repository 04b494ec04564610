using System.Windows.Media.Imaging;

namespace SwapPuzzleApp.Model
{
    public class Piece
    {
        public Piece(int correctPosition, BitmapSource imagePart)
        {
            CorrectPosition = correctPosition;
            ImagePart = imagePart;
        }

        // Position of the piece in the solved picture: row * columns + column.
        public int CorrectPosition { get; }

        /// <summary>
        /// The square cut from the picture that this piece shows.
        /// </summary>
        public BitmapSource ImagePart { get; }
    }
}
