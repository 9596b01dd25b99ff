// Stand-in for the Unity engine (UnityEngine.Random): the engine is not rebuilt; this plain stand-in lets the game's code run.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        // The same seed gives the same sequence.
        public static void InitState(int seed) { generator = new System.Random(seed); }

        // In [0, 1], both ends included.
        public static float value { get { return generator.Next(0, 16777217) / 16777216f; } }

        // max inclusive.
        public static float Range(float minInclusive, float maxInclusive) { return minInclusive + (maxInclusive - minInclusive) * value; }

        // max exclusive; when min > max the result lies in (max, min].
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive < maxExclusive) return generator.Next(minInclusive, maxExclusive);
            if (minInclusive > maxExclusive) return minInclusive - (int)(generator.NextInt64((long)minInclusive - maxExclusive));
            return minInclusive;
        }
    }
}
