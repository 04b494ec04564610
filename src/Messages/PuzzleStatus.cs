/*
 * Lifecycle states carried in puzzle messages: new game, started and solved.
 */
using SwapPuzzleApp.Types;
namespace SwapPuzzleApp.Messages
{
    public enum PuzzleStatus
    {
        Solved,
        Started,
        NewGame
    }
}
