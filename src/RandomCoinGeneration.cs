/// <summary>
/// The pickup generator of every level but 6: the same generator as Level6RandomCoinGeneration,
/// whose static coinCollected it shares.
/// </summary>
public class RandomCoinGeneration : Level6RandomCoinGeneration 
{
}
