// Stand-in for Accord.NET (not served): the Accord.Math.Elementwise operations the suite calls, item by item.
namespace Accord.Math
{
    public static class Elementwise
    {
        public static double[] Pow(double[] vector, double y)
        {
            double[] result = new double[vector.Length];
            for (int i = 0; i < vector.Length; i++) result[i] = System.Math.Pow(vector[i], y);
            return result;
        }

        public static double[,] Pow(double[,] matrix, double y)
        {
            return apply(matrix, v => System.Math.Pow(v, y));
        }

        public static double[] Abs(double[] vector)
        {
            double[] result = new double[vector.Length];
            for (int i = 0; i < vector.Length; i++) result[i] = System.Math.Abs(vector[i]);
            return result;
        }

        public static double[] Divide(double[] vector, double y)
        {
            double[] result = new double[vector.Length];
            for (int i = 0; i < vector.Length; i++) result[i] = vector[i] / y;
            return result;
        }

        public static double[,] Divide(double[,] matrix, double y)
        {
            return apply(matrix, v => v / y);
        }

        public static double[] Multiply(double[] a, double[] b)
        {
            double[] result = new double[a.Length];
            for (int i = 0; i < a.Length; i++) result[i] = a[i] * b[i];
            return result;
        }

        public static double[,] Multiply(double[,] matrix, double y)
        {
            return apply(matrix, v => v * y);
        }

        private static double[,] apply(double[,] matrix, System.Func<double, double> f)
        {
            double[,] result = new double[matrix.GetLength(0), matrix.GetLength(1)];
            for (int i = 0; i < matrix.GetLength(0); i++)
                for (int j = 0; j < matrix.GetLength(1); j++)
                    result[i, j] = f(matrix[i, j]);
            return result;
        }
    }
}
