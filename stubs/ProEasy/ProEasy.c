/*
 * Stand-in for ProEasy.dll, the device server's native API, for the calls the project database
 * (016_MIBENIXDb: Util/ProServerAPI.cs, UnManaged/LibSoftPLCAPIWrapper.cs) makes: a new project ID,
 * the SoftPLC cache of connect-driver extension files (kept in this process's memory), and CRC32.
 * Built by 016_MIBENIXDb/MIBENIXDb.csproj with gcc into libProEasy.so, which Mono loads for a
 * DllImport of "ProEasy.dll". Strings come as UTF-16 (CharSet.Unicode).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* The 32-byte header in front of each image (MIBENIXDb.UnManaged.ExtFileImage):
 * ul_FileSize is the size of header and data together. */
typedef struct {
	uint32_t ul_FileSize;
	uint8_t reserved[28];
} CfgHeader;

typedef struct ExtFile {
	uint8_t caller;
	int32_t id;
	CfgHeader *image;
	struct ExtFile *next;
} ExtFile;

static ExtFile *ext_files = NULL;
static int32_t last_ext_file_id = 0;
static uint32_t last_project_id = 0;

/* A project ID not handed out before: the current time in seconds, or one past the last ID. */
uint32_t NewProjectID(void)
{
	uint32_t id = (uint32_t)time(NULL);
	if (id <= last_project_id)
		id = last_project_id + 1;
	last_project_id = id;
	return id;
}

/* Registers a copy of the data as a new image; returns its ID (not 0), or 0 on failure. */
int32_t RegistConnectDriverExtFile(uint8_t caller, const uint8_t *data, uint32_t len)
{
	ExtFile *f = malloc(sizeof(ExtFile));
	CfgHeader *image = calloc(1, sizeof(CfgHeader) + len);
	if (f == NULL || image == NULL) {
		free(f);
		free(image);
		return 0;
	}
	image->ul_FileSize = (uint32_t)sizeof(CfgHeader) + len;
	memcpy(image + 1, data, len);
	f->caller = caller;
	f->id = ++last_ext_file_id;
	f->image = image;
	f->next = ext_files;
	ext_files = f;
	return f->id;
}

/* Registers the UTF-16 code units of the string (without its terminator) as the image data. */
int32_t RegistConnectDriverExtFileW(uint8_t caller, const uint16_t *text)
{
	uint32_t n = 0;
	while (text[n] != 0)
		n++;
	return RegistConnectDriverExtFile(caller, (const uint8_t *)text, n * 2);
}

static ExtFile **find(uint8_t caller, int32_t id)
{
	ExtFile **p;
	for (p = &ext_files; *p != NULL; p = &(*p)->next)
		if ((*p)->caller == caller && (*p)->id == id)
			return p;
	return NULL;
}

/* 0 when the image was removed, 1 when no such image is registered. */
int32_t RemoveConnectDriverExtFile(uint8_t caller, int32_t id)
{
	ExtFile **p = find(caller, id);
	ExtFile *f;
	if (p == NULL)
		return 1;
	f = *p;
	*p = f->next;
	free(f->image);
	free(f);
	return 0;
}

/* Removes every image the caller registered; returns 0. */
int32_t RemoveAllConnectDriverExtFile(uint8_t caller)
{
	ExtFile **p = &ext_files;
	while (*p != NULL) {
		if ((*p)->caller == caller) {
			ExtFile *f = *p;
			*p = f->next;
			free(f->image);
			free(f);
		} else {
			p = &(*p)->next;
		}
	}
	return 0;
}

/* Non-zero when the image is registered. */
int32_t IsExistConnectDriverExtFile(uint8_t caller, int32_t id)
{
	return find(caller, id) != NULL;
}

/* Hands out the registered image (header and data; it stays owned by the cache until removed):
 * 0 on success, 1 when no such image is registered. */
int32_t GetConnectDriverExtFileImage(uint8_t caller, int32_t id, CfgHeader **image)
{
	ExtFile **p = find(caller, id);
	if (p == NULL) {
		*image = NULL;
		return 1;
	}
	*image = (*p)->image;
	return 0;
}

/* CRC-32 (polynomial 0xEDB88320, reflected, initial and final value 0xFFFFFFFF). */
uint32_t CalculateCRC32(const uint8_t *data, uint32_t len)
{
	uint32_t crc = 0xFFFFFFFFu;
	uint32_t i;
	int bit;
	for (i = 0; i < len; i++) {
		crc ^= data[i];
		for (bit = 0; bit < 8; bit++)
			crc = (crc >> 1) ^ (0xEDB88320u & (0u - (crc & 1u)));
	}
	return ~crc;
}
