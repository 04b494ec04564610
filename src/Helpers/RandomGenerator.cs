/*
 * Holds one Random instance, created once, that every caller shares.
 */
using System;

namespace SwapPuzzleApp.Helpers
{
    public static class RandomGenerator
    {
        public static Random Random { get; } = new Random();
    }
}
