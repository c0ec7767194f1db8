/*
 * Random source offering doubles, bounded ints and 64-bit longs.
 */
namespace BRIVATIA.Games.Abstractions
{
    public interface IRNG
    {
        double GetDouble();
        double GetOpenDouble();
        int GetInt32(int max);
        long GetInt64();
    }
}
