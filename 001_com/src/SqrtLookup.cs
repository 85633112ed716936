/*
 * Builds square-root approximators that read precomputed tables for inputs from 0 to a maximum and
 * fall back to Mathf.Sqrt outside that range. Create picks a table of whole-number steps, a table
 * of fractional steps, or a fractional table with linear interpolation. Test logs approximations
 * beside real roots, and a test behaviour runs it on start and on mouse release.
 */
using UnityEngine;

public static class SqrtLookup
{
    public static iSqrtLookup Create(float _maxSquare, int _numIntegerDivisions, bool interpolate)
    {
        // A division count of 1 or less gives the whole-number table, whatever interpolate is.
        if (_numIntegerDivisions <= 1)
        {
            return new SqrtLookupSimple(_maxSquare);
        }
        else
        {
            if (interpolate)
            {
                return new SqrtLookupWithDivisionsAndInterpolate(_maxSquare, _numIntegerDivisions);
            }
            else
            {
                return new SqrtLookupWithDivisions(_maxSquare, _numIntegerDivisions);
            }
        }
    }

    public static void Test()
    {
        Test(100.0f, 4, false, 32);
    }

    public static void Test(float max, int divisions, bool interpolate, int testDivisions)
    {
        Debug.Log(string.Format("---------- Test({0}, {1}, {2}) -------------", max, divisions, testDivisions));

        // The default Test, with max 100 and 32 test steps, logs 3200 samples spaced 1/32 apart.
        int testCount = Mathf.CeilToInt(max) * testDivisions;
        iSqrtLookup lookup = SqrtLookup.Create(max, divisions, interpolate);
        float increment = 1.0f / testDivisions;

        float num = 0;

        for (int i = 0; i < testCount; ++i)
        {
            float sqrt = lookup.Sqrt(num);
            float realSqrt = Mathf.Sqrt(num);

            Debug.Log(string.Format("Test({0}, {1}, {2}) - Sqrt({3}) approx={4}, real={5}", max, divisions, testDivisions, num, sqrt, realSqrt));
            num = num + increment;
        }
    }


    private class SqrtLookupSimple : iSqrtLookup
    {
        private float[] sqrtLookup;
        private float maxSquare;

        public SqrtLookupSimple(float _maxSquare)
        {
            maxSquare = _maxSquare;
            // Rounding the maximum up keeps an index for any value up to it; e.g. max 100 gives
            // 101 entries for the roots of 0 through 100.
            sqrtLookup = new float[Mathf.CeilToInt(maxSquare) + 1];
            float n = 0;

            for (int i = 0; i < sqrtLookup.Length; i++)
            {
                sqrtLookup[i] = Mathf.Sqrt(n);
                n = n + 1;
            }
        }

        public float Sqrt(float num)
        {
            if (num < 0 || num > maxSquare)
            {
                return Mathf.Sqrt(num);
            }

            // Truncation returns the root of the whole part, e.g. 10.7 gives sqrt(10) ≈ 3.162.
            return sqrtLookup[(int)num];
        }
    }

    private class SqrtLookupWithDivisions : iSqrtLookup
    {
        private float[] sqrtLookup;
        private float maxSquare;
        private int numIntegerDivisions;
        private float numFloatDivisions;
        private float divisionsMultipler;

        public SqrtLookupWithDivisions(float _maxSquare, int _numIntegerDivisions)
        {
            maxSquare = _maxSquare;
            numIntegerDivisions = _numIntegerDivisions;
            numFloatDivisions = numIntegerDivisions;
            // Entry i holds the root of i / divisions; max 100 with 4 divisions gives 401 entries.
            sqrtLookup = new float[Mathf.CeilToInt(maxSquare) * numIntegerDivisions + 1];
            divisionsMultipler = 1.0f / numFloatDivisions;
            float num = 0;

            for (int i = 0; i < sqrtLookup.Length; i++)
            {
                sqrtLookup[i] = Mathf.Sqrt(num);
                num = num + divisionsMultipler;
            }
        }

        public float Sqrt(float num)
        {
            if (num < 0 || num > maxSquare)
            {
                return Mathf.Sqrt(num);
            }

            // Example with 4 divisions: 2.3 maps to index 9, i.e. sqrt(2.25) = 1.5.
            return sqrtLookup[(int)(num * numFloatDivisions)];
        }
    }

    private class SqrtLookupWithDivisionsAndInterpolate : iSqrtLookup
    {
        private float[] sqrtLookup;
        private float maxSquare;
        private int numIntegerDivisions;
        private int numFloatDivisions;
        private float divisionsMultipler;

        public SqrtLookupWithDivisionsAndInterpolate(float _maxSquare, int _numIntegerDivisions)
        {
            maxSquare = _maxSquare;
            numIntegerDivisions = _numIntegerDivisions;
            numFloatDivisions = numIntegerDivisions;
            // Two extra entries leave room for the neighbour read one past the last step.
            sqrtLookup = new float[Mathf.CeilToInt(maxSquare) * numIntegerDivisions + 2];
            divisionsMultipler = 1.0f / numIntegerDivisions;
            float num = 0;

            for (int i = 0; i < sqrtLookup.Length; i++)
            {
                sqrtLookup[i] = Mathf.Sqrt(num);
                num = num + divisionsMultipler;
            }
        }

        public float Sqrt(float num)
        {
            if (num < 0 || num > maxSquare)
            {
                return Mathf.Sqrt(num);
            }

            float numMultipled = num * numFloatDivisions;
            int numMultipledInt = (int)numMultipled;

            float remainder = numMultipled - numMultipledInt;
            float remainder2 = remainder * divisionsMultipler;

            // Create sends only 2 or more divisions here, so divisionsMultipler is at most 0.5 and
            // remainder2 stays under 0.5. This therefore rounds to 0: the lookup index is the
            // truncated step, and divisionRemainderFloat equals the fraction between steps.
            int divisionRemainderInt = Mathf.RoundToInt(remainder2);
            float divisionRemainderFloat = remainder - divisionRemainderInt * divisionsMultipler;

            int lookupInt = numMultipledInt + divisionRemainderInt;

            // Reads entry lookupInt + 1; the table holds one entry past the last step, so num
            // equal to maxSquare stays in bounds.
            float perc = divisionRemainderFloat * (sqrtLookup[lookupInt + 1] - sqrtLookup[lookupInt]);
            // Example with 4 divisions: 2.3 gives step 9 with fraction 0.2, so the result is 1.5 +
            // 0.2 * (sqrt(2.5) - 1.5) ≈ 1.516.
            return sqrtLookup[lookupInt] + perc;
        }
    }
}

public class SqrtLookup_TestMonoBehaviour : MonoBehaviour
{
    void Start ()
    {
        SqrtLookup.Test();
    }

    void Update ()
    {
        // Each release of the left mouse button reruns the default test.
        if (Input.GetMouseButtonUp (0))
        {
            SqrtLookup.Test();
        }
    }
}
