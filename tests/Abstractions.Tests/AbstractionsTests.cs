/*
 * Unit tests that pin down the arithmetic and output of the abstractions library's result types.
 * Two private classes play the caller: Action is a minimal IReelAction whose Win ignores
 * Multiplier, and Game exposes the protected FillBets. Math builds a Moq IGameMath with fixed
 * symbol and reel counts. Part assembles a PartResult and computes its totals at once, so every
 * test starts from totalled parts. The tests cover Block's factor intervals, how PartResult,
 * Result and TotalResult add up factors, wins, bets and free spins, the console printout, and the
 * JSON clients receive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Moq;
using Newtonsoft.Json;
using Xunit;

namespace BRIVATIA.Games.Abstractions.Tests
{
    public class AbstractionsTests
    {
        private class Action : IReelAction
        {
            public ActionType Type { get; set; }
            public void PrintReelAction() => Console.WriteLine("action {0} x{1}", Type, Factor);
            public decimal? Bet { get; set; }
            /// <summary>
            /// Win leaves Multiplier out, and a null Bet or Factor gives a null Win.
            /// </summary>
            public decimal? Win => Bet * Factor;
            public decimal? Factor { get; set; }
            public int? Symbol { get; set; }
            public int? Multiplier { get; set; } = 1;
            /// <summary>
            /// Slots has no initializer, so it stays null.
            /// </summary>
            public List<int[]> Slots { get; set; }
            public string WinLineType { get; set; }
            public int? Length { get; set; }
            public int? LineIndex { get; set; }
            public int? NumWilds { get; set; }
            public decimal? SpecialValue { get; set; }
        }

        private class Game : GameBase
        {
            public override GameModel Model => null;
            public override string Name => "Test";
            public override string[] Symbols => null;
            public override GameInitialization Init => null;
            /// <summary>
            /// A public wrapper, so the tests can call the protected FillBets.
            /// </summary>
            public TotalResult Fill(decimal bet, TotalResult res) => FillBets(bet, res);
        }

        /// <summary>
        /// Mock.Of with a LINQ spec returns an IGameMath whose listed properties return these
        /// values. Wilds and scatters default to null.
        /// </summary>
        private static IGameMath Math(int numReels = 3, List<int> wilds = null, List<int> scatters = null) =>
            Mock.Of<IGameMath>(g => g.NumSymbols == 4 && g.TypeOfResult == new[] { "base" } && g.NumReels == numReels
                && g.WildSymbols == wilds && g.ScatterSymbols == scatters);

        private static PartResult Part(params Action[] actions)
        {
            var part = new PartResult();
            part.ReelActions.AddRange(actions);
            // Totals are computed after the actions are in, so callers get a part whose factors
            // are already set.
            part.GetTotalFactorFromLines();
            return part;
        }

        [Fact]
        public void BlockFilesFactorsIntoIntervals()
        {
            // Four factors are filed: 0 lands in interval 0, 1.0 and 0.75 land in interval 2 (so
            // factor[2] sums to 1.75), and 6000 lands in interval 14, the open top.
            var block = new Block(Math());
            block.AddFactor(0M);
            block.AddFactor(1.0M);
            block.AddFactor(0.75M);
            block.AddFactor(6000M);

            Assert.Equal(new[] { 1, 0, 2 }, block.count[..3]);
            Assert.Equal(1.75M, block.factor[2]);
            Assert.Equal(1, block.count[14]);
            // 1.01, just above 1.0, lands in index 3, while 5000 itself stays in 13. So upper
            // bounds are inclusive, as the "(0.5 to 1.0]" label shows.
            Assert.Equal(3, block.GetResultIndex(1.01M));
            Assert.Equal(13, block.GetResultIndex(5000M));
            Assert.Equal("0", block.GetIntervalStr(0));
            Assert.Equal("(0.5 to 1.0]", block.GetIntervalStr(2));
            Assert.Equal("> 5000.0", block.GetIntervalStr(14));
            // With a total of 4, interval 2 gives probability 2/4 = 0.5 and expectation 1.75/4 =
            // 0.4375. A total of 0 yields "0" for both.
            Assert.Equal("0.5", block.GetProbabilityString(2, 4));
            Assert.Equal("0.4375", block.GetExpectationString(2, 4));
            Assert.Equal("0", block.GetProbabilityString(2, 0));
            Assert.Equal("0", block.GetExpectationString(2, 0));
        }

        [Fact]
        public void PartResultTotalsOnlyWinningActions()
        {
            // Mixes action types to check which ones count. The expected NormalFactor 7 and
            // ScatterFactor 11 sum to Factor 18, and Win 36 is 18 times Bet 2.
            var part = Part(
                new Action { Type = ActionType.WinLine, Factor = 2M, Multiplier = 3 },
                new Action { Type = ActionType.DostihyStep, Factor = 1M },
                new Action { Type = ActionType.ScatterWin, Factor = 5M },
                new Action { Type = ActionType.MysteryWin, Factor = 1M },
                new Action { Type = ActionType.BonusRoad, Factor = 1M },
                new Action { Type = ActionType.BonusWheel, Factor = 1M },
                new Action { Type = ActionType.RyeMysteryWin, Factor = 1M },
                new Action { Type = ActionType.RyeBonusWin, Factor = 1M, Multiplier = 2 },
                new Action { Type = ActionType.FreeSpinWin, Factor = 100M },
                new Action { Type = ActionType.RyeBonus, Factor = 100M });
            // Bet is set after the totals are computed, and Win still follows it.
            part.Bet = 2M;

            Assert.Equal(7M, part.NormalFactor);
            Assert.Equal(11M, part.ScatterFactor);
            Assert.Equal(18M, part.Factor);
            Assert.Equal(36M, part.Win);
        }

        [Fact]
        public void ResultTotalsPartResultsAndFreeSpins()
        {
            // Win 31 matches Factor 5 (2 + 3) times Bet 2 times Multiplier 3, plus ExtraWin 1.
            var result = new Result { Bet = 2M, Multiplier = 3M, ExtraWin = 1M };
            result.PartResults.Add(Part(new Action { Type = ActionType.WinLine, Factor = 2M }, new Action { Type = ActionType.FreeSpinWin, Factor = 0M, SpecialValue = 10M }));
            result.PartResults.Add(Part(new Action { Type = ActionType.ScatterWin, Factor = 3M }, new Action { Type = ActionType.FreeSpinWin, Factor = 0M, SpecialValue = 5M }));
            result.GetTotalFactorFromPartResults();
            // The free spins add up the FreeSpinWin SpecialValues: 10 + 5 = 15.
            result.GetTotalFreeSpinFromPartResults();

            Assert.Equal(5M, result.Factor);
            Assert.Equal(2M, result.NormalFactor);
            Assert.Equal(3M, result.ScatterFactor);
            Assert.Equal(31M, result.Win);
            Assert.True(result.isNewFreeSpin);
            Assert.Equal(15, result.NumFreeSpins);

            // A result with no FreeSpinWin action must not report a new free spin.
            var plain = new Result();
            plain.PartResults.Add(Part(new Action { Type = ActionType.WinLine, Factor = 2M }));
            plain.GetTotalFreeSpinFromPartResults();
            Assert.False(plain.isNewFreeSpin);
        }

        [Fact]
        public void ResultCountsReelsHoldingWildsAndScatters()
        {
            // Symbols 0 and 1 are wild, and symbols 2 and 3 are scatters.
            var game = Math(3, new List<int> { 0, 1 }, new List<int> { 2, 3 });
            // Reading each inner array as a reel: reels 0 and 1 hold a wild and reel 2 holds none,
            // so NumWild is 2. Symbol 2 appears on reels 0 and 1 and symbol 3 only on reel 2,
            // which gives NumScatter {2, 1} in scatter order.
            var matrix = new[] { new[] { 0, 0, 2 }, new[] { 1, 2, 2 }, new[] { 3, 3, 3 } };
            var result = new Result();
            result.SetNumWild(game, matrix);
            result.SetNumScatter(game, matrix);

            Assert.Equal(2, result.NumWild);
            Assert.Equal(new[] { 2, 1 }, result.NumScatter);
        }

        [Fact]
        public void FillBetsSpreadsBetAndTotalResultSumsResults()
        {
            // The action is kept in a variable so the test can see FillBets push the bet down to
            // the reel actions.
            var action = new Action { Type = ActionType.WinLine, Factor = 2M };
            // Only first has ExtraBet and ExtraWin, so the total's extra values come from it
            // alone.
            var first = new Result { ExtraBet = 0.5M, ExtraWin = 1M };
            first.PartResults.Add(Part(action));
            first.GetTotalFactorFromPartResults();
            var second = new Result();
            second.PartResults.Add(Part(new Action { Type = ActionType.ScatterWin, Factor = 3M }));
            second.GetTotalFactorFromPartResults();
            var total = new TotalResult { JackpotWin = 7M };
            total.Results.Add(first);
            total.Results.Add(second);

            // Expected values: every level gets Bet 2, first.TotalBet is 2 plus ExtraBet 0.5, and
            // TotalWin is 4 (2 × 2) + ExtraWin 1 + 6 (3 × 2) + JackpotWin 7 = 18.
            new Game().Fill(2M, total);

            Assert.Equal(2M, action.Bet);
            Assert.Equal(2M, second.PartResults[0].Bet);
            Assert.Equal(2M, second.Bet);
            Assert.Equal(2.5M, first.TotalBet);
            Assert.Equal(0M, second.TotalBet);
            Assert.Equal(2.5M, total.TotalBet);
            Assert.Equal(0.5M, total.ExtraBet);
            Assert.Equal(1M, total.ExtraWin);
            Assert.Equal(4M + 1M + 6M + 7M, total.TotalWin);
        }

        [Fact]
        public void TotalResultPrintsItsWholeTree()
        {
            var part = Part(new Action { Type = ActionType.WinLine, Factor = 2M });
            // Inner arrays print as columns, so {1,2},{3,4} comes out as the rows "1 3" and "2 4".
            part.SpinMatrix = new[] { new[] { 1, 2 }, new[] { 3, 4 } };
            part.ReelSound = new[] { "boom" };
            var result = new Result();
            result.PartResults.Add(part);
            var total = new TotalResult { JackpotResults = new List<JackpotResult> { new JackpotResult { Type = "Grand", Win = 50M } } };
            total.Results.Add(result);

            var output = new StringWriter();
            // Console output is captured, and the original writer is restored in finally, so a
            // failing print does not leave later output going into this StringWriter.
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                total.PrintTotalResult();
            }
            finally
            {
                Console.SetOut(console);
            }

            var text = output.ToString();
            Assert.Contains("1 3 " + Environment.NewLine + "2 4 ", text);
            Assert.Contains("action WinLine x2", text);
            Assert.Contains("(boom)", text);
            Assert.Contains("Type: Grand, Win: 50", text);
        }

        [Fact]
        public void ClientJsonWritesNamesAndLeavesOutHiddenValues()
        {
            // Uses one symbol with id 3 and crisscross lines to check how the enum, the nested
            // lists and the tuple field serialize.
            var init = new GameInitialization(
                new List<GameInitialization.Symbol> { new GameInitialization.Symbol(3, "Bell", new[] { 0M, 5M, 20M }) },
                new List<List<int>> { new List<int> { 3, 1 } },
                new[] { new[] { 0, 1 } },
                GameInitialization.LinesTypes.crisscross)
            { BetSet = new BetSet(new[] { 1M }, new[] { 2M }, new[] { 5M }, 1M, 1M, 5M), Balance = 10M };

            var json = JsonConvert.SerializeObject(init);

            // The enum is written by name rather than as a number, and the BetSet interval is
            // written as a tuple with Item1 and Item2.
            Assert.Contains("\"LinesType\":\"crisscross\"", json);
            Assert.Contains("\"Reels\":[[3,1]]", json);
            Assert.Contains("\"Lines\":[[0,1]]", json);
            Assert.Contains("\"Interval\":{\"Item1\":1.0,\"Item2\":5.0}", json);
            Assert.Contains("\"Balance\":10.0", json);
            // ToString pads the symbol id to two digits.
            Assert.Equal("[03] Bell: (0, 5, 20)", init.SymbolList[0].ToString());
            // With null for the second, third and last arguments, Interval is null.
            Assert.Null(new BetSet(new[] { 1M }, null, null, 1M, 1M, null).Interval);
            Assert.Contains("\"Type\":\"ScatterWin\"", JsonConvert.SerializeObject(new Action { Type = ActionType.ScatterWin }));
            // BaseBet must not appear in the serialized JSON.
            Assert.DoesNotContain("BaseBet", JsonConvert.SerializeObject(new TotalResultWithMemory { BaseBet = 1M }));
        }
    }
}
