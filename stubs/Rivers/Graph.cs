// Stand-in for the Rivers graph library (Rivers.Graph, Node, Edge), which is not served.
using System.Collections;
using System.Collections.Generic;

namespace Rivers
{
    /// <summary>
    /// A directed graph of named nodes.
    /// </summary>
    public class Graph
    {
        public Graph()
        {
            Nodes = new NodeCollection(this);
            Edges = new EdgeCollection(this);
        }

        public NodeCollection Nodes { get; }

        public EdgeCollection Edges { get; }
    }

    /// <summary>
    /// A node of a graph with its outgoing edges.
    /// </summary>
    public class Node
    {
        public Node(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Graph ParentGraph { get; internal set; }

        public IList<Edge> OutgoingEdges { get; } = new List<Edge>();

        public override string ToString() => Name;
    }

    /// <summary>
    /// A directed edge from a source node to a target node.
    /// </summary>
    public class Edge
    {
        public Edge(Node source, Node target)
        {
            Source = source;
            Target = target;
        }

        public Node Source { get; }

        public Node Target { get; }
    }

    /// <summary>
    /// The nodes of a graph, looked up by name.
    /// </summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly Graph graph;
        private readonly Dictionary<string, Node> nodes = new Dictionary<string, Node>();
        private readonly List<Node> order = new List<Node>();

        internal NodeCollection(Graph graph)
        {
            this.graph = graph;
        }

        public Node this[string name] => nodes[name];

        public int Count => order.Count;

        public bool Contains(string name) => nodes.ContainsKey(name);

        public void Add(Node node)
        {
            nodes.Add(node.Name, node);
            order.Add(node);
            node.ParentGraph = graph;
        }

        public IEnumerator<Node> GetEnumerator() => order.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The edges of a graph; an edge is added between two nodes already in the graph, named by their names.
    /// </summary>
    public class EdgeCollection : IEnumerable<Edge>
    {
        private readonly Graph graph;
        private readonly List<Edge> edges = new List<Edge>();

        internal EdgeCollection(Graph graph)
        {
            this.graph = graph;
        }

        public int Count => edges.Count;

        public Edge Add(string sourceName, string targetName)
        {
            Edge edge = new Edge(graph.Nodes[sourceName], graph.Nodes[targetName]);
            edge.Source.OutgoingEdges.Add(edge);
            edges.Add(edge);
            return edge;
        }

        public IEnumerator<Edge> GetEnumerator() => edges.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
