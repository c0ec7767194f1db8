/*
 * Carries a game's setup: the symbols with their pay factors, the paylines and how they are read,
 * the reel strips, a bet set and a balance. The constructor stores the lists it is given by
 * reference, and afterwards only BetSet and Balance can be changed. The nested classes hold
 * feature settings as lists of symbol indexes, some with value arrays. Nothing checks that those
 * lists match in length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVATIA.Games.Abstractions
{
    public class GameInitialization
    {
        public List<Symbol> SymbolList { get; }

        public int[][] Lines { get; }

        /// <summary>
        /// Json.NET writes this enum by member name, so renaming a member changes the serialized
        /// output.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public LinesTypes LinesType { get; }

        public List<List<int>> Reels { get; }

        public BetSet BetSet { get; set; }

        public decimal Balance { get; set; }

        /// <summary>
        /// Member names, spelling included, are the serialized values.
        /// </summary>
        public enum LinesTypes
        {
            lines,
            crisscross,
            cards,
            losos,
            linesLeftRigth,
            crisscrossLeftRight
        }

        public GameInitialization(List<Symbol> symbols, List<List<int>> reels, int[][] lines, LinesTypes linesType)
        {
            SymbolList = symbols;
            Reels = reels;
            Lines = lines;
            LinesType = linesType;
        }

        public class Symbol
        {
            public int Index { get; }
            public string Name { get; set; }
            public decimal[] Factors { get; }

            public Symbol(int index, string name, decimal[] factors)
            {
                Index = index;
                Name = name;
                Factors = factors;
            }

            /// <summary>
            /// Index 3, name "A" and factors {0, 5, 10} print as "[03] A: (0, 5, 10)".
            /// </summary>
            public override string ToString()
            {
                return string.Format("[{0:00}] {1}: ({2})", Index, Name, string.Join(", ", Factors));
            }
        }

        public class FreeSpin
        {
            public List<int> Symbols { get; }
            public List<decimal[]> Values { get; }

            public FreeSpin(List<int> symbols, List<decimal[]> values)
            {
                Symbols = symbols;
                Values = values;
            }
        }

        /// <summary>
        /// Keeps a minimum and a maximum value array next to the symbol list.
        /// </summary>
        public class Mystery
        {
            public List<int> Symbols { get; }
            public List<decimal[]> MinValues { get; }
            public List<decimal[]> MaxValues { get; }

            public Mystery(List<int> symbols, List<decimal[]> minvalues, List<decimal[]> maxvalues)
            {
                Symbols = symbols;
                MinValues = minvalues;
                MaxValues = maxvalues;
            }
        }

        public class WildMultiplier
        {
            public List<int> Symbols { get; }
            public List<decimal[]> Values { get; }

            public WildMultiplier(List<int> symbols, List<decimal[]> values)
            {
                Symbols = symbols;
                Values = values;
            }
        }

        public class BonusWheelInit
        {
            public List<decimal> Values { get; }

            public BonusWheelInit(List<decimal> values)
            {
                Values = values;
            }
        }

        public class FullScreenMultiplier
        {
            public List<int> Symbols { get; }
            public List<decimal[]> Values { get; }

            public FullScreenMultiplier(List<int> symbols, List<decimal[]> values)
            {
                Symbols = symbols;
                Values = values;
            }
        }

        public class Wilds
        {
            public List<int> Symbols { get; }

            public Wilds(List<int> symbols)
            {
                Symbols = symbols;
            }
        }

        public class ExpandingWilds
        {
            public List<int> Symbols { get; }

            public ExpandingWilds(List<int> symbols)
            {
                Symbols = symbols;
            }
        }

        public class Scatters
        {
            public List<int> Symbols { get; }

            public Scatters(List<int> symbols)
            {
                Symbols = symbols;
            }
        }
    }
}
