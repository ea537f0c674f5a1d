// Stand-in for MetroFramework (MetroModernUI): MetroForm as a plain WinForms Form.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { None, FixedSingle }
    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow, Default }

    public class MetroForm : Form
    {
        private MetroFormBorderStyle borderStyle = MetroFormBorderStyle.None;
        private bool resizable = true;
        private MetroColorStyle style = MetroColorStyle.Blue;
        private MetroThemeStyle theme = MetroThemeStyle.Light;

        public MetroForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
        }

        /// <summary>
        /// A form left to the finalizer is not disposed there: under Mono that would lay out its owner from the finalizer's thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                base.Dispose(disposing);
        }

        /// <summary>
        /// A window left to the finalizer removes itself from its owner there: under Mono that would lay out this form from the
        /// finalizer's thread, so the layout is left to the form's own thread.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!InvokeRequired)
                base.OnLayout(levent);
        }

        public MetroFormBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; applyBorder(); }
        }

        public bool Resizable
        {
            get { return resizable; }
            set { resizable = value; applyBorder(); }
        }

        public MetroFormShadowType ShadowType { get; set; }

        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; BackColor = MetroStyle.Back(value); ForeColor = MetroStyle.Fore(value); }
        }

        /// <summary>Metro forms show their title inside the window, at the top left.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font("Segoe UI", 18f, FontStyle.Regular, GraphicsUnit.Point))
            using (Brush brush = new SolidBrush(theme == MetroThemeStyle.Dark ? Color.White : Color.Black))
            {
                e.Graphics.DrawString(Text, font, brush, 20, 20);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        void applyBorder()
        {
            FormBorderStyle = resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
        }
    }
}
