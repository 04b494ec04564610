/*
 * Square-grid difficulty level; PiecesCount squares the side length, so 3 gives 9 pieces, and
 * ToString returns the display name.
 */
namespace SwapPuzzleApp.Types
{
    public class PuzzleLevel
    {
        private string name;

        public int RowsAndColumns { get; set; }

        public int PiecesCount => RowsAndColumns * RowsAndColumns;

        public PuzzleLevel(int rowsAndColumns, string name)
        {
            RowsAndColumns = rowsAndColumns;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
