/*
 * Stand-in for kernel32's GetPrivateProfileString, written for this project: Mono maps kernel32.DLL to
 * this library (a dllmap in SG2008.exe.config), so ApplicationConfiguration reads config.ini and about.ini.
 * It reads a real ini file: [section] lines, key=value lines, ';' comments; backslashes in the path
 * become slashes. Strings are UTF-8, as Mono marshals CharSet.Auto on Linux.
 */
#include <stdio.h>
#include <string.h>
#include <ctype.h>
#include <strings.h>

static char *trim(char *text)
{
    char *end;
    while (isspace((unsigned char)*text))
    {
        text++;
    }
    end = text + strlen(text);
    while (end > text && isspace((unsigned char)end[-1]))
    {
        *--end = '\0';
    }
    return text;
}

static int copy_out(const char *value, char *buffer, int size)
{
    if (size <= 0)
    {
        return 0;
    }
    strncpy(buffer, value, size - 1);
    buffer[size - 1] = '\0';
    return (int)strlen(buffer);
}

int GetPrivateProfileString(const char *section, const char *key, const char *defaultValue,
                            char *buffer, int size, const char *fileName)
{
    char path[4096], line[4096];
    char *p;
    int inSection = 0;
    FILE *file;

    snprintf(path, sizeof path, "%s", fileName ? fileName : "");
    for (p = path; *p; p++)
    {
        if (*p == '\\')
        {
            *p = '/';
        }
    }

    file = fopen(path, "r");
    if (file != NULL)
    {
        while (fgets(line, sizeof line, file))
        {
            char *text = trim(line);
            if (*text == ';' || *text == '\0')
            {
                continue;
            }
            if (*text == '[')
            {
                char *close = strchr(text, ']');
                if (close)
                {
                    *close = '\0';
                }
                inSection = strcasecmp(trim(text + 1), section) == 0;
            }
            else if (inSection && (p = strchr(text, '=')) != NULL)
            {
                *p = '\0';
                if (strcasecmp(trim(text), key) == 0)
                {
                    fclose(file);
                    return copy_out(trim(p + 1), buffer, size);
                }
            }
        }
        fclose(file);
    }
    return copy_out(defaultValue ? defaultValue : "", buffer, size);
}
