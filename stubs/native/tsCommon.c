/* Stand-in for the accounting suite's native tsCommon.dll: the printers named in macros. A macro (.mac) is
 * a plain text file, one statement a line: "Printer=NAME" sends the output to the printer NAME,
 * "DataFolder=PATH" opens the data folder PATH, any other line is kept as it is.
 * GetNextPrinterNameFromMacro reads the macro one printer line a call and returns false at its end;
 * CloseMacroFile ends the reading. AddOldNewPrinterPair keeps pairs of old and new printer names (a later
 * pair for the same old name replaces the earlier); UpdateMacro rewrites a macro with each old printer name
 * replaced by its new one and its data folder set to the new data folder. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINE_SIZE 4096

static const char PRINTER[] = "Printer=";
static const char DATA_FOLDER[] = "DataFolder=";

static FILE *macro;
static char macro_path[LINE_SIZE];
static char printer[LINE_SIZE];

static struct pair { char *old_name, *new_name; } *pairs;
static int pair_count;

void CloseMacroFile(void)
{
    if (macro != NULL)
        fclose(macro);
    macro = NULL;
    macro_path[0] = '\0';
}

unsigned char GetNextPrinterNameFromMacro(const char *macroPath, char **printerName)
{
    char line[LINE_SIZE];

    *printerName = NULL;
    if (macro == NULL || strcmp(macroPath, macro_path) != 0) {
        CloseMacroFile();
        if ((macro = fopen(macroPath, "r")) == NULL)
            return 0;
        snprintf(macro_path, sizeof macro_path, "%s", macroPath);
    }
    while (fgets(line, sizeof line, macro) != NULL) {
        line[strcspn(line, "\r\n")] = '\0';
        if (strncmp(line, PRINTER, strlen(PRINTER)) == 0) {
            snprintf(printer, sizeof printer, "%s", line + strlen(PRINTER));
            *printerName = printer;
            return 1;
        }
    }
    return 0;
}

void AddOldNewPrinterPair(const char *oldPrinterName, const char *newPrinterName)
{
    int i;

    for (i = 0; i < pair_count && strcmp(pairs[i].old_name, oldPrinterName) != 0; i++)
        ;
    if (i == pair_count) {
        struct pair *grown = realloc(pairs, (pair_count + 1) * sizeof *pairs);
        if (grown == NULL)
            return;
        pairs = grown;
        pairs[pair_count++].old_name = strdup(oldPrinterName);
    } else {
        free(pairs[i].new_name);
    }
    pairs[i].new_name = strdup(newPrinterName);
}

static const char *new_printer_name(const char *name, size_t length)
{
    int i;

    for (i = 0; i < pair_count; i++)
        if (strlen(pairs[i].old_name) == length && strncmp(pairs[i].old_name, name, length) == 0)
            return pairs[i].new_name;
    return NULL;
}

void UpdateMacro(const char *macroPath, const char *newDataFolder)
{
    FILE *file;
    char *text, *line, *end;
    long size;
    size_t content;
    const char *name;

    if ((file = fopen(macroPath, "rb")) == NULL)
        return;
    fseek(file, 0, SEEK_END);
    size = ftell(file);
    rewind(file);
    text = malloc(size + 1);
    if (text == NULL || fread(text, 1, size, file) != (size_t)size) {
        free(text);
        fclose(file);
        return;
    }
    text[size] = '\0';
    fclose(file);

    if ((file = fopen(macroPath, "wb")) != NULL) {
        for (line = text; *line != '\0'; line = end) {
            end = line + strcspn(line, "\n");
            if (*end == '\n')
                end++;
            content = strcspn(line, "\r\n");
            if (strncmp(line, PRINTER, strlen(PRINTER)) == 0
                && (name = new_printer_name(line + strlen(PRINTER), content - strlen(PRINTER))) != NULL)
                fprintf(file, "%s%s", PRINTER, name);
            else if (strncmp(line, DATA_FOLDER, strlen(DATA_FOLDER)) == 0)
                fprintf(file, "%s%s", DATA_FOLDER, newDataFolder);
            else
                fwrite(line, 1, content, file);
            fwrite(line + content, 1, end - line - content, file);
        }
        fclose(file);
    }
    free(text);
}
