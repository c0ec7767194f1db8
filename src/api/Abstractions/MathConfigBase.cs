/*
 * Config base holding a cap on total win, which nothing here enforces.
 */
namespace BRIVATIA.Games.Abstractions { 
    public class MathConfigBase
    {
        public decimal MaxTotalWin { get; set; }
    }
    
}
