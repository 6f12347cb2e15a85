/*
 * Stand-in for the ISO15693 card reader driver mi.dll, which cannot be had here: a reader in
 * memory. It exports what MiReader declares. Every call returns 0 on success; on failure it
 * returns nonzero and puts the status in the first byte of the buffer that the demo decodes
 * (0x81 parameter error, 0x83 no card). The cards in its field are listed in the environment
 * variable MI_CARDS (8-byte UIDs as 16 hex digits, comma-separated), one card of its own when it
 * is unset; their blocks are kept in memory while the program runs.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define PARAMETER_ERROR 0x81
#define NO_CARD 0x83
#define BLOCKS 28
#define BLOCK_SIZE 4
#define MAX_CARDS 31 /* as many 8-byte UIDs as fit from offset 2 of the demo's 256-byte buffer */

typedef struct {
    unsigned char uid[8];
    unsigned char blocks[BLOCKS][BLOCK_SIZE];
} Card;

static unsigned char serialNumber[8] = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
static const unsigned char version[11] = "MI-STUB 1.0";
static int rfOn = 1;
static Card cards[MAX_CARDS];
static int cardCount = -1;

static void loadCards(void)
{
    if (cardCount >= 0) return;
    const char *list = getenv("MI_CARDS");
    if (!list) list = "E004010012345678";
    cardCount = 0;
    for (const char *p = list; *p && cardCount < MAX_CARDS;) {
        Card *card = &cards[cardCount];
        int n = 0;
        while (n < 8 && sscanf(p, "%2hhx", &card->uid[n]) == 1) {
            n++;
            p += 2;
        }
        if (n == 8) cardCount++;
        p += strcspn(p, ",");
        if (*p) p++;
    }
}

static int fail(unsigned char *status, unsigned char code)
{
    status[0] = code;
    return 1;
}

/* The first card in the field, or NULL with the status set. */
static Card *firstCard(unsigned char *status)
{
    loadCards();
    if (!rfOn || cardCount == 0) {
        fail(status, NO_CARD);
        return NULL;
    }
    return &cards[0];
}

int SetSerNum(const unsigned char *newValue, unsigned char *buffer)
{
    memcpy(serialNumber, newValue, sizeof serialNumber);
    return 0;
}

int GetSerNum(unsigned char *buffer)
{
    memcpy(buffer + 1, serialNumber, sizeof serialNumber);
    return 0;
}

int GetVersionNum(unsigned char *strVersionNum)
{
    memcpy(strVersionNum, version, sizeof version);
    return 0;
}

int GetReaderVerEx(unsigned char *buffer)
{
    return GetVersionNum(buffer);
}

int ControlLED(unsigned char *buffer)
{
    return 0;
}

int ControlBuzzer(unsigned char *buffer)
{
    return 0;
}

int OpenRF(unsigned char *buffer)
{
    rfOn = 1;
    return 0;
}

int CloseRF(unsigned char *buffer)
{
    rfOn = 0;
    return 0;
}

/* The count in Cardnumber[0], UID i at pBuffer offset 2 + 8 * i. */
int ISO15693_Inventory(unsigned char *Cardnumber, unsigned char *pBuffer)
{
    if (!firstCard(Cardnumber)) return 1;
    Cardnumber[0] = cardCount;
    for (int i = 0; i < cardCount; i++) memcpy(pBuffer + 2 + 8 * i, cards[i].uid, 8);
    return 0;
}

int ISO15693_InventoryEx(unsigned char *Cardnumber, unsigned char *pBuffer)
{
    return ISO15693_Inventory(Cardnumber, pBuffer);
}

/* Block i at offset i * (4 + p) + p + 1, with p = 1 when the option flag (0x40) asks for the
   block security byte before each block's data. */
int ISO15693_Read(unsigned char flag, unsigned char blk_add, unsigned char num_blk, const unsigned char *uid, unsigned char *buffer)
{
    Card *card = firstCard(buffer);
    if (!card) return 1;
    if (blk_add + num_blk > BLOCKS) return fail(buffer, PARAMETER_ERROR);
    int p = (flag & 0x40) ? 1 : 0;
    for (int i = 0; i < num_blk; i++) {
        unsigned char *record = buffer + i * (BLOCK_SIZE + p) + p + 1;
        if (p) *record++ = 0; /* not locked */
        memcpy(record, card->blocks[blk_add + i], BLOCK_SIZE);
    }
    return 0;
}

int ISO15693_Write(unsigned char flag, unsigned char blk_add, unsigned char num_blk, const unsigned char *uid, unsigned char *data)
{
    Card *card = firstCard(data);
    if (!card) return 1;
    if (blk_add + num_blk > BLOCKS) return fail(data, PARAMETER_ERROR);
    memcpy(card->blocks[blk_add], data, num_blk * BLOCK_SIZE);
    return 0;
}
