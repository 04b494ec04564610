/*
 * Keeps the level score record shown in the main window in step with puzzle messages from the
 * messenger. On Solved it builds a score from the shared timer's elapsed Time, the current clock
 * and the message's move count, stores it, and reloads the record. On NewGame it only reloads the
 * record for that image and level, and Started messages are ignored.
 */
using GalaSoft.MvvmLight;
using SwapPuzzleApp.GameLogic;
using SwapPuzzleApp.Messages;
using SwapPuzzleApp.Model;
using System;

namespace SwapPuzzleApp.ViewModel
{
    public class MainWindowViewModel : ViewModelBase
    {
        private ScoreManager scoreManager;
        private PuzzleDataMessage puzzleMessage;
        private readonly TimerViewModel timerViewModel;
        private LevelRecord levelRecord;

        public MainWindowViewModel(ScoreManager scoreManager, TimerViewModel timerViewModel)
        {
            this.timerViewModel = timerViewModel;
            this.scoreManager = scoreManager;
            MessengerInstance.Register<PuzzleDataMessage>(this, this.HandlePuzzleMessage);
        }

        private void HandlePuzzleMessage(PuzzleDataMessage msg)
        {
            PuzzleStatus status = msg.Status;
            if (status == PuzzleStatus.Solved)
            {
                RecordScore(msg);
            }

            if (status == PuzzleStatus.NewGame)
            {
                LevelRecord = scoreManager.GetScores(msg.ImageName, msg.Level);
            }
        }

        private void RecordScore(PuzzleDataMessage puzzleMessage)
        {
            TimeSpan time = timerViewModel.Time;
            Score score = new Score { Time = time, Recorded = DateTime.Now, Moves = puzzleMessage.Moves };
            scoreManager.AddScore(puzzleMessage.ImageName, puzzleMessage.Level, score);
            // Reloading after the add lets the bound LevelRecord include the score just stored.
            LevelRecord = scoreManager.GetScores(puzzleMessage.ImageName, puzzleMessage.Level);
        }

        public LevelRecord LevelRecord
        {
            get
            {
                return levelRecord;
            }
            set
            {
                // Set raises PropertyChanged only when the new value differs from the stored one.
                Set(() => LevelRecord, ref levelRecord, value);
            }
        }
    }
}
