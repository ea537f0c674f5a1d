// Stand-in for Accord.NET (not served): Accord.Math.Random.Generator, the shared random source whose Seed makes runs repeatable.
namespace Accord.Math.Random
{
    public static class Generator
    {
        private static int? seed;
        private static System.Random random = new System.Random();

        /// <summary>Setting a seed restarts the shared source from it; null restarts it from the clock.</summary>
        public static int? Seed
        {
            get { return seed; }
            set
            {
                seed = value;
                random = value.HasValue ? new System.Random(value.Value) : new System.Random();
            }
        }

        public static System.Random Random
        {
            get { return random; }
        }
    }
}
