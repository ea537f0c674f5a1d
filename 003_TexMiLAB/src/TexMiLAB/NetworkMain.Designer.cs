namespace TexMiLAB
{
    partial class NetworkMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkMain));
            this.tileDeepNN = new MetroFramework.Controls.MetroTile();
            this.tileUtilities = new MetroFramework.Controls.MetroTile();
            this.btExit = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // tileDeepNN
            // 
            this.tileDeepNN.ActiveControl = null;
            this.tileDeepNN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileDeepNN.Location = new System.Drawing.Point(23, 148);
            this.tileDeepNN.Name = "tileDeepNN";
            this.tileDeepNN.Size = new System.Drawing.Size(233, 111);
            this.tileDeepNN.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileDeepNN.TabIndex = 2;
            this.tileDeepNN.Text = "Deep Neural Network";
            this.tileDeepNN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileDeepNN.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileDeepNN.TileImage = ((System.Drawing.Image)(resources.GetObject("tileDeepNN.TileImage")));
            this.tileDeepNN.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileDeepNN.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileDeepNN.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileDeepNN.UseSelectable = true;
            this.tileDeepNN.UseStyleColors = true;
            this.tileDeepNN.UseTileImage = true;
            this.tileDeepNN.Click += new System.EventHandler(this.tileDeepNN_Click);
            // 
            // tileUtilities
            // 
            this.tileUtilities.ActiveControl = null;
            this.tileUtilities.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tileUtilities.Location = new System.Drawing.Point(23, 278);
            this.tileUtilities.Name = "tileUtilities";
            this.tileUtilities.Size = new System.Drawing.Size(233, 111);
            this.tileUtilities.Style = MetroFramework.MetroColorStyle.Silver;
            this.tileUtilities.TabIndex = 4;
            this.tileUtilities.Text = "Matrix Utilities";
            this.tileUtilities.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tileUtilities.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.tileUtilities.TileImage = ((System.Drawing.Image)(resources.GetObject("tileUtilities.TileImage")));
            this.tileUtilities.TileImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tileUtilities.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileUtilities.TileTextFontWeight = MetroFramework.MetroTileTextWeight.Bold;
            this.tileUtilities.UseSelectable = true;
            this.tileUtilities.UseStyleColors = true;
            this.tileUtilities.UseTileImage = true;
            this.tileUtilities.Click += new System.EventHandler(this.tileUtilities_Click);
            // 
            // btExit
            // 
            this.btExit.ActiveControl = null;
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Location = new System.Drawing.Point(207, 5);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(82, 70);
            this.btExit.Style = MetroFramework.MetroColorStyle.White;
            this.btExit.TabIndex = 9;
            this.btExit.TabStop = false;
            this.btExit.Theme = MetroFramework.MetroThemeStyle.Light;
            this.btExit.TileImage = ((System.Drawing.Image)(resources.GetObject("btExit.TileImage")));
            this.btExit.TileImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExit.UseSelectable = true;
            this.btExit.UseTileImage = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // NetworkMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(290, 740);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.tileUtilities);
            this.Controls.Add(this.tileDeepNN);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkMain";
            this.Resizable = false;
            this.Text = "Neural Networks";
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTile tileDeepNN;
        private MetroFramework.Controls.MetroTile tileUtilities;
        private MetroFramework.Controls.MetroTile btExit;
    }
}
