/*
 * Menu window whose tiles either close it or open one of two other forms as modal dialogs owned by
 * it.
 */
using System;

namespace TexMiLAB
{
    public partial class NetworkMain : MetroFramework.Forms.MetroForm
    {
        public NetworkMain()
        {
            InitializeComponent();
        }
        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void tileDeepNN_Click(object sender, EventArgs e)
        {
            NetworkDeep frm = new NetworkDeep();
            // ShowDialog blocks until the opened form closes and disables this menu meanwhile, so
            // only one child form is open at a time.
            frm.ShowDialog(this);
        }
        private void tileUtilities_Click(object sender, EventArgs e)
        {
            NetworkMatrixUtilities frm = new NetworkMatrixUtilities();
            frm.ShowDialog(this);
        }
    }
}
