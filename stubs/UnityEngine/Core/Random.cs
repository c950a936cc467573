// Stand-in for Unity's UnityEngine.Random (not the real engine): a seeded xorshift128 generator
using System;

namespace UnityEngine
{
    public class Random
    {
        [Serializable]
        public struct State
        {
            internal uint s0, s1, s2, s3;
        }

        static State s_State;

        static Random()
        {
            string seed = Environment.GetEnvironmentVariable("GAME_RANDOM_SEED");
            InitState(int.TryParse(seed, out int s) ? s : Environment.TickCount);
        }

        public static void InitState(int seed)
        {
            // Seeds the four words from the seed as Mersenne-Twister initialisation does.
            uint s = (uint)seed;
            s_State.s0 = s;
            s_State.s1 = s = 1812433253u * s + 1u;
            s_State.s2 = s = 1812433253u * s + 1u;
            s_State.s3 = 1812433253u * s + 1u;
        }

        public static State state { get { return s_State; } set { s_State = value; } }

        static uint Next()
        {
            uint t = s_State.s0 ^ (s_State.s0 << 11);
            s_State.s0 = s_State.s1;
            s_State.s1 = s_State.s2;
            s_State.s2 = s_State.s3;
            s_State.s3 = s_State.s3 ^ (s_State.s3 >> 19) ^ t ^ (t >> 8);
            return s_State.s3;
        }

        /// <summary>In [0, 1], both ends included.</summary>
        public static float value { get { return (Next() & 0x7FFFFFu) / 8388607f; } }

        /// <summary>In [min, max], both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * value; }

        /// <summary>In [min, max), max excluded; min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            if (max <= min) return min;
            return min + (int)(Next() % (uint)((long)max - min));
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                float a = value * 2f * Mathf.PI, r = Mathf.Sqrt(value);
                return new Vector2(r * Mathf.Cos(a), r * Mathf.Sin(a));
            }
        }
    }
}
