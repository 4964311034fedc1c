/*
 * Stand-in for the vendor's smart-card minidriver, DORTELORSecureStoreMinidriver.dll: a device
 * driver that no machine here has. It is not the driver: it talks to no reader and no card. It
 * gives DORTELOR.NET.SmartCards the two entry points that MinidriverNative calls, so that
 * MinidriverUtils can run, and writes each property it accepts to standard error.
 * Built by Minidriver.targets beside it.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SCARD_E_INVALID_PARAMETER   0x80100004u
#define SCARD_E_UNKNOWN_READER      0x80100009u
#define SCARD_E_UNSUPPORTED_FEATURE 0x80100022u

#define CP_EXTENDED_PIN_CACHE_MODE "DORTELOR SecureStore Minidriver Extended PIN cache mode"
#define CP_SET_READER_INTEGRATED_PIN_CACHE_ENABLED \
    "DORTELOR SecureStore Minidriver Set reader integrated PIN cache enabled"

typedef uint32_t (*CardSetPropertyFn)(void *cardData, const uint16_t *wszProperty,
                                      const uint8_t *pbData, uint32_t cbDataLen, uint32_t dwFlags);

/* The field order of MinidriverNative.CARD_DATA; its nint fields are pointers here. */
typedef struct CARD_DATA
{
    uint32_t dwVersion;
    void *pbAtr;
    uint32_t cbAtr;
    void *pwszCardName;
    void *pfnCsp[6];            /* pfnCspAlloc .. pfnCspCacheDeleteFile */
    void *pvCacheContext;
    void *pfnCspPadData;
    void *hSCardCtx;
    void *hScard;
    void *pvVendorSpecific;     /* the reader name of this context */
    void *pfnCard[36];          /* pfnCardDeleteContext .. pfnCardGetProperty */
    CardSetPropertyFn pfnCardSetProperty;
    void *pfnLater[11];         /* pfnCspUnpadData .. pfnCardCreateContainerEx */
} CARD_DATA;

/* Whether the UTF-16 string equals the ASCII one. */
static int property_is(const uint16_t *property, const char *name)
{
    for (; *name; property++, name++)
        if (*property != (uint16_t)(unsigned char)*name)
            return 0;
    return *property == 0;
}

static uint32_t CardSetProperty(void *cardData, const uint16_t *wszProperty,
                                const uint8_t *pbData, uint32_t cbDataLen, uint32_t dwFlags)
{
    const char *reader = ((CARD_DATA *)cardData)->pvVendorSpecific;
    const char *name;
    (void)dwFlags;

    if (wszProperty == NULL || pbData == NULL || cbDataLen != 1)
        return SCARD_E_INVALID_PARAMETER;
    if (property_is(wszProperty, CP_EXTENDED_PIN_CACHE_MODE))
        name = CP_EXTENDED_PIN_CACHE_MODE;
    else if (property_is(wszProperty, CP_SET_READER_INTEGRATED_PIN_CACHE_ENABLED))
    {
        if (strstr(reader, "INGENICO") == NULL)
            return SCARD_E_UNSUPPORTED_FEATURE;
        name = CP_SET_READER_INTEGRATED_PIN_CACHE_ENABLED;
    }
    else
        return SCARD_E_INVALID_PARAMETER;

    fprintf(stderr, "minidriver stand-in: reader '%s': %s = %u\n", reader, name, pbData[0]);
    return 0;
}

uint32_t DORTELORSecureStoreMinidriver_GetCardContext(const char *readerName, void *cardData)
{
    CARD_DATA *card = cardData;

    if (readerName == NULL || readerName[0] == '\0')
        return SCARD_E_UNKNOWN_READER;
    memset(card, 0, sizeof *card);
    card->dwVersion = 7;
    card->pvVendorSpecific = strdup(readerName);
    card->pfnCardSetProperty = CardSetProperty;
    return 0;
}
