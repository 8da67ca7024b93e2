/* Stand-in for the native projection library prolat.dll that 045's CoordinateConverter calls:
 * latitude/longitude and UTM (northern zones, negative northings south of the equator) on the
 * WGS84 datum, the one datum the program offers. Transverse Mercator series after Snyder,
 * "Map Projections - A Working Manual" (USGS 1395), accurate to well under a millimetre in a zone. */
#include <math.h>
#include <string.h>

#define MAX_HANDLES 64
#define DEG (M_PI / 180.0)

typedef struct { int used; int utm; int zone; int south; } Definition;

static Definition definitions[MAX_HANDLES + 1];
static int lastError;

static const double a = 6378137.0;
static const double f = 1.0 / 298.257223563;
static const double k0 = 0.9996;

static int define(const char *datum, int utm, int zone, int south)
{
    int handle;
    if (datum == 0 || strcmp(datum, "WGS84") != 0) { lastError = 1; return 0; }
    for (handle = 1; handle <= MAX_HANDLES; handle++)
    {
        if (!definitions[handle].used)
        {
            definitions[handle].used = 1;
            definitions[handle].utm = utm;
            definitions[handle].zone = zone;
            definitions[handle].south = south;
            return handle;
        }
    }
    lastError = 2;
    return 0;
}

int ProLatDefineLatLong(const char *datum) { return define(datum, 0, 0, 0); }

int ProLatDefineUTM(const char *datum, int zone, int south)
{
    if (zone < 1 || zone > 60) { lastError = 3; return 0; }
    return define(datum, 1, zone, south);
}

void ProLatClose(int handle)
{
    if (handle >= 1 && handle <= MAX_HANDLES)
        definitions[handle].used = 0;
}

int ProLatGetErrNo(void) { return lastError; }

static double meridian(double e2, double phi)
{
    double e4 = e2 * e2, e6 = e4 * e2;
    return a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi
        - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * sin(2 * phi)
        + (15 * e4 / 256 + 45 * e6 / 1024) * sin(4 * phi)
        - (35 * e6 / 3072) * sin(6 * phi));
}

/* Longitude and latitude (degrees) to easting and northing (metres) in the zone. */
static void toUtm(const Definition *d, double *x, double *y)
{
    double e2 = f * (2 - f), ep2 = e2 / (1 - e2);
    double phi = *y * DEG, lambda0 = ((d->zone - 1) * 6 - 180 + 3) * DEG;
    double s = sin(phi), c = cos(phi), t = tan(phi);
    double N = a / sqrt(1 - e2 * s * s), T = t * t, C = ep2 * c * c, A = c * (*x * DEG - lambda0);
    double easting = k0 * N * (A + (1 - T + C) * pow(A, 3) / 6 + (5 - 18 * T + T * T + 72 * C - 58 * ep2) * pow(A, 5) / 120) + 500000.0;
    double northing = k0 * (meridian(e2, phi) + N * t * (A * A / 2 + (5 - T + 9 * C + 4 * C * C) * pow(A, 4) / 24
        + (61 - 58 * T + T * T + 600 * C - 330 * ep2) * pow(A, 6) / 720));
    *x = easting;
    *y = d->south ? northing + 10000000.0 : northing;
}

/* Easting and northing (metres) in the zone to longitude and latitude (degrees). */
static void fromUtm(const Definition *d, double *x, double *y)
{
    double e2 = f * (2 - f), ep2 = e2 / (1 - e2), e4 = e2 * e2, e6 = e4 * e2;
    double e1 = (1 - sqrt(1 - e2)) / (1 + sqrt(1 - e2));
    double northing = d->south ? *y - 10000000.0 : *y;
    double mu = northing / k0 / (a * (1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256));
    double phi1 = mu + (3 * e1 / 2 - 27 * pow(e1, 3) / 32) * sin(2 * mu) + (21 * e1 * e1 / 16 - 55 * pow(e1, 4) / 32) * sin(4 * mu)
        + (151 * pow(e1, 3) / 96) * sin(6 * mu) + (1097 * pow(e1, 4) / 512) * sin(8 * mu);
    double s = sin(phi1), c = cos(phi1), t = tan(phi1);
    double N1 = a / sqrt(1 - e2 * s * s), T1 = t * t, C1 = ep2 * c * c;
    double R1 = a * (1 - e2) / pow(1 - e2 * s * s, 1.5), D = (*x - 500000.0) / (N1 * k0);
    double phi = phi1 - (N1 * t / R1) * (D * D / 2 - (5 + 3 * T1 + 10 * C1 - 4 * C1 * C1 - 9 * ep2) * pow(D, 4) / 24
        + (61 + 90 * T1 + 298 * C1 + 45 * T1 * T1 - 252 * ep2 - 3 * C1 * C1) * pow(D, 6) / 720);
    double lambda = (D - (1 + 2 * T1 + C1) * pow(D, 3) / 6 + (5 - 2 * C1 + 28 * T1 - 3 * C1 * C1 + 8 * ep2 + 24 * T1 * T1) * pow(D, 5) / 120) / c;
    *x = ((d->zone - 1) * 6 - 180 + 3) + lambda / DEG;
    *y = phi / DEG;
}

/* Converts count points between the two definitions in place; 0 on success. */
int ProLatTransform(int fromHandle, int toHandle, double *x, double *y, double *z, int count)
{
    int i;
    const Definition *from, *to;
    (void)z;
    if (fromHandle < 1 || fromHandle > MAX_HANDLES || toHandle < 1 || toHandle > MAX_HANDLES
        || !definitions[fromHandle].used || !definitions[toHandle].used) { lastError = 4; return lastError; }
    from = &definitions[fromHandle];
    to = &definitions[toHandle];
    for (i = 0; i < count; i++)
    {
        if (from->utm)
            fromUtm(from, &x[i], &y[i]);
        if (to->utm)
            toUtm(to, &x[i], &y[i]);
    }
    lastError = 0;
    return 0;
}
