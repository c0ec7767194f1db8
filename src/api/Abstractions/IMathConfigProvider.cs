/*
 * Resolves a string configuration value by string key through an indexer.
 */
namespace BRIVATIA.Games.Abstractions
{
    public interface IMathConfigProvider
    {
        string this[string index] { get; }
    }
}
