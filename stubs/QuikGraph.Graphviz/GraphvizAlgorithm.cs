// Stand-in for QuikGraph.Graphviz (not served): GraphvizAlgorithm<TVertex, TEdge> turns a QuikGraph graph into Graphviz DOT text,
// letting the caller set each vertex label (FormatVertex) and each edge label (FormatEdge).
using System;
using System.Collections.Generic;
using System.Text;

namespace QuikGraph.Graphviz
{
    /// <summary>Format of one vertex in the DOT output.</summary>
    public class GraphvizVertex
    {
        /// <summary>Text shown on the vertex; the vertex's ToString() when not set.</summary>
        public string Label { get; set; }
    }

    /// <summary>Label of one edge in the DOT output.</summary>
    public class GraphvizEdgeLabel
    {
        /// <summary>Text shown on the edge; no label when empty.</summary>
        public string Value { get; set; }
    }

    /// <summary>Format of one edge in the DOT output.</summary>
    public class GraphvizEdge
    {
        public GraphvizEdgeLabel Label { get; set; } = new GraphvizEdgeLabel();
    }

    public class FormatVertexEventArgs<TVertex> : EventArgs
    {
        public FormatVertexEventArgs(TVertex vertex, GraphvizVertex vertexFormat)
        {
            Vertex = vertex;
            VertexFormat = vertexFormat;
        }

        public TVertex Vertex { get; }
        public GraphvizVertex VertexFormat { get; }
    }

    public class FormatEdgeEventArgs<TVertex, TEdge> : EventArgs where TEdge : IEdge<TVertex>
    {
        public FormatEdgeEventArgs(TEdge edge, GraphvizEdge edgeFormat)
        {
            Edge = edge;
            EdgeFormat = edgeFormat;
        }

        public TEdge Edge { get; }
        public GraphvizEdge EdgeFormat { get; }
    }

    public delegate void FormatVertexEventHandler<TVertex>(object sender, FormatVertexEventArgs<TVertex> args);

    public delegate void FormatEdgeAction<TVertex, TEdge>(object sender, FormatEdgeEventArgs<TVertex, TEdge> args) where TEdge : IEdge<TVertex>;

    /// <summary>Writes a graph as a Graphviz "digraph": vertices are numbered in the graph's order, edges are written as "a -> b".</summary>
    public class GraphvizAlgorithm<TVertex, TEdge> where TEdge : IEdge<TVertex>
    {
        private readonly IEdgeListGraph<TVertex, TEdge> visitedGraph;

        public GraphvizAlgorithm(IEdgeListGraph<TVertex, TEdge> graph)
        {
            visitedGraph = graph ?? throw new ArgumentNullException(nameof(graph));
        }

        public event FormatVertexEventHandler<TVertex> FormatVertex;

        public event FormatEdgeAction<TVertex, TEdge> FormatEdge;

        /// <summary>Builds the DOT text, one statement a line (lines end in "\r\n").</summary>
        public string Generate()
        {
            var dot = new StringBuilder();
            var ids = new Dictionary<TVertex, int>();
            dot.Append("digraph G {\r\n");

            foreach (TVertex vertex in visitedGraph.Vertices)
            {
                ids[vertex] = ids.Count;
                var format = new GraphvizVertex();
                FormatVertex?.Invoke(this, new FormatVertexEventArgs<TVertex>(vertex, format));
                string label = format.Label ?? Convert.ToString(vertex);
                dot.Append(ids[vertex]).Append(" [label=").Append(Quote(label)).Append("];\r\n");
            }

            foreach (TEdge edge in visitedGraph.Edges)
            {
                var format = new GraphvizEdge();
                FormatEdge?.Invoke(this, new FormatEdgeEventArgs<TVertex, TEdge>(edge, format));
                dot.Append(ids[edge.Source]).Append(" -> ").Append(ids[edge.Target]);
                if (!string.IsNullOrEmpty(format.Label?.Value))
                {
                    dot.Append(" [label=").Append(Quote(format.Label.Value)).Append("]");
                }
                dot.Append(";\r\n");
            }

            dot.Append("}");
            return dot.ToString();
        }

        private static string Quote(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
