/*
 * Runs MinidriverUtils against the minidriver library the build places beside the tests. The tests
 * cover turning on the PIN cache with and without a caller-held card context, the reader name that
 * takes a separate path, the error path, and the install check on a DLL in the system folder.
 */
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace DORTELOR.NET.SmartCards.Tests;

/// <summary>
/// Runs against the minidriver stand-in from stubs/, which the build puts beside the tests.
/// </summary>
public class MinidriverUtilsTests
{
    [Fact]
    public void ExtendedPinCacheIsTurnedOnForAReader()
        => Assert.True(MinidriverUtils.SetExtendedPinCache("Generic Reader 0"));

    [Fact]
    public void CallerKeepsTheContextThatWasOpened()
    {
        // Zero means no context yet; the call opens one and writes its pointer back.
        nint cardData = 0;
        Assert.True(MinidriverUtils.SetExtendedPinCache("Generic Reader 0", ref cardData));
        Assert.NotEqual(0, cardData);

        // An empty reader name fails whenever a context is opened for it, so this call reuses the given one.
        var opened = cardData;
        Assert.True(MinidriverUtils.SetExtendedPinCache("", ref cardData));
        Assert.Equal(opened, cardData);
        // The caller owns the context that was written back and frees it.
        Marshal.FreeHGlobal(cardData);
    }

    [Fact]
    public void IngenicoReaderUsesItsIntegratedPinCache()
    {
        nint cardData = 0;
        // This reader name is handled without opening a context, so cardData stays zero. Its
        // dedicated method returns false for another reader.
        Assert.True(MinidriverUtils.SetExtendedPinCache("INGENICO iPP350 0", ref cardData));
        Assert.Equal(0, cardData);
        Assert.False(MinidriverUtils.SetExtendedPinCacheForIngenico("Generic Reader 0"));
    }

    /// <summary>
    /// Without the ref overload, a failure surfaces as a plain Exception whose message carries the
    /// driver's error code.
    /// </summary>
    [Fact]
    public void UnknownReaderThrowsWithTheDriverError()
        => Assert.Contains("2148532233", Assert.Throws<Exception>(() => MinidriverUtils.SetExtendedPinCache("")).Message);

    [Fact]
    public void MinidriverIsInstalledOnlyFromProductVersion0_0_18()
    {
        var path = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DORTELORSecureStoreMinidriver.dll";
        try
        {
            Assert.False(MinidriverUtils.IsMinidriverInstalled());

            // A file with no readable version does not count as installed. A saved assembly whose
            // informational version is 0.0.18 does.
            File.WriteAllText(path, "no version");
            Assert.False(MinidriverUtils.IsMinidriverInstalled());

            var assembly = new PersistedAssemblyBuilder(new AssemblyName("Minidriver"), typeof(object).Assembly);
            assembly.SetCustomAttribute(new CustomAttributeBuilder(
                typeof(AssemblyInformationalVersionAttribute).GetConstructor(new[] { typeof(string) })!, new object[] { "0.0.18" }));
            assembly.DefineDynamicModule("Minidriver");
            assembly.Save(path);
            Assert.True(MinidriverUtils.IsMinidriverInstalled());
        }
        finally
        {
            // Deleting in finally removes the file from the system folder even when an assertion
            // fails.
            File.Delete(path);
        }
    }
}
