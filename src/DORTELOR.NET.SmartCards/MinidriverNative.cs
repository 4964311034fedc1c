/*
 * Loads a card context from the native minidriver library and calls that context's set-property
 * entry point through a function pointer read from it. GetCardContext picks the 64-bit or 32-bit
 * library by process bitness and passes it an unmanaged buffer sized for CARD_DATA. On success it
 * returns that buffer, which the caller then owns and must free with Marshal.FreeHGlobal.
 * SetProperty needs such a buffer: it reads the struct to find pfnCardSetProperty, then passes the
 * same buffer back as the card argument.
 */
using System.Runtime.InteropServices;
#nullable enable

namespace DORTELOR.NET.SmartCards;

internal class MinidriverNative
{
    /// <summary>
    /// Property names sent through the native set-property call; MinidriverUtils passes each with a
    /// one-byte true value.
    /// </summary>
    public const string CP_EXTENDED_PIN_CACHE_MODE = "DORTELOR SecureStore Minidriver Extended PIN cache mode";
    public const string CP_SET_READER_INTEGRATED_PIN_CACHE_ENABLED = "DORTELOR SecureStore Minidriver Set reader integrated PIN cache enabled";

    /// <summary>
    /// Managed mirror of the native card data block, read with sequential layout in declared field
    /// order. Every field, including the unused slots, must stay in place, since moving or dropping
    /// one would shift pfnCardSetProperty and make SetProperty call the wrong address. Pointer
    /// fields are nint, so field sizes and offsets follow process bitness.
    /// </summary>
    private struct CARD_DATA
    {
        public uint dwVersion;
        public nint pbAtr;
        public uint cbAtr;
        public nint pwszCardName;
        public nint pfnCspAlloc;
        public nint pfnCspReAlloc;
        public nint pfnCspFree;
        public nint pfnCspCacheAddFile;
        public nint pfnCspCacheLookupFile;
        public nint pfnCspCacheDeleteFile;
        public nint pvCacheContext;
        public nint pfnCspPadData;
        public nint hSCardCtx;
        public nint hScard;
        public nint pvVendorSpecific;

        /* Delegate entry points exposed to CSP/KSP */
        public nint pfnCardDeleteContext;
        public nint pfnCardQueryCapabilities;
        public nint pfnCardDeleteContainer;
        public nint pfnCardCreateContainer;
        public nint pfnCardGetContainerInfo;
        public nint pfnCardAuthenticatePin;
        public nint pfnCardGetChallenge;
        public nint pfnCardAuthenticateChallenge;
        public nint pfnCardUnblockPin;
        public nint pfnCardChangeAuthenticator;
        public nint pfnCardDeauthenticate;
        public nint pfnCardCreateDirectory;
        public nint pfnCardDeleteDirectory;
        public nint pvUnused3;
        public nint pvUnused4;
        public nint pfnCardCreateFile;
        public nint pfnCardReadFile;
        public nint pfnCardWriteFile;
        public nint pfnCardDeleteFile;
        public nint pfnCardEnumFiles;
        public nint pfnCardGetFileInfo;
        public nint pfnCardQueryFreeSpace;
        public nint pfnCardQueryKeySizes;
        public nint pfnCardSignData;
        public nint pfnCardRSADecrypt;
        public nint pfnCardConstructDHAgreement;
        public nint pfnCardDeriveKey;
        public nint pfnCardDestroyDHAgreement;
        public nint pfnCspGetDHAgreement;
        public nint pfnCardGetChallengeEx;
        public nint pfnCardAuthenticateEx;
        public nint pfnCardChangeAuthenticatorEx;
        public nint pfnCardDeauthenticateEx;
        public nint pfnCardGetContainerProperty;
        public nint pfnCardSetContainerProperty;
        public nint pfnCardGetProperty;
        public nint pfnCardSetProperty;
        public nint pfnCspUnpadData;

        /* v7 */
        public nint pfnMDImportSessionKey;
        public nint pfnMDEncryptData;
        public nint pfnCardImportSessionKey;
        public nint pfnCardGetSharedKeyHandle;
        public nint pfnCardGetAlgorithmProperty;
        public nint pfnCardGetKeyProperty;
        public nint pfnCardSetKeyProperty;
        public nint pfnCardDestroyKey;
        public nint pfnCardProcessEncryptedData;

        /* Version 8+ */
        public nint pfnCardCreateContainerEx;
    }
    /// <summary>
    /// Binds the export in the library under System32; used only when the process is 64-bit. The
    /// reader name is marshalled as an ANSI string.
    /// </summary>
    private static class Minidriver_x64
    {
        [DllImport(@"System32\DORTELORSecureStoreMinidriver.dll", EntryPoint = "DORTELORSecureStoreMinidriver_GetCardContext", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DORTELORSecureStoreMinidriver_GetCardContext([MarshalAs(UnmanagedType.LPStr)] string readerName, nint cardData);
    }
    /// <summary>
    /// Same export bound to the SysWOW64 library, used when the process is 32-bit.
    /// </summary>
    private static class Minidriver_x86
    {
        [DllImport(@"SysWOW64\DORTELORSecureStoreMinidriver.dll", EntryPoint = "DORTELORSecureStoreMinidriver_GetCardContext", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint DORTELORSecureStoreMinidriver_GetCardContext([MarshalAs(UnmanagedType.LPStr)] string readerName, nint cardData);
    }

    /// <summary>
    /// Shape of the native set-property entry point. Unlike the reader name, the property name is
    /// marshalled as a UTF-16 string, and the card argument is the unmanaged CARD_DATA buffer
    /// itself.
    /// </summary>
    private delegate uint pfnCardSetProperty(nint card_data, [MarshalAs(UnmanagedType.LPWStr)] string wszProperty, nint pbData, uint cbDataLen, uint dwFlags);


    
    internal static nint GetCardContext(string readerName)
    {
        // The buffer is not initialized here; it is handed to the native call to fill, and on
        // success it is returned to the caller.
        var cardDataBuffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CARD_DATA)));
        uint result;
        if (Environment.Is64BitProcess)
        {
            result = Minidriver_x64.DORTELORSecureStoreMinidriver_GetCardContext(readerName, cardDataBuffer);
        }
        else
        {
            result = Minidriver_x86.DORTELORSecureStoreMinidriver_GetCardContext(readerName, cardDataBuffer);
        }
        // Any nonzero driver status is treated as failure, and the code is carried in the
        // exception message. The buffer never reaches the caller then, so it is freed here.
        if (result != 0)
        {
            Marshal.FreeHGlobal(cardDataBuffer);
            throw new Exception($"GetCardContext failed with error code {result}");
        }
        return cardDataBuffer;
    }


    internal static uint SetProperty(nint cardData, string property, nint data, uint dataLen, uint flags)
    {
        // The struct is copied only to read the function pointer. The call still gets the original
        // unmanaged pointer rather than this managed copy, and the native status is returned
        // unchanged; callers treat 0 as success.
        var cardDataCopy = Marshal.PtrToStructure<CARD_DATA>(cardData);
        var del = Marshal.GetDelegateForFunctionPointer<pfnCardSetProperty>(cardDataCopy.pfnCardSetProperty);
        return del(cardData, property, data, dataLen, flags);
    }
}
