// Part of the stand-in model maker (LocalAI's ONNX models cannot be downloaded here):
// builds an ONNX ModelProto (graph, nodes, initializers, typed inputs and outputs) and writes it as a .onnx file.
using System;
using System.Collections.Generic;
using System.IO;

namespace ModelMaker
{
    /// <summary>A small ONNX graph, written as a model file (IR version 8, default opset 13).</summary>
    public class OnnxGraph
    {
        public const int FLOAT = 1, INT64 = 7;

        private readonly List<ProtoWriter> nodes = new List<ProtoWriter>();
        private readonly List<ProtoWriter> initializers = new List<ProtoWriter>();
        private readonly List<ProtoWriter> inputs = new List<ProtoWriter>();
        private readonly List<ProtoWriter> outputs = new List<ProtoWriter>();
        private readonly string name;

        public OnnxGraph(string name)
        {
            this.name = name;
        }

        /// <summary>Dimensions are numbers (fixed) or strings (named, free).</summary>
        private static ProtoWriter valueInfo(string name, int elemType, object[] dims)
        {
            var shape = new ProtoWriter();
            foreach (object d in dims)
            {
                var dim = new ProtoWriter();
                if (d is string s) dim.String(2, s);
                else dim.Int(1, Convert.ToInt64(d));
                shape.Message(1, dim);
            }
            var tensorType = new ProtoWriter().Int(1, elemType).Message(2, shape);
            var type = new ProtoWriter().Message(1, tensorType);
            return new ProtoWriter().String(1, name).Message(2, type);
        }

        public void Input(string name, int elemType, params object[] dims)
        {
            inputs.Add(valueInfo(name, elemType, dims));
        }

        public void Output(string name, int elemType, params object[] dims)
        {
            outputs.Add(valueInfo(name, elemType, dims));
        }

        private static ProtoWriter tensor(string name, int dataType, long[] dims, byte[] raw)
        {
            var t = new ProtoWriter();
            foreach (long d in dims) t.Int(1, d);
            t.Int(2, dataType);
            t.String(8, name);
            t.Bytes(9, raw);
            return t;
        }

        public void Floats(string name, long[] dims, float[] values)
        {
            var raw = new byte[values.Length * 4];
            Buffer.BlockCopy(values, 0, raw, 0, raw.Length);
            initializers.Add(tensor(name, FLOAT, dims, raw));
        }

        public void Int64s(string name, long[] dims, long[] values)
        {
            var raw = new byte[values.Length * 8];
            Buffer.BlockCopy(values, 0, raw, 0, raw.Length);
            initializers.Add(tensor(name, INT64, dims, raw));
        }

        /// <summary>Attributes: an int, long, float or long[] value under its name.</summary>
        public void Node(string opType, string[] nodeInputs, string[] nodeOutputs, params (string, object)[] attributes)
        {
            var n = new ProtoWriter();
            foreach (string i in nodeInputs) n.String(1, i);
            foreach (string o in nodeOutputs) n.String(2, o);
            n.String(3, opType + "_" + nodes.Count);
            n.String(4, opType);
            foreach (var (attrName, value) in attributes)
            {
                var a = new ProtoWriter().String(1, attrName);
                if (value is float f) a.Float(2, f).Int(20, 1);
                else if (value is long[] ints)
                {
                    foreach (long v in ints) a.Int(8, v);
                    a.Int(20, 7);
                }
                else a.Int(3, Convert.ToInt64(value)).Int(20, 2);
                n.Message(5, a);
            }
            nodes.Add(n);
        }

        public byte[] ToModel(int opset = 13)
        {
            var graph = new ProtoWriter();
            foreach (var n in nodes) graph.Message(1, n);
            graph.String(2, name);
            foreach (var t in initializers) graph.Message(5, t);
            foreach (var i in inputs) graph.Message(11, i);
            foreach (var o in outputs) graph.Message(12, o);

            return new ProtoWriter()
                .Int(1, 8)
                .String(2, "TexMiLAB ModelMaker")
                .String(3, "1.0")
                .Message(7, graph)
                .Message(8, new ProtoWriter().String(1, "").Int(2, opset))
                .ToArray();
        }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, ToModel());
        }
    }
}
