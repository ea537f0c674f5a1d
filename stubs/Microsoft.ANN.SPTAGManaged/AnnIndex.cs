// Stands in for Microsoft.ANN.SPTAGManaged (the C++/CLI wrapper of SPTAG, Windows only and not served):
// an exact index over float vectors that builds, adds, searches (cosine or L2, nearest first) and saves to /
// loads from a folder with SPTAG's file names (indexloader.ini, vectors.bin, deletes.bin, tree.bin, graph.bin).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.ANN.SPTAGManaged
{
    /// <summary>One search hit: the vector id and its distance to the query.</summary>
    public class BasicResult
    {
        public int VID;
        public float Dist;

        public BasicResult(int vid, float dist)
        {
            VID = vid;
            Dist = dist;
        }
    }

    /// <summary>An exact nearest-neighbour index of float vectors.</summary>
    public class AnnIndex
    {
        /// <summary>
        /// This is kept only so Save can write it back, and search never reads it, whereas SPTAG
        /// builds a BKT or KDT tree according to this type.
        /// </summary>
        private readonly string algoType;
        private readonly string valueType;
        private readonly int dimension;
        private readonly Dictionary<string, string> buildParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<float[]> vectors = new List<float[]>();

        public AnnIndex(string algoType, string valueType, int dimension)
        {
            // Only Float is accepted here, while SPTAG also indexes Int8, UInt8 and Int16 vectors.
            if (!string.Equals(valueType, "Float", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only Float vectors are supported.");
            this.algoType = algoType;
            this.valueType = valueType;
            this.dimension = dimension;
        }

        public void SetBuildParam(string name, string value)
        {
            buildParams[name] = value;
        }

        /// <summary>Builds the index from num vectors of dimension floats, packed as bytes.</summary>
        public bool Build(byte[] data, int num)
        {
            vectors.Clear();
            return Add(data, num);
        }

        /// <summary>Appends num vectors, packed as bytes, to the index.</summary>
        public bool Add(byte[] data, int num)
        {
            if (data == null || data.Length != num * dimension * sizeof(float))
                return false;
            vectors.AddRange(unpack(data, num));
            return true;
        }

        /// <summary>Returns the resultNum stored vectors nearest to the query, nearest first.</summary>
        public BasicResult[] Search(byte[] query, int resultNum)
        {
            float[] q = unpack(query, 1)[0];
            bool cosine = !buildParams.TryGetValue("DistCalcMethod", out string method) ||
                string.Equals(method, "Cosine", StringComparison.OrdinalIgnoreCase);
            // Every stored vector is scored and sorted, with ties going to the lower id, so
            // results are exact; SPTAG searches its tree and neighbourhood graph and returns
            // approximate neighbours.
            return vectors.Select((v, i) => new BasicResult(i, cosine ? cosineDistance(q, v) : l2Distance(q, v)))
                .OrderBy(r => r.Dist).ThenBy(r => r.VID)
                .Take(resultNum).ToArray();
        }

        /// <summary>Writes the index into the folder (created when missing).</summary>
        public bool Save(string folder)
        {
            Directory.CreateDirectory(folder);
            var ini = new List<string> { "[Index]", "IndexAlgoType=" + algoType, "ValueType=" + valueType, "Dim=" + dimension };
            ini.AddRange(buildParams.Select(p => p.Key + "=" + p.Value));
            File.WriteAllLines(Path.Combine(folder, "indexloader.ini"), ini);

            using (var w = new BinaryWriter(File.Create(Path.Combine(folder, "vectors.bin"))))
            {
                w.Write(vectors.Count);
                w.Write(dimension);
                foreach (float[] v in vectors)
                    foreach (float f in v)
                        w.Write(f);
            }
            using (var w = new BinaryWriter(File.Create(Path.Combine(folder, "deletes.bin"))))
            {
                w.Write(vectors.Count);
                w.Write(1);
                w.Write(new byte[vectors.Count]);
            }
            // An exact index has no tree and no neighbourhood graph: the files hold empty ones.
            using (var w = new BinaryWriter(File.Create(Path.Combine(folder, "tree.bin"))))
                w.Write(0);
            using (var w = new BinaryWriter(File.Create(Path.Combine(folder, "graph.bin"))))
            {
                w.Write(vectors.Count);
                w.Write(0);
            }
            return true;
        }

        /// <summary>Reads an index written by Save.</summary>
        public static AnnIndex Load(string folder)
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "indexloader.ini")))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            var index = new AnnIndex(settings["IndexAlgoType"], settings["ValueType"],
                int.Parse(settings["Dim"], CultureInfo.InvariantCulture));
            foreach (var p in settings.Where(p => p.Key != "IndexAlgoType" && p.Key != "ValueType" && p.Key != "Dim"))
                index.SetBuildParam(p.Key, p.Value);

            // Only indexloader.ini and vectors.bin are read back; deletes.bin, tree.bin and
            // graph.bin, which SPTAG loads, are ignored, so of the reloaded build params only
            // DistCalcMethod changes anything.
            using (var r = new BinaryReader(File.OpenRead(Path.Combine(folder, "vectors.bin"))))
            {
                int rows = r.ReadInt32();
                int dim = r.ReadInt32();
                if (dim != index.dimension)
                    throw new InvalidDataException("vectors.bin does not match the dimension in indexloader.ini.");
                for (int i = 0; i < rows; i++)
                {
                    var v = new float[dim];
                    for (int j = 0; j < dim; j++)
                        v[j] = r.ReadSingle();
                    index.vectors.Add(v);
                }
            }
            return index;
        }

        private List<float[]> unpack(byte[] data, int num)
        {
            var list = new List<float[]>(num);
            for (int i = 0; i < num; i++)
            {
                var v = new float[dimension];
                Buffer.BlockCopy(data, i * dimension * sizeof(float), v, 0, dimension * sizeof(float));
                list.Add(v);
            }
            return list;
        }

        private static float cosineDistance(float[] a, float[] b)
        {
            double dot = 0, na = 0, nb = 0;
            for (int i = 0; i < a.Length; i++)
            {
                dot += (double)a[i] * b[i];
                na += (double)a[i] * a[i];
                nb += (double)b[i] * b[i];
            }
            if (na == 0 || nb == 0)
                return 1f;
            return (float)(1 - dot / Math.Sqrt(na * nb));
        }

        private static float l2Distance(float[] a, float[] b)
        {
            double sum = 0;
            for (int i = 0; i < a.Length; i++)
                sum += ((double)a[i] - b[i]) * ((double)a[i] - b[i]);
            return (float)sum;
        }
    }
}
