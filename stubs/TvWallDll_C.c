/* Stand-in for the TV wall controller's native library TvWallDll_C.dll: walls and streams in memory. */
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#define N 64
#define W 4096

static int on, last;
static char walls[W];
static struct { int wall, area; char out[64], url[512]; } plays[N];

static int isopen(int h)
{
    return on && h > 0 && h < W && walls[h];
}

static int find(int h, const char *out, int area)
{
    for (int i = 0; h && i < N; i++)
        if (plays[i].wall == h && plays[i].area == area && !strcmp(plays[i].out, out))
            return i;
    return -1;
}

static int say(const char *fmt, ...)
{
    va_list a;
    va_start(a, fmt);
    vprintf(fmt, a);
    va_end(a);
    fflush(stdout);
    return 1;
}

static int set(int h, const char *out, int area, const char *url)
{
    int i = find(h, out, area);
    for (int j = 0; i < 0 && j < N; j++)
        if (!plays[j].wall)
            i = j;
    if (i < 0)
        return 0;
    plays[i].wall = h;
    plays[i].area = area;
    snprintf(plays[i].out, sizeof plays[i].out, "%s", out);
    if (plays[i].url != url)
        snprintf(plays[i].url, sizeof plays[i].url, "%s", url);
    return say("wall %d output %s area %d plays %s\n", h, out, area, url);
}

int MdwTvWallC_Initialize(void)
{
    on = 1;
    return 1;
}

int MdwTvWallC_Finalize(void)
{
    memset(walls, 0, sizeof walls);
    memset(plays, 0, sizeof plays);
    on = 0;
    return 1;
}

int MdwTvWallC_OpenTvWall(const char *ip, unsigned port, int *h)
{
    if (!on || last + 1 >= W)
        return 0;
    walls[*h = ++last] = 1;
    return say("wall %d opened at %s:%u\n", *h, ip, port);
}

int MdwTvWallC_CloseTvWall(int h)
{
    if (!isopen(h))
        return 0;
    walls[h] = 0;
    for (int i = 0; i < N; i++)
        if (plays[i].wall == h)
            plays[i].wall = 0;
    return say("wall %d closed\n", h);
}

int MdwTvWallC_StartPlay(int h, const char *out, int area, const char *url)
{
    return isopen(h) && set(h, out, area, url);
}

int MdwTvWallC_StopPlay(int h, const char *out, int area)
{
    int i = find(h, out, area);
    if (i < 0)
        return 0;
    plays[i].wall = 0;
    return say("wall %d output %s area %d stopped\n", h, out, area);
}

int MdwTvWallC_Duplicate(int h, const char *from, int areaf, const char *to, int areat)
{
    int i = find(h, from, areaf);
    return i >= 0 && set(h, to, areat, plays[i].url);
}

/* For the tests: the url playing in an area, or NULL. */
const char *MdwTvWallC_Playing(int h, const char *out, int area)
{
    int i = find(h, out, area);
    return i < 0 ? NULL : plays[i].url;
}
