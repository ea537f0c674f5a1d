// Stand-in for the Rivers graph library (Rivers.Analysis.Traversal), which is not served.
using System;
using System.Collections.Generic;

namespace Rivers.Analysis.Traversal
{
    /// <summary>
    /// A walk over a graph that reports each node the first time it is reached.
    /// </summary>
    public interface ITraversal
    {
        event EventHandler<NodeEventArgs> NodeDiscovered;

        void Run(Node entrypoint);
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Node node)
        {
            Node = node;
        }

        public Node Node { get; }
    }

    /// <summary>
    /// Depth-first walk along the outgoing edges, starting at the entry point (which is discovered first).
    /// </summary>
    public class DepthFirstTraversal : ITraversal
    {
        public event EventHandler<NodeEventArgs> NodeDiscovered;

        public void Run(Node entrypoint)
        {
            HashSet<Node> visited = new HashSet<Node>();
            Stack<Node> stack = new Stack<Node>();
            stack.Push(entrypoint);
            while (stack.Count > 0)
            {
                Node node = stack.Pop();
                if (!visited.Add(node))
                    continue;
                NodeDiscovered?.Invoke(this, new NodeEventArgs(node));

                // push in reverse so the first edge is walked first
                for (int i = node.OutgoingEdges.Count - 1; i >= 0; i--)
                {
                    Node next = node.OutgoingEdges[i].Target;
                    if (!visited.Contains(next))
                        stack.Push(next);
                }
            }
        }
    }

    /// <summary>
    /// Records the nodes a traversal discovers, in the order they are discovered.
    /// </summary>
    public class TraversalOrderRecorder
    {
        private readonly List<Node> traversal = new List<Node>();

        public TraversalOrderRecorder(ITraversal traversal)
        {
            traversal.NodeDiscovered += (sender, e) => this.traversal.Add(e.Node);
        }

        public IList<Node> GetTraversal() => traversal.AsReadOnly();
    }
}
