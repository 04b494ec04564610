/*
 * Declares delegate signatures for selection changes and puzzle-solved changes, each paired with
 * an argument class that carries no data.
 */
using System;

namespace SwapPuzzleApp.Controls
{
    public delegate void IsSelectedChangedEventHandler(object sender, IsSelectedChangedEventArgs e);
    public delegate void PuzzleSolvedChangedEventHandler(object sender, IsPuzzleSolvedChangedEventArgs e);

    public class IsSelectedChangedEventArgs : EventArgs
    {
    }

    public class IsPuzzleSolvedChangedEventArgs : EventArgs
    {
    }
}
