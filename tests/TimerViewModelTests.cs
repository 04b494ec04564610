/*
 * Drives a TimerViewModel only through status messages on the default messenger. Time must run
 * after Started, stay fixed after Solved and return to zero after NewGame.
 */
using GalaSoft.MvvmLight.Messaging;
using SwapPuzzleApp.Messages;
using SwapPuzzleApp.Types;
using SwapPuzzleApp.ViewModel;
using System;
using System.Threading;
using Xunit;

namespace SwapPuzzleApp.Tests
{
    [Collection("Messenger")]
    public class TimerViewModelTests
    {
        [Fact]
        public void TimeCountsFromStartUntilSolvedAndNewGameSetsItBack()
        {
            TimerViewModel timer = new TimerViewModel();

            Send(PuzzleStatus.Started);
            // Polls for up to 5 seconds until the first tick, rather than waiting a fixed delay.
            Assert.True(SpinWait.SpinUntil(() => timer.Time > TimeSpan.Zero, 5000));

            Send(PuzzleStatus.Solved);
            TimeSpan solvedTime = timer.Time;
            Thread.Sleep(1500);
            Assert.Equal(solvedTime, timer.Time);

            Send(PuzzleStatus.NewGame);
            Assert.Equal(TimeSpan.Zero, timer.Time);
        }

        private static void Send(PuzzleStatus status)
        {
            // Only the status varies; the picture, level and move count stay fixed.
            Messenger.Default.Send(new PuzzleDataMessage("cat", PuzzleLevels.Three, status, 1));
        }
    }
}
