/*
 * Checks that MainWindowViewModel, resolved through a Unity container holding one shared
 * TimerViewModel, records a score when a Solved message arrives. It also checks that each NewGame
 * message shows the record for that message's picture and level.
 */
using GalaSoft.MvvmLight.Messaging;
using SwapPuzzleApp.Messages;
using SwapPuzzleApp.Model;
using SwapPuzzleApp.Types;
using SwapPuzzleApp.ViewModel;
using System;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace SwapPuzzleApp.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, which keeps them from crossing on
    /// the static messenger.
    /// </summary>
    [Collection("Messenger")]
    public class MainWindowViewModelTests
    {
        [Fact]
        public void SolvedPuzzleIsRecordedForItsPictureAndLevel()
        {
            UnityContainer container = new UnityContainer();
            TimerViewModel timer = new TimerViewModel();
            // Registering the instance makes the resolved view model get this same timer, so the
            // 42 seconds set below is the time the score takes.
            container.RegisterInstance(timer, new ContainerControlledLifetimeManager());
            MainWindowViewModel main = container.Resolve<MainWindowViewModel>();
            timer.Time = TimeSpan.FromSeconds(42);

            // 12 moves and 42 seconds must become the only score for cat at 3 x 3.
            Messenger.Default.Send(new PuzzleDataMessage("cat", PuzzleLevels.Three, PuzzleStatus.Solved, 12));

            Score score = Assert.Single(main.LevelRecord);
            Assert.Equal(12, score.Moves);
            Assert.Equal(TimeSpan.FromSeconds(42), score.Time);

            Messenger.Default.Send(new PuzzleDataMessage("dog", PuzzleLevels.Three, PuzzleStatus.NewGame, 0));
            Assert.Empty(main.LevelRecord);
            Messenger.Default.Send(new PuzzleDataMessage("cat", PuzzleLevels.Four, PuzzleStatus.NewGame, 0));
            Assert.Empty(main.LevelRecord);
            // Returning to cat at 3 x 3 must show the very same Score object, so records are kept
            // for each pair rather than rebuilt.
            Messenger.Default.Send(new PuzzleDataMessage("cat", PuzzleLevels.Three, PuzzleStatus.NewGame, 0));
            Assert.Same(score, Assert.Single(main.LevelRecord));
        }
    }
}
