using SwapPuzzleApp.Model;
using SwapPuzzleApp.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace SwapPuzzleApp
{
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
        }

        // A click on one piece and then on another swaps the two; a second click on the same piece drops it.
        private void Pieces_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox pieces = (ListBox)sender;
            if (pieces.SelectedItems.Count == 2)
            {
                Piece piece1 = (Piece)pieces.SelectedItems[0];
                Piece piece2 = (Piece)pieces.SelectedItems[1];
                // Clearing first lets the next click start a new pair; this raises the handler
                // again, but with no items selected, so nothing swaps.
                pieces.UnselectAll();
                ((SwapPuzzleBoardViewModel)DataContext).SwapPieces(piece1, piece2);
            }
        }
    }
}
