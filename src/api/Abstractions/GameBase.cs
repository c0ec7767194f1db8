/*
 * Base for a game that exposes its model, symbols and setup. Subclasses must override the two
 * result methods, which otherwise throw.
 */
using System;

namespace BRIVATIA.Games.Abstractions
{
    public abstract class GameBase
    {
        public abstract GameModel Model { get; }
        public abstract string Name { get; }
        public abstract string[] Symbols { get; }
        public abstract GameInitialization Init { get; }

        public virtual TotalResultBase GetTotalResult(decimal bet, decimal credit)
        {
            throw new NotImplementedException();
        }

        public virtual TotalResultBase GetTotalNoWinResult(decimal bet, decimal credit)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Needs at least one result, because Results[0] is read. Only the first result gets
        /// TotalBet, the bet plus its ExtraBet (bet 1 with ExtraBet 0.5 gives 1.5), while every
        /// result, part result and reel action gets Bet.
        /// </summary>
        protected TotalResult FillBets(decimal bet, TotalResult res)
        {
            res.Results[0].TotalBet = bet + res.Results[0].ExtraBet;

            foreach (var result in res.Results)
            {
                result.Bet = bet;
                result.PartResults.ForEach(y =>
                {
                    y.ReelActions.ForEach(x => x.Bet = bet);
                });
                result.PartResults.ForEach(y =>
                {
                    y.Bet = bet;
                });
            }

            return res;
        }
    }
}
