/*
 * Provides three shared PuzzleLevel instances, for grids from 3 by 3 to 5 by 5, each with its
 * label.
 */
namespace SwapPuzzleApp.Types
{
    public static class PuzzleLevels
    {
        public static readonly PuzzleLevel Three = new PuzzleLevel(3, "3 x 3");
        public static readonly PuzzleLevel Four = new PuzzleLevel(4, "4 x 4");
        public static readonly PuzzleLevel Five = new PuzzleLevel(5, "5 x 5");
    }
}
