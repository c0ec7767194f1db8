/*
 * Base view of a round's outcome in which every property is virtual and settable. TotalResult
 * overrides the win, bet and extra amounts with values computed from its results.
 */
namespace BRIVATIA.Games.Abstractions
{
    public class TotalResultBase
    {
        public virtual decimal JackpotWin { get; set; }
        public virtual string JackpotName { get; set; }
        public virtual decimal TotalWin { get; set; }
        public virtual decimal TotalBet { get; set; }
        public virtual decimal ExtraBet { get; set; }
        public virtual decimal ExtraWin { get; set; }
        public virtual decimal TotalFactor { get; set; }
        public virtual int RoundNumber { get; set; }
        public virtual decimal Balance { get; set; }
        public virtual string GameName { get; set; }
        public virtual bool BadWin { get; set; }
        public virtual bool isBonus { get; set; }
        public virtual bool isFeature { get; set; }
    }
}
