/*
 * BetSet groups bet values into three tiers with a default and an optional min/max range.
 * IGameMath is the read-only description a game model works from: reel strips, free-spin reels,
 * win factors, paylines, symbol weights, control probabilities, an RNG and a Block for collecting
 * statistics.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVATIA.Games.Abstractions
{
    public class BetSet
    {
        public decimal[] Low { get; set; }
        public decimal[] Medium { get; set; }
        public decimal[] High { get; set; }
        public decimal Default { get; set; }
        public (decimal min, decimal max)? Interval { get; set; }

        /// <summary>
        /// Leaves every tier null, Default at 0 and Interval null.
        /// </summary>
        public BetSet()
        {
        }

        /// <summary>
        /// Delegates with no min or max, so Interval stays null.
        /// </summary>
        public BetSet(IEnumerable<decimal> low, IEnumerable<decimal> medium, IEnumerable<decimal> high, decimal @default) : this(low, medium, high, @default, null, null)
        {
        }

        public BetSet(IEnumerable<decimal> low, IEnumerable<decimal> medium, IEnumerable<decimal> high, decimal @default, decimal? min, decimal? max)
        {
            // Each tier is copied into a new array, and a null source stays null.
            Low = low?.ToArray();
            Medium = medium?.ToArray();
            High = high?.ToArray();
            Default = @default;

            // The range is set only when both bounds are given; one bound alone leaves Interval
            // null.
            if (min != null && max != null)
            {
                Interval = (min.Value, max.Value);
            }
        }
    }

    public interface IGameMath
    {
        int NumReels { get; }
        int NumSlots { get; }
        int NumSymbols { get; }
        int NumNormalSymbols { get; }
        List<int> WildSymbols { get; }
        int Version { get; }
        float ClusterRatio { get; }
        int HighSymbolIndex { get; }
        int NumHighSymbols { get; }
        int MaxSymbolsOnScreen { get; }
        string Name { get; }
        Block GameBlock { get; }
        int[][] Reels { get; }
        int[][] FSReels { get; }
        decimal[][] WinFactors { get; }
        int[][] Lines { get; }
        int[] MinimalWinLength { get; }
        string[] TypeOfResult { get; }
        float[] ControlProbs { get; }
        double[][] SymbolWeights { get; }
        IRNG Rng { get; }
        List<int> ScatterSymbols { get; }
        decimal[] FreeSpinVector { get; }
        decimal[][] FreeSpinVectors { get; }
        int[] minMysteryWin { get; }
        int[] maxMysteryWin { get; }
        int maxTotalFactor { get; }
        int minFSFactor { get; }
        float[] ControlFSProbs { get; }
        int[] FullScreenMultiplierVector { get; }
        int MaxIndexFullScreenMultiplier { get; }
        int NumFSIteration { get; }
        float[] expectation { get; }
        float[] probability { get; }
        List<float> ScatterNoWinFrequency { get; }
    }
}
