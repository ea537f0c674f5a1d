/*
 * Shows the DataTable given to showDatatable in an editable grid bound straight to it, so cell
 * edits and added or deleted rows change that same table. Export and Update first commit the cell
 * being edited, then hand the table and its name to the owning DatabaseExplorer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// Shows a table of the project database in an editable grid; exports it to the project folder or writes the
    /// edited rows back to the database, through the Dataset Exploration window that opened it.
    /// </summary>
    public class TableExplorer : MetroForm
    {
        private DataGridView gridTable;
        private MetroLabel lbTableName;
        private MetroLabel lbNumItems;
        private MetroButton btExport;
        private MetroButton btUpdate;
        private MetroButton btReturn;

        /// <summary>
        /// The bound table, which holds the user's edits between showDatatable and the button
        /// clicks.
        /// </summary>
        private DataTable table;
        private string tablename;

        public TableExplorer()
        {
            InitializeComponent();
        }

        /// <summary>Shows the table.</summary>
        /// <param name="dt">The rows of the table.</param>
        /// <param name="tablename">Name of the table ("temptable" for a result not kept in the database).</param>
        public void showDatatable(DataTable dt, string tablename)
        {
            table = dt;
            this.tablename = tablename;
            gridTable.DataSource = table;
            lbTableName.Text = "Table: " + tablename;
            // The count is taken once here and again only after an update.
            lbNumItems.Text = table.Rows.Count + " rows";
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited; without it, the last typed value would
            // not yet be in the table.
            gridTable.EndEdit();
            ((DatabaseExplorer)Owner).exportTable(table, tablename);
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            gridTable.EndEdit();
            ((DatabaseExplorer)Owner).updateTable(table, tablename);
            // The row count is read again after the owner has handled the table.
            lbNumItems.Text = table.Rows.Count + " rows";
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            gridTable = new DataGridView();
            lbTableName = new MetroLabel();
            lbNumItems = new MetroLabel();
            btExport = new MetroButton();
            btUpdate = new MetroButton();
            btReturn = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)gridTable).BeginInit();
            SuspendLayout();

            lbTableName.AutoSize = true;
            lbTableName.Location = new Point(23, 63);
            lbTableName.FontWeight = MetroLabelWeight.Bold;
            lbTableName.Name = "lbTableName";

            lbNumItems.AutoSize = true;
            lbNumItems.Location = new Point(700, 63);
            lbNumItems.Name = "lbNumItems";

            gridTable.Location = new Point(23, 90);
            gridTable.Size = new Size(854, 450);
            gridTable.BackgroundColor = Color.White;
            gridTable.AllowUserToAddRows = true;
            gridTable.AllowUserToDeleteRows = true;
            gridTable.Name = "gridTable";

            btExport.Location = new Point(23, 555);
            btExport.Size = new Size(120, 30);
            btExport.Text = "Export to CSV";
            btExport.Name = "btExport";
            btExport.Click += new EventHandler(btExport_Click);

            btUpdate.Location = new Point(153, 555);
            btUpdate.Size = new Size(120, 30);
            btUpdate.Text = "Update table";
            btUpdate.Name = "btUpdate";
            btUpdate.Click += new EventHandler(btUpdate_Click);

            btReturn.Location = new Point(777, 555);
            btReturn.Size = new Size(100, 30);
            btReturn.Text = "Close";
            btReturn.Name = "btReturn";
            btReturn.Click += new EventHandler(btReturn_Click);

            ClientSize = new Size(900, 600);
            Controls.AddRange(new Control[] { lbTableName, lbNumItems, gridTable, btExport, btUpdate, btReturn });
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            Resizable = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TableExplorer";
            Text = "Table Explorer";
            ((System.ComponentModel.ISupportInitialize)gridTable).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
