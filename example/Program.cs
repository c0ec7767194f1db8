/*
 * Runs one fixed, made-up spin through the abstractions library and prints it. ExampleGame
 * describes a four-symbol game in Init. Its GetTotalResult builds one PartResult from a hard-coded
 * matrix and three ReelAction records, totals that into a Result and then a TotalResult, and lets
 * FillBets spread the bet over the tree. Main parses the bet, prints the result tree, and writes
 * Init as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BRIVATIA.Games.Abstractions;
using Newtonsoft.Json;

namespace BRIVATIA.Games.Example
{
    // Plays the library's caller: one game with a made-up spin.
    public class ReelAction : IReelAction
    {
        public ActionType Type { get; set; }
        public decimal? Bet { get; set; }
        /// <summary>
        /// Lifted decimal arithmetic makes Win null until Bet and Factor are both set. With the
        /// default Multiplier of 1, Bet 1 and Factor 2 give a Win of 2.
        /// </summary>
        public decimal? Win => Bet * Factor * Multiplier;
        public decimal? Factor { get; set; }
        public int? Symbol { get; set; }
        public int? Multiplier { get; set; } = 1;
        public List<int[]> Slots { get; set; } = new List<int[]>();
        public string WinLineType { get; set; }
        public int? Length { get; set; }
        public int? LineIndex { get; set; }
        public int? NumWilds { get; set; }
        public decimal? SpecialValue { get; set; }

        public void PrintReelAction()
        {
            // Null properties print as empty text in the composite format.
            Console.WriteLine("{0}: Symbol: {1}, Factor: {2}, Multiplier: {3}, Win: {4}, SpecialValue: {5}", Type, Symbol, Factor, Multiplier, Win, SpecialValue);
        }
    }

    public class ExampleGame : GameBase
    {
        public override GameModel Model => null;
        public override string Name => "Example";
        public override string[] Symbols => new[] { "Cherry", "Lemon", "Bell", "Scatter" };

        /// <summary>
        /// Being expression-bodied, each read builds a new GameInitialization, so Main serializes a
        /// fresh copy. Each symbol carries three decimal values, the reels are three strips of
        /// symbol ids, and the lines are two rows of three positions.
        /// </summary>
        public override GameInitialization Init => new GameInitialization(
            new List<GameInitialization.Symbol>
            {
                new GameInitialization.Symbol(0, "Cherry", new[] { 0M, 2M, 5M }),
                new GameInitialization.Symbol(1, "Lemon", new[] { 0M, 3M, 10M }),
                new GameInitialization.Symbol(2, "Bell", new[] { 0M, 5M, 20M }),
                new GameInitialization.Symbol(3, "Scatter", new[] { 1M, 2M, 10M })
            },
            new List<List<int>> { new List<int> { 0, 1, 2, 3 }, new List<int> { 2, 0, 3, 1 }, new List<int> { 1, 3, 0, 2 } },
            new[] { new[] { 1, 1, 1 }, new[] { 0, 0, 0 } },
            GameInitialization.LinesTypes.lines)
        {
            BetSet = new BetSet(new[] { 1M, 2M }, new[] { 5M }, new[] { 10M }, 1M, 1M, 10M),
            Balance = 100M
        };

        /// <summary>
        /// The credit argument is not used, so every call returns the same spin.
        /// </summary>
        public override TotalResultBase GetTotalResult(decimal bet, decimal credit)
        {
            var part = new PartResult { SpinMatrix = new[] { new[] { 3, 0, 1 }, new[] { 2, 0, 3 }, new[] { 1, 0, 3 } }, ReelSound = new[] { "stop", "stop", "scatter" }, WinActive = true };
            part.ReelActions.Add(new ReelAction { Type = ActionType.WinLine, Symbol = 0, Factor = 2M, Length = 3, LineIndex = 0 });
            part.ReelActions.Add(new ReelAction { Type = ActionType.ScatterWin, Symbol = 3, Factor = 10M });
            part.ReelActions.Add(new ReelAction { Type = ActionType.FreeSpinWin, Symbol = 3, Factor = 0M, SpecialValue = 10M });
            // This runs after all three actions are added, so the part's totals include them.
            part.GetTotalFactorFromLines();

            var result = new Result();
            result.SpinMatrices.Add(part.SpinMatrix);
            result.PartResults.Add(part);
            result.GetTotalFactorFromPartResults();
            result.GetTotalFreeSpinFromPartResults();

            // TotalFactor is copied from result.Factor, which is filled only by the GetTotal calls
            // above, so this line must follow them.
            var total = new TotalResult { JackpotResults = new List<JackpotResult>(), TotalFactor = result.Factor };
            total.Results.Add(result);
            // FillBets runs last, handing the bet to the already built tree.
            return FillBets(bet, total);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Invariant culture makes "2.5" parse the same on any locale. A non-numeric argument
            // throws FormatException.
            var bet = args.Length > 0 ? decimal.Parse(args[0], CultureInfo.InvariantCulture) : 1M;
            var game = new ExampleGame();
            ((TotalResult)game.GetTotalResult(bet, 100M)).PrintTotalResult();
            Console.WriteLine(JsonConvert.SerializeObject(game.Init, Formatting.Indented));
        }
    }
}
