/*
 * Carries a picture name, a level, a puzzle status and a move count, all fixed by the constructor.
 * The tests send it on the messenger to the timer and main window view models.
 */
using SwapPuzzleApp.Types;

namespace SwapPuzzleApp.Messages
{
    public class PuzzleDataMessage
    {
        public PuzzleDataMessage(string imageName, PuzzleLevel level, PuzzleStatus status, int moves)
        {
            ImageName = imageName;
            Level = level;
            Status = status;
            Moves = moves;
        }

        public string ImageName { get; }

        public PuzzleLevel Level { get; }

        public PuzzleStatus Status { get; }

        public int Moves { get; }
    }
}
