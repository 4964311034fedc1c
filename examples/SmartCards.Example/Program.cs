// Turns on the PIN cache of the card in each reader named on the command line.
using DORTELOR.NET.SmartCards;

Console.WriteLine($"Minidriver installed: {MinidriverUtils.IsMinidriverInstalled()}");
foreach (var reader in args)
{
    try
    {
        Console.WriteLine($"{reader}: {MinidriverUtils.SetExtendedPinCache(reader)}");
    }
    catch (Exception e)
    {
        Console.WriteLine($"{reader}: {e.Message}");
    }
}
