using System.Collections.ObjectModel;

namespace SwapPuzzleApp.Model
{
    // The scores recorded for one picture at one level.
    public class LevelRecord : ObservableCollection<Score>
    {
    }
}
