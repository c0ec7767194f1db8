/*
 * Total of one round across its results. Win, bet and extras are summed from Results on each read,
 * with JackpotWin added to the win, while TotalFactor, BadWin and the flags are set directly. Only
 * the getters are overridden, so a value assigned to TotalWin or TotalBet through the base setter
 * is stored but never read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace BRIVATIA.Games.Abstractions
{
    public class TotalResult : TotalResultBase
    {
        public override decimal JackpotWin { get; set; }
        public List<JackpotResult> JackpotResults { get; set; }

        /// <summary>
        /// Results with wins of 26 and 4 plus a JackpotWin of 10 give 40.
        /// </summary>
        public override decimal TotalWin => Results.Sum(r => r.Win) + JackpotWin;

        /// <summary>
        /// After FillBets only the first result carries a TotalBet, so this sum equals that stake
        /// plus any TotalBet values set on later results.
        /// </summary>
        public override decimal TotalBet => Results.Sum(r => r.TotalBet);

        public override decimal ExtraBet => Results.Sum(r => r.ExtraBet);

        public override decimal ExtraWin => Results.Sum(r => r.ExtraWin);

        /// <summary>
        /// Not derived from Results; it holds whatever was assigned.
        /// </summary>
        public override decimal TotalFactor { get; set; }

        public override bool BadWin { get; set; }

        public override bool isBonus { get; set; }

        public override bool isFeature { get; set; }

        public List<Result> Results { get; } = new List<Result>();

        // Print-out methods

        public void PrintTotalResult()
        {
            Console.Write(Environment.NewLine);
            Console.WriteLine("------------Total Result------------");
            Console.WriteLine("TotalBet: {0}, TotalWin: {1}, TotalFactor: {2}", TotalBet, TotalWin, TotalFactor);
            Console.WriteLine("Results: ");
            Console.WriteLine("Number of results: " + Results.Count);
            Console.WriteLine("Number of winning Results: " + Results.Count(res => res.Factor > 0));
            foreach (var res in Results)
            {
                res.PrintResult();
            }

            Console.WriteLine("------------------------------");
            Console.WriteLine("TotalBet: {0}, TotalWin: {1}, TotalFactor: {2}", TotalBet, TotalWin, TotalFactor);
            Console.WriteLine("----------Jackpot-------------");
            // JackpotResults has no initializer, so it must be set before printing.
            foreach (var res in JackpotResults)
            {
                res.PrintResult();
            }
            Console.WriteLine("------------------------------");
        }
    }
}
