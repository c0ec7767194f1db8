namespace BRIVATIA.Games.Abstractions { 
    public class MathMathConfigBase
    {
        public decimal MaxTotalWin { get; set; }
    }
    
}
