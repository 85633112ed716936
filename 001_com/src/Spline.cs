using UnityEngine;

public static class Spline
{
    /// <summary>
    /// Returns a Catmull-Rom-interpolation of a defines list of points
    /// </summary>
    /// <param name="path">the list of points as path</param>
    /// <param name="progress">the progress as floating point value, from [0.0 - (path.Length - 1)]</param>
    /// <returns>the catmull-rom-interpolation value for the current position</returns>
    public static Vector2 CatmullRomWithOvershoot(Vector2[] path, float progress, float linearUndershoot = 1.0f, float linearOvershoot = 1.0f)
    {
        int i = Mathf.FloorToInt(progress);
        int pathMax = path.Length - 1;
        Vector2 p1, p2, p3, p0;
        p1 = path[Mathf.Clamp(i + 0, 0, pathMax)];
        p2 = path[Mathf.Clamp(i + 1, 0, pathMax)];
        Vector2 delta = p2 - p1;

        // Before the start, p0 is extrapolated back along the first segment; 1.0 mirrors p2
        // through p1.
        if (i <= 0)
            p0 = p1 - delta * linearUndershoot;
        else
            p0 = path[Mathf.Clamp(i - 1, 0, pathMax)];

        // Past the end, p3 continues the last segment's direction, scaled by linearOvershoot.
        if (i + 2 >= path.Length)
            p3 = p2 + delta * linearOvershoot;
        else
            p3 = path[i + 2];

        // progress beyond the path still indexes through clamping, so t can exceed 1 and
        // extrapolate.
        return CatmullRom(p0, p1, p2, p3, progress - i);
    }

    /// <summary>
    /// Returns a Catmull-Rom-interpolation of a defines list of points but loops for elements you are beyond.
    /// </summary>
    /// <param name="path">the list of points as path</param>
    /// <param name="progress">the progress as floating point value, path.Lenth will get mod the index operation</param>
    /// <returns>the catmull-rom-interpolation value for the current position</returns>
    public static Vector2 CatmullRomLoop(Vector2[] path, float progress, int firstLoopElement = 0)
    {
        int i = Mathf.FloorToInt(progress);
        // Only points from firstLoopElement onward repeat; adding l - 1 keeps the previous index
        // non-negative when i is 0.
        int l = path.Length - firstLoopElement;

        return CatmullRom(
            path[firstLoopElement + ((i + l - 1) % l)],
            path[firstLoopElement + ( i      % l)],
            path[firstLoopElement + ((i + 1) % l)],
            path[firstLoopElement + ((i + 2) % l)],
            (float)(progress - i)); // position within segment
    }

    /// <summary>
    /// Returns a Catmull-Rom-interpolation of a defined list of points
    /// </summary>
    /// <param name="path">the list of points as path</param>
    /// <param name="progress">the progress as floating point value, from [0.0 - (path.Length - 1)]</param>
    /// <returns>the catmull-rom-interpolation value for the current position</returns>
    public static Vector2 CatmullRom(Vector2[] path, float progress)
    {
        int i = Mathf.FloorToInt(progress);
        int pathMax = path.Length - 1;

        return CatmullRom(
            path[Mathf.Clamp(i - 1, 0, pathMax)],
            path[Mathf.Clamp(i + 0, 0, pathMax)],
            path[Mathf.Clamp(i + 1, 0, pathMax)],
            path[Mathf.Clamp(i + 2, 0, pathMax)],
            progress - i); // posiiton within segment
    }

    public static float CatmullRom(float p0, float p1, float p2, float p3, float t)
    {
        float t2 = t * t;
        float t3 = t2 * t;

        // Standard uniform Catmull-Rom: t = 0 gives p1, t = 1 gives p2.
        return 0.5f * (
              ( 2f * p1)
            + (-p0 + p2) * t
            + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2
            + (-p0 + 3f * p1 - 3f * p2 + p3) * t3
        );
    }

    public static Vector2 CatmullRom(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3, float t)
    {
        float t2 = t * t;
        float t3 = t2 * t;

        return 0.5f * (
              ( 2f * p1)
            + (-p0 + p2) * t
            + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2
            + (-p0 + 3f * p1 - 3f * p2 + p3) * t3
        );
    }

    /// <summary>
    /// Calculates the derivative of a cubic Catmull-Rom curve.
    /// </summary>
    public static float CatmullRomDerivative(float p0, float p1, float p2, float p3, float t)
    {
        float t2 = t * t;

        // Term-by-term d/dt of the position polynomial; at t = 0 this is (p2 - p0) / 2.
        return 0.5f * (
            ( -3f * p0 +  9f * p1 -  9f * p2 +  3f * p3) * t2 +
            (4f * p0 - 10f * p1 + 8f * p2 - 2f * p3) * t +
            (-p0 + p2)
        );
    }

    /// <summary>
    /// Calculates the derivative of a cubic Catmull-Rom curve.
    /// </summary>
    public static Vector2 CatmullRomDerivative(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3, float t)
    {
        float t2 = t * t;

        return 0.5f * (
            ( -3f * p0 +  9f * p1 -  9f * p2 +  3f * p3) * t2 +
            (4f * p0 - 10f * p1 + 8f * p2 - 2f * p3) * t +
            (-p0 + p2)
        );
    }


    public static Vector2[] CatmullRom(Vector2[] line, int subdivs)
    {
        if (line == null || line.Length < 1)
        {
            return null;
        }

        // Sizes for subdivs points per input point plus one closing point; subdivs of zero makes
        // subDelta infinite and the loop writes nothing.
        Vector2[] newPoints = new Vector2[Mathf.FloorToInt(line.Length * subdivs) + 1];
        float subDelta = 1.0f / subdivs;

        Vector2 p0, p1, p2, p3;
				// The first segment duplicates its start point as p0, so the curve begins at
				// line[0] without reaching past it.
				p0 = p1 = line[0];
        p2 = line[Mathf.Min(1, line.Length - 1)];
        p3 = line[Mathf.Min(2, line.Length - 1)];

        int k = 0;
        int nextSubPoint = 0;
        for (; k < line.Length; k++)
        {
            // Near the end p3 stops advancing, so it repeats the last point and the final segments
            // flatten into it.
            if(k + 2 < line.Length)
            {
                p3 = line[k+2];
            }

            int segmentEnd = nextSubPoint + subdivs;
            // Each segment starts with the exact input point, then adds subdivs - 1 interpolated
            // points from t = subDelta upward.
            newPoints[nextSubPoint++] = line[k];

            float timer = subDelta;

            while (nextSubPoint < segmentEnd)
            {
                newPoints[nextSubPoint++] = CatmullRom(p0, p1, p2, p3, timer);
                timer += subDelta;
            }

            // Shifting the window one point per pass keeps p0..p3 as the four points around
            // segment k.
            p0 = p1;
            p1 = p2;
            p2 = p3;
        }

        // With subdivs 4 and 3 points, 12 points fill indices 0..11 and the last point lands at
        // 12.
        newPoints[nextSubPoint] = line[line.Length - 1];

        return newPoints;
    }


    public static Vector2[] CatmullRomDerivative(Vector2[] line, int subdivs)
    {
        // Needs at least two points for a nonzero slope and subdivs >= 1 so subDelta stays finite.
        if (line == null || line.Length < 2 || subdivs < 1)
        {
            return null;
        }

        Vector2[] newPoints = new Vector2[Mathf.FloorToInt(line.Length * subdivs) + 1];
        float subDelta = 1.0f / subdivs;

        Vector2 p0, p1, p2, p3;
        p0 = p1 = line[0];
        p2 = line[Mathf.Min(1, line.Length - 1)];
        p3 = line[Mathf.Min(2, line.Length - 1)];

        int k = 0;
        int nextSubPoint = 0;
        float timer = 1.0f;
        for (; k < line.Length; k++)
        {
            if(k + 2 < line.Length)
            {
                p3 = line[k + 2];
            }

            int segmentEnd = nextSubPoint + subdivs;
            // Derivatives sample from t = 0, unlike positions, which take t = 0 straight from the
            // input point.
            timer = 0.0f;

            while(nextSubPoint < segmentEnd)
            {
                newPoints[nextSubPoint++] = CatmullRomDerivative(p0, p1, p2, p3, timer);
                timer += subDelta;
            }

            p0 = p1;
            p1 = p2;
            p2 = p3;
        }

        // Reuses timer from the last pass (about 1.0) on the already shifted window, giving the
        // slope at the end.
        newPoints[nextSubPoint++] = CatmullRomDerivative(p0, p1, p2, p3, timer);

        return newPoints;
    }


    public static float SmoothStep(float t)
    {
        // Eases in and out with zero slope at 0 and 1; 0.5 maps to 0.5.
        return t * t * (3.0f - 2.0f * t);
    }

    public static float SmoothStepIn(float t)
    {
        // Zero slope at 0 but slope 1.5 at 1, so it only eases in; 1 maps to 1.
        return t * t * (3.0f - t) * 0.5f;
    }
}
