/* Stand-in for the accounting suite's native tsInq.dll: FixUpCustomReportPath re-points one design of an
 * application's user report menu (ABBRuser.mnu) to a new report file. The user menu is the one in the
 * report folder that holds the Custom folder of the new report file. Menu layout: a 140-byte header
 * (number of designs: little-endian 16-bit at 108), then one 356-byte record per design (title: 31 bytes
 * at 0, path: 256 bytes at 100), NUL-terminated. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>

#define HEADER_SIZE 140
#define RECORD_SIZE 356
#define TITLE_SIZE 31
#define PATH_OFFSET 100
#define PATH_SIZE 256

static char *last_separator(char *path)
{
    char *slash = strrchr(path, '/'), *backslash = strrchr(path, '\\');
    return slash > backslash ? slash : backslash;
}

static void trim(char *text)
{
    size_t length = strlen(text), start = 0;
    while (length > 0 && isspace((unsigned char)text[length - 1]))
        text[--length] = '\0';
    while (isspace((unsigned char)text[start]))
        start++;
    memmove(text, text + start, length - start + 1);
}

void FixUpCustomReportPath(const char *appAbbr, const char *designTitle, const char *customReportFilePath)
{
    char menu[4096], title[TITLE_SIZE + 1], path[PATH_SIZE];
    unsigned char header[HEADER_SIZE], record[RECORD_SIZE];
    char *separator, separatorChar = '/';
    FILE *file;
    int count, i;

    snprintf(menu, sizeof menu, "%s", customReportFilePath);
    for (i = 0; i < 2; i++) {            /* the file's folder (Custom), then the report folder */
        if ((separator = last_separator(menu)) == NULL)
            return;
        separatorChar = *separator;
        *separator = '\0';
    }
    snprintf(menu + strlen(menu), sizeof menu - strlen(menu), "%c%suser.mnu", separatorChar, appAbbr);

    if ((file = fopen(menu, "r+b")) == NULL)
        return;
    if (fread(header, 1, HEADER_SIZE, file) == HEADER_SIZE) {
        count = header[108] | (header[109] << 8);
        for (i = 0; i < count; i++) {
            long offset = HEADER_SIZE + (long)RECORD_SIZE * i;
            if (fseek(file, offset, SEEK_SET) != 0 || fread(record, 1, RECORD_SIZE, file) != RECORD_SIZE)
                break;
            memcpy(title, record, TITLE_SIZE);
            title[TITLE_SIZE] = '\0';
            trim(title);
            if (strcmp(title, designTitle) != 0)
                continue;
            memset(path, 0, PATH_SIZE);
            strncpy(path, customReportFilePath, PATH_SIZE - 1);
            fseek(file, offset + PATH_OFFSET, SEEK_SET);
            fwrite(path, 1, PATH_SIZE, file);
            break;
        }
    }
    fclose(file);
}
