/*
 * One game result built from a list of part results. Factors and free-spin counts are summed from
 * those parts by their two methods, and Win combines Bet, Factor, Multiplier and ExtraWin. The
 * wild and scatter counts are filled separately from a spin matrix using the game's symbol lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVATIA.Games.Abstractions
{
    public class Result: ICloneable
    {
        /// <summary>
        /// Defaults to 1, so Win is Bet times Factor plus ExtraWin until it is set.
        /// </summary>
        public decimal Multiplier { get; set; } = 1M;

        public decimal ExtraWin { get; set; }

        public decimal ExtraBet { get; set; }

        /// <summary>
        /// Bet 2, Factor 13, Multiplier 3 and ExtraWin 1 give a Win of 79.
        /// </summary>
        public decimal Win => Bet * Factor * Multiplier + ExtraWin;

        public decimal Bet { get; set; }

        public decimal TotalBet { get; set; }

        public decimal Factor { get; private set; }

        public decimal NormalFactor { get; private set; }

        public decimal ScatterFactor { get; private set; }

        public List<int[][]> SpinMatrices { get; set; } = new List<int[][]>();

        public List<PartResult> PartResults { get; set; } = new List<PartResult>();

        public int NumWild;

        public int[] NumScatter { get; set; } = new int[0];

        public bool BadWin;

        public bool isNewFreeSpin;

        public int NumFreeSpins;

        /// <summary>
        /// Counts reels, not icons: each pair of reel and wild symbol adds 1 if that reel shows the
        /// wild. One wild shown three times on a reel counts as 1, while two different wilds on the
        /// same reel count as 2. Only the first NumReels columns are read.
        /// </summary>
        public void SetNumWild(IGameMath game, int[][] SpinMatrix)
        {
            int num = 0;
            for (int reel = 0; reel < game.NumReels; reel++)
                foreach (var wild in game.WildSymbols)
                    num += SpinMatrix[reel].Any(icon => icon == wild) ? 1 : 0;

            NumWild = num;
        }

        public void SetNumScatter(IGameMath game, int[][] SpinMatrix)
        {
            // Replaces the array on each call, with one slot per scatter symbol.
            NumScatter = new int[game.ScatterSymbols.Count()];
            // For each scatter symbol, counts the reels that show it at least once.
            for (int icon = 0; icon < game.ScatterSymbols.Count(); icon++)
            {
                int num = 0;
                for (int reel = 0; reel < game.NumReels; reel++)
                    num += SpinMatrix[reel].Where(sym => (sym == game.ScatterSymbols[icon])).Count() > 0 ? 1 : 0;

                NumScatter[icon] = num ;
            }


        }

        /// <summary>
        /// Adds onto the current totals, so it must run once, after every part result has summed
        /// its own factors.
        /// </summary>
        public void GetTotalFactorFromPartResults()
        {
            foreach (var partResult in PartResults)
            {
                Factor = Factor + partResult.Factor;
                NormalFactor = NormalFactor + partResult.NormalFactor;
                ScatterFactor = ScatterFactor + partResult.ScatterFactor;
            }
        }

        /// <summary>
        /// Also accumulates: each FreeSpinWin action marks a new free spin and adds its
        /// SpecialValue, cast to int, which drops any fraction. A null SpecialValue makes the cast
        /// throw.
        /// </summary>
        public void GetTotalFreeSpinFromPartResults()
        {
            foreach (var partResult in PartResults)
            {
                foreach (var reelAction in partResult.ReelActions)
                {
                    if (reelAction.Type == ActionType.FreeSpinWin)
                    {
                        isNewFreeSpin = true;
                        NumFreeSpins = NumFreeSpins + (int)reelAction.SpecialValue;
                    }
                }
            }
        }

        public void PrintResult()
        {
            Console.Write(Environment.NewLine);
            Console.WriteLine("------------Result------------");
            Console.WriteLine("Bet: {0}, Win: {1}, TotalFactor: {2}, Multiplier: {3}", Bet, Win, Factor, Multiplier);
            Console.WriteLine("BadWin: " + BadWin.ToString());
            Console.WriteLine("SpinMatrices: ");
            foreach (var spinMatrix in SpinMatrices)
            {
                // Each matrix prints row by row across reels, followed by a blank line.
                for (int s = 0; s < spinMatrix[0].Length; s++)
                {
                    for (int i = 0; i < spinMatrix.Length; i++)
                    {
                        Console.Write("{0} ", spinMatrix[i][s]);
                    }
                    Console.Write(Environment.NewLine);
                }
                Console.Write(Environment.NewLine);
            }

            Console.WriteLine($"<<PartResults:>> {PartResults.Count}");
            foreach (var partResult in PartResults)
            {
                partResult.PrintResult();
            }
            Console.WriteLine("------------------------------");
        }

        /// <summary>
        /// Shallow copy: the clone shares the PartResults and SpinMatrices lists and the NumScatter
        /// array.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
