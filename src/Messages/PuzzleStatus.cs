using SwapPuzzleApp.Types;
namespace SwapPuzzleApp.Messages
{
    // Enums
    public enum PuzzleStatus
    {
        Solved,
        Started,
        NewGame
    }
}
