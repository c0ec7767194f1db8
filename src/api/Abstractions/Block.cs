/*
 * Sorts win factors into buckets by upper bound and keeps a count and a factor sum for each
 * bucket. AddFactor is the only method that writes to them: it finds the bucket through
 * GetResultIndex and also updates running totals. The string methods then turn each bucket into a
 * label and into its share of a round total passed in by the caller.
 */
using System;
using System.Globalization;
namespace BRIVATIA.Games.Abstractions
{
    public class Block
    {
        public int[] count;
        public decimal[] factor;
        public float[] exp;
        /// <summary>
        /// Table sized as game.NumSymbols by TypeOfResult.Length; nothing in this class fills it.
        /// </summary>
        public int[,] wincount;

        /// <summary>
        /// Ascending bucket upper bounds ending in the -1 sentinel, which catches every factor
        /// above 5000; count, factor and exp are sized from this array in the constructor.
        /// </summary>
        public decimal[] intervals { get; set; } = new decimal[] {0, .5M, 1.0M, 2.0M, 5.0M, 10.0M, 20.0M, 50.0M, 100.0M, 200.0M, 500.0M, 1000.0M, 2000.0M, 5000.0M, -1.0M };

        private decimal allFactor;
        private int allWin;
        /// <summary>
        /// Totals over every added factor; allWin counts only factors above zero.
        /// </summary>
        private int allCount;

        public Block(IGameMath game)
        {
            count = new int[intervals.Length];
            factor = new decimal[intervals.Length];
            exp = new float[intervals.Length];
            wincount = new int[game.NumSymbols, game.TypeOfResult.Length];
        }

        public void AddFactor(decimal newfactor)
        {
            var index = GetResultIndex(newfactor);
            count[index]++;
            factor[index] += newfactor;

            allCount++;
            allFactor += newfactor;
            allWin += (newfactor > 0) ? 1 : 0;
        }

        public int GetResultIndex(decimal totalFactor)
        {
            // Picks the first bound at or above the factor, else the sentinel: 0 maps to index 0,
            // 0.3 to index 1 (bound 0.5), 1.0 to index 2, and 7000 to index 14. A negative factor
            // also lands at index 0.
            var index = Array.FindIndex(intervals, x => x >= totalFactor || x == -1.0M);
            if (index < 0 || index >= intervals.Length)
            {
                Console.WriteLine("Something nasty is going on - GetResultIndexError");
                return -1;
            }

            return index;
        }

        public string GetIntervalStr(int index)
        {
            string result;

            // Labels follow the buckets: index 0 gives "0", index 2 gives "(0.5 to 1.0]" and the
            // last index gives "> 5000.0".
            if (index <= 0)
                result = intervals[index].ToString(new CultureInfo("en-US"));
            else if (index == intervals.Length - 1)
                result = "> " + intervals[index - 1].ToString(new CultureInfo("en-US"));
            else
                result = "(" + intervals[index - 1].ToString(new CultureInfo("en-US")) + " to " + intervals[index].ToString(new CultureInfo("en-US")) + "]";

            return result;
        }

        public string GetProbabilityString(int index, long total)
        {
            if (total == 0) return "0";

            // Bucket share of total, rounded to 10 places and printed with a dot: a count of 3 out
            // of 8 gives "0.375".
            return (Math.Round((count[index] / (double)total), 10, MidpointRounding.AwayFromZero)).ToString(new CultureInfo("en-US"));
        }

        public string GetExpectationString(int index, long total)
        {
            if (total == 0) return "0";

            // Bucket contribution to the mean factor per round: a factor sum of 12 over a total of
            // 8 gives "1.5".
            return (Math.Round((double)factor[index] / total, 10, MidpointRounding.AwayFromZero)).ToString(new CultureInfo("en-US"));
        }
    }
}
