/*
 * Adds saved state strings, plus a BaseBet that Json.NET skips on serialization.
 */
using Newtonsoft.Json;

namespace BRIVATIA.Games.Abstractions
{
    public class TotalResultWithMemory : TotalResult
    {
        public string Memory { get; set; }
        public string InitMemory { get; set; }

        [JsonIgnore]
        public decimal? BaseBet { get; set; }
    }
}
