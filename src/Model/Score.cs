/*
 * One score entry: time taken, moves made and when it was recorded.
 */
using System;

namespace SwapPuzzleApp.Model
{
    public class Score
    {
        public TimeSpan Time { get; set; }

        public DateTime Recorded { get; set; }

        public int Moves { get; set; }
    }
}
