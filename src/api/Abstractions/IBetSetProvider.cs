/*
 * Resolves a BetSet by string key through an indexer.
 */
namespace BRIVATIA.Games.Abstractions
{
    public interface IBetSetProvider
    {
        BetSet this[string index] { get; }
    }
}
