/*
 * Turns on PIN caching for a card in a named reader through the minidriver property call, and
 * checks that the minidriver library is present with a sufficient version. Each setter gets or
 * reuses an unmanaged card context, writes a one-byte true value under one of two property names,
 * frees that byte and reports success when the status is zero. The ref overloads leave a newly
 * made context in the caller's variable for reuse, while the plain overloads free it themselves.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace DORTELOR.NET.SmartCards;

public static class MinidriverUtils
{
    /// <summary>
    /// For one-off calls: the context made inside is freed right away. A failure to get the context
    /// surfaces as an exception, not as false.
    /// </summary>
    public static bool SetExtendedPinCache(string readerName)
    {
        var card_data = IntPtr.Zero;
        var result = SetExtendedPinCache(readerName, ref card_data);
        Marshal.FreeHGlobal(card_data);
        return result;
    }

    public static bool SetExtendedPinCache(string readerName, ref nint card_data)
    {
        // Readers whose name contains this text get the reader-integrated cache property instead.
        // This path makes and frees its own context and leaves card_data untouched.
        if (readerName.Contains("INGENICO "))
        {
            return SetExtendedPinCacheForIngenico(readerName);
        }

        // Zero means there is no context yet. One is created and written back through ref, so the
        // caller owns it and must free it.
        if (card_data == IntPtr.Zero)
        {
            card_data = MinidriverNative.GetCardContext(readerName);
        }

        nint bufTrueByte = BoolTrueToHGlobal();

        // The length is 1 to match the single byte written by BoolTrueToHGlobal, and the flags are
        // 0.
        uint result = MinidriverNative.SetProperty(card_data, MinidriverNative.CP_EXTENDED_PIN_CACHE_MODE, bufTrueByte, 1, 0);

        Marshal.FreeHGlobal(bufTrueByte);

        return result == 0;
    }

    public static bool SetExtendedPinCacheForIngenico(string readerName)
    {
        var card_data = nint.Zero;
        bool result = SetExtendedPinCacheForIngenico(readerName, ref card_data);
        Marshal.FreeHGlobal(card_data);
        return result;
    }

    public static bool SetExtendedPinCacheForIngenico(string readerName, ref nint card_data)
    {
        if (card_data == IntPtr.Zero)
        {
            card_data = MinidriverNative.GetCardContext(readerName);
        }

        nint bufTrueByte = BoolTrueToHGlobal();

        uint result = MinidriverNative.SetProperty(card_data, MinidriverNative.CP_SET_READER_INTEGRATED_PIN_CACHE_ENABLED, bufTrueByte, 1, 0);

        Marshal.FreeHGlobal(bufTrueByte);

        return result == 0;
    }

    private static nint BoolTrueToHGlobal()
    {
        nint bufTrueByte = Marshal.AllocHGlobal(1);
        // Convert.ToByte(true) gives 1, so the buffer holds the byte 1.
        Marshal.Copy(new byte[] { Convert.ToByte(true) }, 0, bufTrueByte, 1);
        return bufTrueByte;
    }

    public static bool IsMinidriverInstalled()
    {
        string minidriverPath;
        bool CheckFileVersion()
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(minidriverPath);

            // Returns false only when all three parts are below their limits, which for
            // non-negative parts means 0.0.x with x under 18. For example, 0.0.17 fails, while
            // 0.1.0 passes because its minor-part test is false.
            if (info.ProductMajorPart < 1 && info.ProductMinorPart < 1 && info.ProductBuildPart < 18)
            {
                return false;
            }
            return true;
        }

        // Picks the system folder that matches process bitness, the same split as the native
        // imports.
        if (!Environment.Is64BitProcess)
        {
            minidriverPath = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) + @"\DORTELORSecureStoreMinidriver.dll";
        }
        else
        {
            minidriverPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\DORTELORSecureStoreMinidriver.dll";
        }
        if (!File.Exists(minidriverPath))
        {
            return false;
        }
        if (!CheckFileVersion())
        {
            return false;
        }
        return true;
    }
}
