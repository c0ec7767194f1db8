/*
 * One stage of a result: the reel actions found on its matrix, spin actions, the matrix itself and
 * display markers for sound and searching. The factors can only be changed by
 * GetTotalFactorFromLines, which sums them from ReelActions. Win is then derived from Bet, so Bet
 * can be set before or after summing.
 */
using System;
using System.Collections.Generic;

namespace BRIVATIA.Games.Abstractions
{
    public class PartResult
    {
        public List<IReelAction> ReelActions { get; } = new List<IReelAction>();
        public List<IReelAction> SpinActions { get; } = new List<IReelAction>();

        public decimal CumulativeWin { get; set; }
        /// <summary>
        /// Bet 2 with Factor 13 gives a Win of 26.
        /// </summary>
        public decimal Win => Bet * Factor;
        public decimal Bet { get; set; }
        public decimal Factor { get; private set; }
        public decimal NormalFactor { get; private set; }
        public decimal ScatterFactor { get; private set; }

        public int[][] SpinMatrix { get; set; }

        public bool WinActive { get; set; }

        public int[] ScatterSearch { get; set; }

        public string[] ReelSound { get; set; }

        public int SearchSymbol { get; set; }

        /// <summary>
        /// Adds onto the current totals without resetting them, so each call adds again. A WinLine
        /// with factor 5 and multiplier 2 plus a ScatterWin with factor 3 and multiplier 1 gives
        /// Factor 13, NormalFactor 10 and ScatterFactor 3. Types not listed, such as FreeSpinWin,
        /// add nothing. Counted actions need non-null Factor and Multiplier, or .Value throws.
        /// </summary>
        public void GetTotalFactorFromLines()
        {
            foreach (var reelAction in ReelActions)
            {
                if (reelAction.Type == ActionType.WinLine || reelAction.Type == ActionType.DostihyStep)
                {
                    Factor = Factor + reelAction.Factor.Value * reelAction.Multiplier.Value;
                    NormalFactor = NormalFactor + reelAction.Factor.Value * reelAction.Multiplier.Value;
                }
                else if (reelAction.Type == ActionType.ScatterWin
                    || reelAction.Type == ActionType.MysteryWin
                    || reelAction.Type == ActionType.BonusRoad
                    || reelAction.Type == ActionType.BonusWheel
                    || reelAction.Type == ActionType.RyeMysteryWin
                    || reelAction.Type == ActionType.RyeBonusWin)
                {
                    // Scatter, mystery, bonus road, bonus wheel and Rye actions all count toward
                    // ScatterFactor.
                    Factor = Factor + reelAction.Factor.Value * reelAction.Multiplier.Value;
                    ScatterFactor = ScatterFactor + reelAction.Factor.Value * reelAction.Multiplier.Value;
                }
            }
        }

        public void PrintResult()
        {
            Console.Write(Environment.NewLine);
            Console.WriteLine("------------Part Result------------");
            Console.WriteLine("Bet: {0}, Win: {1}, Factor: {2}", Bet, Win, Factor);
            Console.WriteLine("Win Active: {0}", WinActive);
            Console.WriteLine("SpinMatrix: ");
            // Prints row by row across reels, with the outer loop over slots and the inner loop
            // over reels. SpinMatrix and ReelSound must be non-null.
            for (int s = 0; s < SpinMatrix[0].Length; s++)
            {
                for (int i = 0; i < SpinMatrix.Length; i++)
                {
                    Console.Write("{0} ", SpinMatrix[i][s]);
                }
                Console.Write(Environment.NewLine);
            }
            Console.WriteLine($"<<ReelActions:>> {ReelActions.Count}");
            foreach (var reelAction in ReelActions)
            {
                reelAction.PrintReelAction();
            }
            Console.WriteLine($"<<SpinActions:>> {SpinActions.Count}");
            foreach (var reelAction in SpinActions)
            {
                reelAction.PrintReelAction();
            }
            Console.WriteLine("ReelSound:");
            foreach (var elem in ReelSound)
                Console.Write("(" + elem + ")");
            Console.WriteLine("------------------------------");
        }
    }
}
