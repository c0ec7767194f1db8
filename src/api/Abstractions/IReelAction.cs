/*
 * One action found on the reels: its type, which Json.NET writes by name, plus bet, win, factor,
 * symbol, multiplier, occupied slots and line details. Through this interface only Type and Bet
 * can be set. PartResult reads Factor times Multiplier for the action types it counts.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BRIVATIA.Games.Abstractions
{
    public interface IReelAction
    {
        [JsonConverter(typeof(StringEnumConverter))]
        ActionType Type { get; set; }
        void PrintReelAction();
        decimal? Bet { get; set; }
        decimal? Win { get; }
        decimal? Factor { get; }
        int? Symbol { get; }
        int? Multiplier { get; }
        List<int[]> Slots { get; }
        string WinLineType { get; }
        int? Length { get; }
        int? LineIndex { get; }
        int? NumWilds { get; }
        decimal? SpecialValue { get; }
    }
}
