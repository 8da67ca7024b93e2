/* Stand-in for the native accelerometer depth-correction library AccelerometerWrapper.dll that
 * 054's BakerAccelerometerHelper calls (gravity calibration of the depth corrector). It is no copy
 * of the vendor's filters: the z axis points up the tool, so the acceleration down the hole is the
 * gravity component (g cos deviation) less the reading; it is integrated to the tool's velocity
 * and, by the trapezoid rule, to its depth, with the velocity held to the mean logged (cable)
 * velocity. The acceleration first goes through the low-pass filter (at the low-pass cutoff, else at
 * the angular cutoff wclp), and the tool's shift from the logged depth (qddc) through the high-pass
 * filter (at the high-pass cutoff, else at 0.03 Hz, which keeps stick-slip of up to some 10 s) to
 * qddf and the filtered depths, so that the slow drift of the double integration goes.
 * Levels 0 to numLevels - 1 are written; a null input makes its level's outputs null. */
#include <math.h>
#include <stddef.h>

static int isNull(double value, float nullValue)
{
    return value == nullValue || value == -999.0 || isnan(value);
}

/* A plain first-order filter, low-pass or high-pass, at cutoff Hz over the levels whose mask holds a
 * value, each with its own time step; it runs forwards and then backwards, so that it delays nothing. */
static void filter(float *x, const float *mask, const float *time, int numLevels, float nullValue, double cutoff, int highPass)
{
    int pass, i, level, previous;
    double k, in = 0, out = 0;

    for (pass = 0; pass < 2; pass++)
        for (i = 0, previous = -1; i < numLevels; i++)
        {
            level = pass == 0 ? i : numLevels - 1 - i;
            if (isNull(mask[level], nullValue))
                continue;
            k = previous < 0 ? 0 : exp(-2 * M_PI * cutoff * fabs(time[level] - time[previous]));
            if (previous < 0)
                out = highPass ? 0 : x[level];
            else if (highPass)
                out = k * (out + x[level] - in);
            else
                out = x[level] + k * (out - x[level]);
            in = x[level];
            x[level] = (float)out;
            previous = level;
        }
}

int CalculateAccelerometerValues(
    double spacing, double topDepth, int numLevels, double gravityToDepthScaleFactor,
    double lowPassFilterCutoffFrequency, double highPassFilterCutoffFrequency, double wclp,
    float nullValue, float tscale, int loggingDirection,
    int filterTypeZAxisAccelerometer, int filterTypeAccelerationGravity, int toolType,
    const float *zAcc, const float *etime, const float *dev, const float *qa, const float *depth,
    double *dbDepthc, double *dbDepthf, float *depthc, float *depthf, float *etimc,
    float *qvc, float *qvf, float *qddc, float *qddf, float *accel)
{
    /* Logging direction: 0 up the hole, 1 down it; depths grow down the hole, whichever way it runs. */
    double sense = loggingDirection == 0 ? -1.0 : 1.0;
    double time = 0, meanAccel = 0, shift = 0, meanVelocity, velocity, previousVelocity, toolDepth, loggedDepth;
    int i, valid = 0;

    if (numLevels < 2 || zAcc == NULL || etime == NULL || dev == NULL)
        return 0;

    /* Acceleration down the hole, in m/s2; its mean is the calibration residue. */
    for (i = 0; i < numLevels; i++)
    {
        accel[i] = nullValue;
        if (isNull(zAcc[i], nullValue) || isNull(dev[i], nullValue) || isNull(etime[i], nullValue))
            continue;
        accel[i] = (float)(gravityToDepthScaleFactor * cos(dev[i] * M_PI / 180.0) - zAcc[i]);
        meanAccel += accel[i];
        valid++;
    }
    if (valid < 2)
        return 0;
    meanAccel /= valid;

    /* The interval times (etime, in milliseconds times tscale) add up to the time of each level. */
    for (i = 0; i < numLevels; i++)
    {
        if (i > 0 && !isNull(etime[i], nullValue))
            time += etime[i] * tscale / 1000.0;
        etimc[i] = (float)time;
    }
    filter(accel, accel, etimc, numLevels, nullValue, lowPassFilterCutoffFrequency > 0 ? lowPassFilterCutoffFrequency : wclp / (2 * M_PI), 0);
    loggedDepth = depth != NULL ? depth[numLevels - 1] - depth[0] : sense * spacing * (numLevels - 1);
    meanVelocity = time > 0 ? loggedDepth / time : 0;

    /* The velocity, integrated from rest, then shifted so that its mean is the cable's. */
    velocity = 0;
    valid = 0;
    for (i = 0; i < numLevels; i++)
    {
        if (isNull(zAcc[i], nullValue) || isNull(dev[i], nullValue) || isNull(etime[i], nullValue))
            continue;
        accel[i] = (float)(accel[i] - meanAccel);
        if (i > 0)
            velocity += accel[i] * (etimc[i] - etimc[i - 1]);
        qvf[i] = (float)velocity;
        shift += velocity;
        valid++;
    }
    shift = meanVelocity - shift / valid;

    previousVelocity = 0;
    toolDepth = depth != NULL ? depth[0] : topDepth;
    for (i = 0; i < numLevels; i++)
    {
        double logged = depth != NULL ? depth[i] : topDepth + sense * spacing * i;
        if (isNull(zAcc[i], nullValue) || isNull(dev[i], nullValue) || isNull(etime[i], nullValue))
            continue;
        velocity = qvf[i] + shift;
        if (i > 0)
            toolDepth += (velocity + previousVelocity) / 2.0 * (etimc[i] - etimc[i - 1]);
        previousVelocity = velocity;

        dbDepthc[i] = dbDepthf[i] = toolDepth;
        depthc[i] = depthf[i] = (float)toolDepth;
        qvc[i] = qvf[i] = (float)velocity;
        qddc[i] = qddf[i] = (float)(toolDepth - logged);
    }

    /* Depth drifts as the square of time, so the high-pass filter runs twice. */
    for (i = 0; i < 2; i++)
        filter(qddf, accel, etimc, numLevels, nullValue, highPassFilterCutoffFrequency > 0 ? highPassFilterCutoffFrequency : 0.03, 1);
    for (i = 0; i < numLevels; i++)
        if (!isNull(accel[i], nullValue))
        {
            dbDepthf[i] = dbDepthc[i] + qddf[i] - qddc[i];
            depthf[i] = (float)dbDepthf[i];
        }
    (void)filterTypeZAxisAccelerometer; (void)filterTypeAccelerationGravity; (void)toolType; (void)qa;
    return 1;
}
