/*
 * Keeps each picture name and level's list of scores in memory. Asking for a pair creates and
 * stores an empty LevelRecord the first time, so adding and reading always reach the same list.
 */
using SwapPuzzleApp.Model;
using SwapPuzzleApp.Types;
using System.Collections.Generic;

namespace SwapPuzzleApp.GameLogic
{
    public class ScoreManager
    {
        private readonly Dictionary<(string, PuzzleLevel), LevelRecord> levelRecords = new Dictionary<(string, PuzzleLevel), LevelRecord>();

        public void AddScore(string imageName, PuzzleLevel level, Score score)
        {
            GetScores(imageName, level).Add(score);
        }

        public LevelRecord GetScores(string imageName, PuzzleLevel level)
        {
            // The key is the (name, level) tuple, so one picture at two levels has two separate
            // records.
            if (!levelRecords.TryGetValue((imageName, level), out LevelRecord levelRecord))
            {
                levelRecord = new LevelRecord();
                levelRecords.Add((imageName, level), levelRecord);
            }

            return levelRecord;
        }
    }
}
