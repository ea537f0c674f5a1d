/* vis.js - a small stand-in for vis.js Network, written for the Data Visualizer's network template: vis.parseDOTNetwork(dot) reads
   Graphviz DOT text (nodes "id [label=...]", edges "a -> b" or "a -- b" with an optional label) and new vis.Network(container, data, options)
   draws it on a canvas with a force-directed layout. Nodes can be dragged with the mouse. */
var vis = (function () {
    function parseDOTNetwork(dot) {
        var tokens = dot.match(/"(?:[^"\\]|\\.)*"|->|--|-?[\w.]+|[{}\[\];=,]/g) || [], i = 0, nodes = {}, order = [], edges = [];
        function unquote(t) { return t.charAt(0) === '"' ? t.slice(1, -1).replace(/\\(.)/g, "$1") : t; }
        function node(id) { if (!nodes[id]) { nodes[id] = { id: id, label: id }; order.push(id); } return nodes[id]; }
        function attrs() {
            var a = {};
            while (tokens[i] === "[") {
                i++;
                while (i < tokens.length && tokens[i] !== "]") {
                    var k = unquote(tokens[i++]);
                    if (tokens[i] === "=") { i++; a[k] = unquote(tokens[i++]); }
                    if (tokens[i] === "," || tokens[i] === ";") i++;
                }
                i++;
            }
            return a;
        }
        while (i < tokens.length && tokens[i] !== "{") i++;
        i++;
        while (i < tokens.length && tokens[i] !== "}") {
            if (tokens[i] === ";") { i++; continue; }
            var chain = [unquote(tokens[i++])], ops = [];
            while (tokens[i] === "->" || tokens[i] === "--") { ops.push(tokens[i++]); chain.push(unquote(tokens[i++])); }
            var a = attrs();
            if (chain[0] === "node" || chain[0] === "edge" || chain[0] === "graph") continue;
            if (!ops.length) {
                var n = node(chain[0]);
                if (a.label !== undefined) n.label = a.label;
            } else {
                for (var k = 0; k < ops.length; k++) {
                    node(chain[k]); node(chain[k + 1]);
                    edges.push({ from: chain[k], to: chain[k + 1], label: a.label || "", arrows: ops[k] === "->" ? "to" : "" });
                }
            }
        }
        return { nodes: order.map(function (id) { return nodes[id]; }), edges: edges, options: {} };
    }

    function Network(container, data, options) {
        var canvas = document.createElement("canvas"), c = canvas.getContext("2d");
        canvas.width = container.clientWidth || 800;
        canvas.height = container.clientHeight || 600;
        container.appendChild(canvas);
        var W = canvas.width, H = canvas.height, nodes = data.nodes, edges = data.edges, pos = {}, n = nodes.length;

        // Start on a circle, then spread with Fruchterman-Reingold steps.
        nodes.forEach(function (v, k) { pos[v.id] = { x: W / 2 + Math.cos(2 * Math.PI * k / n) * W / 3, y: H / 2 + Math.sin(2 * Math.PI * k / n) * H / 3 }; });
        var ideal = Math.sqrt(W * H / Math.max(n, 1)) * 0.6;
        for (var it = 0, temp = W / 10; it < 300; it++, temp *= 0.985) {
            var disp = {};
            nodes.forEach(function (v) { disp[v.id] = { x: 0, y: 0 }; });
            nodes.forEach(function (v) {
                nodes.forEach(function (u) {
                    if (u === v) return;
                    var dx = pos[v.id].x - pos[u.id].x, dy = pos[v.id].y - pos[u.id].y, d = Math.sqrt(dx * dx + dy * dy) || 0.01, f = ideal * ideal / d;
                    disp[v.id].x += dx / d * f; disp[v.id].y += dy / d * f;
                });
            });
            edges.forEach(function (e) {
                var dx = pos[e.from].x - pos[e.to].x, dy = pos[e.from].y - pos[e.to].y, d = Math.sqrt(dx * dx + dy * dy) || 0.01, f = d * d / ideal;
                disp[e.from].x -= dx / d * f; disp[e.from].y -= dy / d * f;
                disp[e.to].x += dx / d * f; disp[e.to].y += dy / d * f;
            });
            nodes.forEach(function (v) {
                var d = disp[v.id], l = Math.sqrt(d.x * d.x + d.y * d.y) || 1, p = pos[v.id];
                p.x = Math.min(W - 40, Math.max(40, p.x + d.x / l * Math.min(l, temp)));
                p.y = Math.min(H - 20, Math.max(20, p.y + d.y / l * Math.min(l, temp)));
            });
        }

        function draw() {
            c.clearRect(0, 0, W, H);
            c.font = "14px sans-serif"; c.textAlign = "center"; c.textBaseline = "middle";
            edges.forEach(function (e) {
                var a = pos[e.from], b = pos[e.to], ang = Math.atan2(b.y - a.y, b.x - a.x);
                c.strokeStyle = "#2B7CE9"; c.lineWidth = 1;
                c.beginPath(); c.moveTo(a.x, a.y); c.lineTo(b.x, b.y); c.stroke();
                if (e.arrows === "to") {
                    var tx = b.x - Math.cos(ang) * 22, ty = b.y - Math.sin(ang) * 14;
                    c.fillStyle = "#2B7CE9"; c.beginPath(); c.moveTo(tx, ty);
                    c.lineTo(tx - 10 * Math.cos(ang - 0.4), ty - 10 * Math.sin(ang - 0.4));
                    c.lineTo(tx - 10 * Math.cos(ang + 0.4), ty - 10 * Math.sin(ang + 0.4)); c.fill();
                }
                if (e.label) { c.fillStyle = "#333"; c.fillText(e.label, (a.x + b.x) / 2, (a.y + b.y) / 2 - 8); }
            });
            nodes.forEach(function (v) {
                var p = pos[v.id], w = c.measureText(v.label).width + 16;
                c.fillStyle = "#D2E5FF"; c.strokeStyle = "#2B7CE9";
                c.beginPath(); c.ellipse(p.x, p.y, w / 2, 13, 0, 0, 2 * Math.PI); c.fill(); c.stroke();
                c.fillStyle = "#000"; c.fillText(v.label, p.x, p.y);
            });
        }

        var dragged = null;
        canvas.addEventListener("mousedown", function (ev) {
            nodes.forEach(function (v) { if (Math.abs(pos[v.id].x - ev.offsetX) < 20 && Math.abs(pos[v.id].y - ev.offsetY) < 13) dragged = v; });
        });
        canvas.addEventListener("mousemove", function (ev) { if (dragged) { pos[dragged.id].x = ev.offsetX; pos[dragged.id].y = ev.offsetY; draw(); } });
        canvas.addEventListener("mouseup", function () { dragged = null; });
        draw();
        this.canvas = canvas;
        this.positions = pos;
    }

    return { parseDOTNetwork: parseDOTNetwork, network: { convertDot: parseDOTNetwork }, Network: Network };
})();
