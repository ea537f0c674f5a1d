// Part of the stand-in model maker: the console entry point.
using System;

namespace ModelMaker
{
    public static class Program
    {
        /// <summary>ModelMaker &lt;resources folder&gt; [model ...]: writes the stand-in model folders.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: ModelMaker <resources folder> [model ...]");
                Console.Error.WriteLine("Models: " + string.Join(", ", StandInModels.ModelNames));
                return 1;
            }
            var models = new string[args.Length - 1];
            Array.Copy(args, 1, models, 0, models.Length);
            string root = StandInModels.Write(args[0], models);
            Console.WriteLine("Model folders written under " + root);
            return 0;
        }
    }
}
