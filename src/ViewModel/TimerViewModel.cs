/*
 * Tracks elapsed puzzle time by adding one second to Time on each tick of a System.Timers.Timer.
 * It listens for puzzle messages: Started starts the timer, Solved stops it and keeps the value,
 * and NewGame stops it and zeroes Time. Ticks arrive on a thread-pool thread, so Time changes are
 * raised from there.
 */
using GalaSoft.MvvmLight;
using SwapPuzzleApp.Messages;
using System;
using System.Timers;

namespace SwapPuzzleApp.ViewModel
{
    public class TimerViewModel : ViewModelBase
    {
        private const int intervalInMiliseconds = 1000;
        private TimeSpan time;
        private Timer timer;

        public TimerViewModel()
        {
            Time = TimeSpan.Zero;
            timer = new Timer(intervalInMiliseconds);
            timer.Elapsed += timer_Elapsed;
            MessengerInstance.Register<PuzzleDataMessage>(this, this.HandlePuzzleStatusMessage);
        }
        
        private void HandlePuzzleStatusMessage(PuzzleDataMessage msg)
        {
            PuzzleStatus status = msg.Status;
            if (status == PuzzleStatus.Started)
            {
                timer.Start();
            }

            if (status == PuzzleStatus.Solved)
            {
                timer.Stop();
            }

            if (status == PuzzleStatus.NewGame)
            {
                timer.Stop();
                Time = TimeSpan.Zero;
            }
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Time counts ticks rather than measuring the clock: three ticks give 00:00:03.
            Time = Time.Add(TimeSpan.FromMilliseconds(intervalInMiliseconds));
        }

        public TimeSpan Time
        {
            get => time;
            set
            {
                // An equal value returns early, so no notification is raised, as when NewGame
                // zeroes a time that is already zero.
                if (time == value)
                {
                    return;
                }

                time = value;
                RaisePropertyChanged(() => Time);
            }
        }
    }
}
