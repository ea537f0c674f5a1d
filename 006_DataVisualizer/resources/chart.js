/* chart.js - a small stand-in for Chart.js 2.x, written for the Data Visualizer templates: new Chart(canvas or id, {type, data, options})
   draws bar, horizontalBar, line, pie, doughnut, radar, bubble and scatter charts on a canvas. Options read: title, legend,
   scales.xAxes[0] / yAxes[0] (stacked, ticks.min/max, scaleLabel) and scale.ticks.min/max (radar). Points with a "tag" get it as a label. */
(function (global) {
    var palette = ["#FF0000", "#0000FF", "#008000", "#FF00FF", "#800000", "#00FF00", "#808080"];

    function num(v, d) { return (v === undefined || v === null || v === "" || isNaN(+v)) ? d : +v; }
    function axisOpt(o, name) { return (o.scales && o.scales[name] && o.scales[name][0]) || {}; }
    function alpha(color, a) {
        var m = /^#([0-9a-f]{2})([0-9a-f]{2})([0-9a-f]{2})$/i.exec(color || "");
        return m ? "rgba(" + parseInt(m[1], 16) + "," + parseInt(m[2], 16) + "," + parseInt(m[3], 16) + "," + a + ")" : color;
    }
    function range(values, ticks) {
        var lo = Math.min.apply(null, values), hi = Math.max.apply(null, values);
        if (!isFinite(lo)) { lo = 0; hi = 1; }
        if (ticks.min === undefined && ticks.max === undefined) { var pad = (hi - lo) * 0.05 || 1; lo -= pad; hi += pad; }
        lo = num(ticks.min, lo); hi = num(ticks.max, hi);
        if (hi <= lo) hi = lo + 1;
        return { min: lo, max: hi };
    }
    function steps(r) {
        var span = r.max - r.min, step = Math.pow(10, Math.floor(Math.log(span / 5) / Math.LN10)), out = [];
        [1, 2, 5, 10].some(function (m) { if (span / (step * m) <= 10) { step *= m; return true; } return false; });
        var digits = Math.max(0, -Math.floor(Math.log(step) / Math.LN10));
        for (var k = Math.ceil(r.min / step - 1e-9); k * step <= r.max + step * 1e-9; k++) out.push(+(k * step).toFixed(digits));
        return out;
    }

    function Chart(item, config) {
        var canvas = typeof item === "string" ? document.getElementById(item) : (item.canvas || item);
        this.canvas = canvas;
        this.ctx = canvas.getContext("2d");
        this.config = config;
        this.data = config.data || { datasets: [] };
        this.options = config.options || {};
        this.draw();
    }

    Chart.prototype.draw = function () {
        var c = this.ctx, o = this.options, W = this.canvas.width, H = this.canvas.height, type = this.config.type, top = 8;
        c.clearRect(0, 0, W, H);
        c.fillStyle = "#333";
        c.textBaseline = "middle";
        if (o.title && o.title.display) {
            c.font = "bold 16px sans-serif"; c.textAlign = "center";
            c.fillText(o.title.text, W / 2, top + 10); top += 26;
        }
        c.font = "12px sans-serif";
        if (!o.legend || o.legend.display !== false) top = this.legend(top, type);
        var area = { l: 70, t: top + 10, r: W - 25, b: H - 45 };
        var draw = { bar: bars, horizontalBar: bars, line: line, scatter: points, bubble: points, pie: pie, doughnut: pie, radar: radar }[type] || bars;
        draw.call(this, c, area, type);
    };

    Chart.prototype.legend = function (top, type) {
        var c = this.ctx, items = [], ds = this.data.datasets || [];
        if (type === "pie" || type === "doughnut") {
            (this.data.labels || []).forEach(function (l, i) { items.push([l, (ds[0].backgroundColor || palette)[i]]); });
        } else {
            ds.forEach(function (d, i) { if (d.label !== undefined) items.push([d.label, d.backgroundColor || d.borderColor || d.pointBackgroundColor || palette[i % 7]]); });
        }
        if (!items.length) return top;
        var x = 10, y = top + 10;
        c.textAlign = "left";
        items.forEach(function (it) {
            var w = c.measureText(String(it[0])).width + 30;
            if (x + w > this.canvas.width) { x = 10; y += 18; }
            c.fillStyle = it[1]; c.fillRect(x, y - 6, 14, 12);
            c.fillStyle = "#333"; c.fillText(String(it[0]), x + 18, y);
            x += w;
        }, this);
        return y + 10;
    };

    // Axis lines, grid and tick labels; dir "y" is a vertical value axis, "x" a horizontal one.
    function grid(c, a, r, dir, title) {
        c.strokeStyle = "#ddd"; c.fillStyle = "#333"; c.lineWidth = 1;
        steps(r).forEach(function (v) {
            c.beginPath();
            if (dir === "y") {
                var y = a.b - (v - r.min) / (r.max - r.min) * (a.b - a.t);
                c.moveTo(a.l, y); c.lineTo(a.r, y); c.textAlign = "right"; c.fillText(v, a.l - 6, y);
            } else {
                var x = a.l + (v - r.min) / (r.max - r.min) * (a.r - a.l);
                c.moveTo(x, a.t); c.lineTo(x, a.b); c.textAlign = "center"; c.fillText(v, x, a.b + 12);
            }
            c.stroke();
        });
        if (title && title.display) {
            c.textAlign = "center";
            if (dir === "y") { c.save(); c.translate(14, (a.t + a.b) / 2); c.rotate(-Math.PI / 2); c.fillText(title.labelString, 0, 0); c.restore(); }
            else c.fillText(title.labelString, (a.l + a.r) / 2, a.b + 32);
        }
        c.strokeStyle = "#666"; c.beginPath(); c.moveTo(a.l, a.t); c.lineTo(a.l, a.b); c.lineTo(a.r, a.b); c.stroke();
    }

    function bars(c, a, type) {
        var o = this.options, labels = this.data.labels || [], ds = this.data.datasets, horiz = type === "horizontalBar";
        var vo = axisOpt(o, horiz ? "xAxes" : "yAxes"), stacked = !!vo.stacked, all = [0];
        labels.forEach(function (l, i) {
            var pos = 0, neg = 0;
            ds.forEach(function (d) { var v = num(d.data[i], 0); if (stacked) { if (v > 0) pos += v; else neg += v; } else all.push(v); });
            if (stacked) all.push(pos, neg);
        });
        var r = range(all, vo.ticks || {}), n = labels.length || 1, span = horiz ? a.b - a.t : a.r - a.l, gw = span / n;
        grid(c, a, r, horiz ? "x" : "y");
        function at(v) { v = Math.max(r.min, Math.min(r.max, v)); return horiz ? a.l + (v - r.min) / (r.max - r.min) * (a.r - a.l) : a.b - (v - r.min) / (r.max - r.min) * (a.b - a.t); }
        labels.forEach(function (l, i) {
            var base = (horiz ? a.t : a.l) + i * gw, pos = 0, neg = 0, bw = stacked ? gw * 0.8 : gw * 0.8 / ds.length;
            c.fillStyle = "#333"; c.textAlign = horiz ? "right" : "center";
            if (horiz) c.fillText(l, a.l - 6, base + gw / 2); else c.fillText(l, base + gw / 2, a.b + 12);
            ds.forEach(function (d, k) {
                var v = num(d.data[i], 0), from = 0;
                if (stacked) { from = v > 0 ? pos : neg; if (v > 0) pos += v; else neg += v; }
                var p0 = at(from), p1 = at(from + v), off = base + gw * 0.1 + (stacked ? 0 : k * bw);
                c.fillStyle = d.backgroundColor || palette[k % 7];
                if (horiz) c.fillRect(Math.min(p0, p1), off, Math.abs(p1 - p0), bw);
                else c.fillRect(off, Math.min(p0, p1), bw, Math.abs(p1 - p0));
            });
        });
    }

    function line(c, a) {
        var o = this.options, labels = this.data.labels || [], ds = this.data.datasets;
        var xo = axisOpt(o, "xAxes"), yo = axisOpt(o, "yAxes"), numeric = labels.every(function (l) { return !isNaN(+l); });
        var xr = numeric ? range(labels.map(Number), xo.ticks || {}) : null, ys = [];
        ds.forEach(function (d) { d.data.forEach(function (v) { ys.push(+v); }); });
        var yr = range(ys, yo.ticks || {});
        if (numeric) grid(c, a, xr, "x", xo.scaleLabel);
        grid(c, a, yr, "y", yo.scaleLabel);
        function px(i) { return numeric ? a.l + (labels[i] - xr.min) / (xr.max - xr.min) * (a.r - a.l) : a.l + (i + 0.5) * (a.r - a.l) / labels.length; }
        function py(v) { return a.b - (v - yr.min) / (yr.max - yr.min) * (a.b - a.t); }
        if (!numeric) labels.forEach(function (l, i) { c.textAlign = "center"; c.fillStyle = "#333"; c.fillText(l, px(i), a.b + 12); });
        ds.forEach(function (d, k) {
            var col = d.borderColor || palette[k % 7];
            c.strokeStyle = col; c.fillStyle = col; c.lineWidth = 2; c.beginPath();
            d.data.forEach(function (v, i) { if (i) c.lineTo(px(i), py(+v)); else c.moveTo(px(i), py(+v)); });
            c.stroke();
            d.data.forEach(function (v, i) { c.beginPath(); c.arc(px(i), py(+v), 3, 0, 2 * Math.PI); c.fill(); });
        });
        c.lineWidth = 1;
    }

    function points(c, a, type) {
        var o = this.options, ds = this.data.datasets, xs = [], ys = [];
        var xo = axisOpt(o, "xAxes"), yo = axisOpt(o, "yAxes");
        ds.forEach(function (d) { d.data.forEach(function (p) { xs.push(+p.x); ys.push(+p.y); }); });
        var xr = range(xs, xo.ticks || {}), yr = range(ys, yo.ticks || {});
        grid(c, a, xr, "x", xo.scaleLabel);
        grid(c, a, yr, "y", yo.scaleLabel);
        ds.forEach(function (d, k) {
            var col = d.pointBackgroundColor || d.backgroundColor || palette[k % 7];
            d.data.forEach(function (p) {
                var x = a.l + (p.x - xr.min) / (xr.max - xr.min) * (a.r - a.l), y = a.b - (p.y - yr.min) / (yr.max - yr.min) * (a.b - a.t);
                var rad = type === "bubble" ? num(p.r, 3) : num(d.pointRadius, 3);
                c.fillStyle = type === "bubble" ? alpha(col, 0.5) : col;
                c.beginPath(); c.arc(x, y, rad, 0, 2 * Math.PI); c.fill();
                if (type === "bubble") { c.strokeStyle = col; c.stroke(); }
                if (p.tag !== undefined) { c.fillStyle = "#333"; c.textAlign = "left"; c.fillText(p.tag, x + rad + 3, y); }
            });
        });
    }

    function pie(c, a, type) {
        var d = this.data.datasets[0], vals = d.data.map(Number), total = vals.reduce(function (s, v) { return s + v; }, 0) || 1;
        var cx = (a.l + a.r) / 2, cy = (a.t + a.b) / 2, rad = Math.min(a.r - a.l, a.b - a.t) / 2, ang = -Math.PI / 2;
        vals.forEach(function (v, i) {
            var end = ang + v / total * 2 * Math.PI, mid = (ang + end) / 2;
            c.fillStyle = (d.backgroundColor || palette)[i]; c.beginPath(); c.moveTo(cx, cy); c.arc(cx, cy, rad, ang, end); c.closePath(); c.fill();
            c.strokeStyle = "#fff"; c.lineWidth = 2; c.stroke();
            c.fillStyle = "#fff"; c.textAlign = "center";
            c.fillText(Math.round(v / total * 100) + "%", cx + Math.cos(mid) * rad * 0.75, cy + Math.sin(mid) * rad * 0.75);
            ang = end;
        });
        if (type === "doughnut") { c.fillStyle = "#fff"; c.beginPath(); c.arc(cx, cy, rad / 2, 0, 2 * Math.PI); c.fill(); }
        c.lineWidth = 1;
    }

    function radar(c, a) {
        var o = this.options, labels = this.data.labels || [], ds = this.data.datasets, vals = [], n = labels.length || 1;
        ds.forEach(function (d) { d.data.forEach(function (v) { vals.push(+v); }); });
        var r = range(vals.concat([0]), (o.scale && o.scale.ticks) || {}), cx = (a.l + a.r) / 2, cy = (a.t + a.b) / 2;
        var rad = Math.min(a.r - a.l, a.b - a.t) / 2 - 20;
        function pt(i, v) { var t = -Math.PI / 2 + i * 2 * Math.PI / n, f = (Math.max(r.min, Math.min(r.max, v)) - r.min) / (r.max - r.min); return [cx + Math.cos(t) * rad * f, cy + Math.sin(t) * rad * f]; }
        c.strokeStyle = "#ddd";
        steps(r).forEach(function (v) {
            c.beginPath(); for (var i = 0; i <= n; i++) { var p = pt(i % n, v); if (i) c.lineTo(p[0], p[1]); else c.moveTo(p[0], p[1]); } c.stroke();
            c.fillStyle = "#666"; c.textAlign = "left"; c.fillText(v, pt(0, v)[0] + 4, pt(0, v)[1]);
        });
        labels.forEach(function (l, i) {
            var p = pt(i, r.max); c.beginPath(); c.moveTo(cx, cy); c.lineTo(p[0], p[1]); c.stroke();
            var q = [cx + (p[0] - cx) * 1.08, cy + (p[1] - cy) * 1.08]; c.fillStyle = "#333"; c.textAlign = "center"; c.fillText(l, q[0], q[1]);
        });
        ds.forEach(function (d, k) {
            var col = d.borderColor || palette[k % 7];
            c.beginPath(); d.data.forEach(function (v, i) { var p = pt(i, +v); if (i) c.lineTo(p[0], p[1]); else c.moveTo(p[0], p[1]); }); c.closePath();
            if (d.fill !== false) { c.fillStyle = alpha(col, 0.2); c.fill(); }
            c.strokeStyle = col; c.lineWidth = 2; c.stroke(); c.lineWidth = 1;
        });
    }

    global.Chart = Chart;
})(this);
