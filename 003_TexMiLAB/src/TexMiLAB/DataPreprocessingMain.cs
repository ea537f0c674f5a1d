/*
 * Menu form for the pre-processing tools. Each tile's click handler, hooked up in
 * InitializeComponent, creates a new tool form and shows it modally with this menu as owner, so
 * the menu stays blocked until that tool closes. The exit tile closes the menu itself.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using TexMiLAB.Preprocessing;

namespace TexMiLAB
{
    //Data preprocessing module
    public partial class DataPreprocessingMain : MetroForm
    {
        public DataPreprocessingMain()
        {
            InitializeComponent();
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //File conversion
        private void tileFileConversion_Click(object sender, EventArgs e)
        {
            // A new instance on every click means no tool state carries over from an earlier
            // opening.
            FileConvert f1 = new FileConvert();
            f1.ShowDialog(this);       
        }

        private void tileDatasetConversion_Click(object sender, EventArgs e)
        {
            DatasetConvert f1 = new DatasetConvert();
            f1.ShowDialog(this);
        }

        private void tileTextModification_Click(object sender, EventArgs e)
        {
            TextModify f1 = new TextModify();
            f1.ShowDialog(this);
        }

        private void tileNLP_Click(object sender, EventArgs e)
        {
            NLProcess f1 = new NLProcess();
            f1.ShowDialog(this);
        }
    }
}
