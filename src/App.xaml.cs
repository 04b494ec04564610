/*
 * Declares the empty application class, plus a delegate and an empty argument type for
 * image-display changes.
 */
using System;
using System.Windows;

namespace SwapPuzzleApp
{
    public partial class App : Application
    {
    }

    public delegate void ShowImageChangedEventHandler(object sender, ShowImageChangedEventArgs e);

    public class ShowImageChangedEventArgs : EventArgs
    {
    }
}
