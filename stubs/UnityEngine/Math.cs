// Stands in for the Unity engine: vectors, rotations, random numbers and time.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public float magnitude
        {
            get { return Mathf.Sqrt(x * x + y * y); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    // Rotations are carried, never applied: the scripts keep everything upright.
    public struct Quaternion
    {
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // Both ends can come back.
        public static float Range(float min, float max)
        {
            return (float)(min + (max - min) * (random.Next(int.MaxValue) / (double)(int.MaxValue - 1)));
        }

        // The top never does.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)System.Math.Sqrt(f);
        }
    }

    public static class Time
    {
        // One fixed step a frame, so a run does not hang on the machine's speed.
        public static float deltaTime
        {
            get { return 0.02f; }
        }
    }
}
