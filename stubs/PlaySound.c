/* Stand-in for PlaySound of the pocket device's CoreDll.dll, which WavFileGen calls: it reads the
   WAV file (a '\' in the path is taken as '/') and reports each call, with the file, whether it
   is a valid WAV and the flags, as a line on stderr, or appended to the file in PLAYSOUND_LOG.
   SND_PURGE with no file stops what plays. Nothing is sent to a sound card. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SND_PURGE 0x0040

static unsigned int le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (unsigned int)p[3] << 24; }

/* A RIFF/WAVE file with a "fmt " chunk, a "data" chunk, and sizes that fit the file's length. */
static int valid_wav(const char *path)
{
	unsigned char h[44];
	long length;
	FILE *f = fopen(path, "rb");
	if (!f) return -1;
	size_t n = fread(h, 1, sizeof h, f);
	fseek(f, 0, SEEK_END);
	length = ftell(f);
	fclose(f);
	return n == sizeof h && !memcmp(h, "RIFF", 4) && !memcmp(h + 8, "WAVEfmt ", 8) && !memcmp(h + 36, "data", 4)
		&& le32(h + 4) + 8 == (unsigned long)length && le32(h + 40) + 44 == (unsigned long)length;
}

int PlaySound(const char *name, int module, int flags)
{
	const char *log = getenv("PLAYSOUND_LOG");
	FILE *out = log && *log ? fopen(log, "a") : NULL;
	int result = 1;
	if (!name) {
		fprintf(out ? out : stderr, "PlaySound: %s flags=0x%x\n", flags & SND_PURGE ? "stop" : "no file", flags);
	} else {
		char *path = strdup(name);
		for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
		int valid = valid_wav(path);
		result = valid == 1;
		fprintf(out ? out : stderr, "PlaySound: %s %s flags=0x%x\n", path,
			valid < 0 ? "missing" : valid ? "valid WAV" : "not a valid WAV", flags);
		free(path);
	}
	if (out) fclose(out);
	return result;
}
