// Stand-in for ScottPlot 4's FormsPlot (ScottPlot.WinForms): a control that shows its Plot, drawn with System.Drawing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScottPlot
{
    public class FormsPlot : UserControl
    {
        public Plot Plot { get; }

        public FormsPlot()
        {
            DoubleBuffered = true;
            Plot = new Plot(Width, Height);
        }

        /// <summary>Redraws the control from the current plot.</summary>
        public void Render()
        {
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Plot.Resize(Width, Height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Plot.Render(e.Graphics);
        }
    }
}
