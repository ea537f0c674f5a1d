/*
 * Shows a fixed-size window with an exit tile and two tiles that each launch an external
 * annotation program. Each launch handler looks up the program's path by key in a settings text
 * file beside the executable and checks that the file exists. It then starts the program with two
 * quoted arguments: the program's own folder and the project folder from Program. A bad key or
 * path is shown in an error box and nothing is launched.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// CAT: Window class
    /// </summary>
    public class DataAnnotationMain : MetroForm
    {
        private IContainer components;
        private MetroTile btExit;
        private MetroTile tileVideoAnnotator;
        private MetroTile tileTextAnnotator;

        #region Constructor
        /// <summary>
        /// CONSTR: Create a new form
        /// </summary>
        public DataAnnotationMain()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the button 'Exit'. Close the window and return to superordinate window.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'Text Annotation'. Starts the text annotation system.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileTextAnnotator_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the settings read and the process start, and both the
                // success path and the caught-error path reset it.
                Cursor.Current = Cursors.WaitCursor;

                // A missing key yields null, and File.Exists(null) is false, so an absent key and
                // a wrong path both produce the same error.
                var path = readSetting("youta_path");

                if (!File.Exists(path))
                    throw new ArgumentException("Verify that the path of Text Annotator specified in the attribute 'youta_path' of the file 'TexMiLAB_settings.txt' can be found.");

                //Use ProcessStartInfo class
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                // Quoting keeps paths with spaces as single arguments; for C:\Tools\a.exe and a
                // project folder D:\proj\ this gives "C:\Tools" "D:\proj", since the folder's last
                // character is dropped.
                startInfo.Arguments = $"\"{Path.GetDirectoryName(path)}\" \"{Program.projectFolder.Remove(Program.projectFolder.Length-1)}\"";

                // Process.Start returns without waiting for the program to exit, so this window
                // stays usable.
                Process.Start(startInfo);
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so a settings line
                // holding only the key also lands here, because readSetting's Substring runs past
                // its end; a missing settings file raises FileNotFoundException, which is not
                // caught here.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'Video Annotation'. Starts the video annotation system.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileVideoAnnotator_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Same sequence as the text tile, reading the video_path key instead.
                var path = readSetting("video_path");

                if (!File.Exists(path))
                    throw new ArgumentException("Verify that the path of Video Annotator specified in the attribute 'video_path' of the file 'TexMiLAB_settings.txt' can be found.");

                //Use ProcessStartInfo class
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                startInfo.Arguments = $"\"{Path.GetDirectoryName(path)}\" \"{Program.projectFolder.Remove(Program.projectFolder.Length-1)}\"";

                Process.Start(startInfo);
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// CAT: Helper method
        /// Read the value to an attribute specified in the config file TexMiLAB_settings.txt
        /// </summary>
        /// <param name="attribute">Attribute (e.g. database)</param>
        /// <returns>Value behind the specifies attribute</returns>
        public string readSetting(string attribute)
        {
            string value = null;

            // The path is built from the executable's folder, not the working directory, and the
            // reader is disposed even if reading throws.
            using (StreamReader reader = new StreamReader(Application.StartupPath + "\\TexMiLAB_settings.txt"))
            {
                string currentLine;

                while ((currentLine = reader.ReadLine()) != null)
                {
                    // This is a case-sensitive prefix test, and the first line that begins with
                    // the key wins, even one whose own key is longer.
                    if (currentLine.StartsWith(attribute))
                    {
                        // Skips the key plus one separator character and trims; for
                        // youta_path=C:\a.exe the key is 10 characters long, so Substring(11)
                        // gives C:\a.exe.
                        value = currentLine.Substring((attribute.Length) + 1).Trim();
                        break;
                    }
                }
            }


            return value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two 233x111 tiles stacked in a column and a small exit tile at the top
        /// right of a 290x740 non-resizable client area, with each Click wired to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataAnnotationMain));
            this.btExit = new MetroTile();
            this.tileVideoAnnotator = new MetroTile();
            this.tileTextAnnotator = new MetroTile();
            this.SuspendLayout();
            // 
            // btExit
            // 
            this.btExit.ActiveControl = null;
            this.btExit.Cursor = Cursors.Hand;
            this.btExit.Location = new Point(207, 5);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(82, 70);
            this.btExit.Style = MetroColorStyle.White;
            this.btExit.TabIndex = 12;
            this.btExit.TabStop = false;
            this.btExit.Theme = MetroThemeStyle.Light;
            this.btExit.TileImage = ((Image)(resources.GetObject("btExit.TileImage")));
            this.btExit.TileImageAlign = ContentAlignment.MiddleLeft;
            this.btExit.UseSelectable = true;
            this.btExit.UseTileImage = true;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            // 
            // tileVideoAnnotator
            // 
            this.tileVideoAnnotator.ActiveControl = null;
            this.tileVideoAnnotator.Cursor = Cursors.Hand;
            this.tileVideoAnnotator.Location = new Point(23, 277);
            this.tileVideoAnnotator.Name = "tileVideoAnnotator";
            this.tileVideoAnnotator.Size = new Size(233, 111);
            this.tileVideoAnnotator.Style = MetroColorStyle.Silver;
            this.tileVideoAnnotator.TabIndex = 11;
            this.tileVideoAnnotator.Text = "Video Annotation";
            this.tileVideoAnnotator.TextAlign = ContentAlignment.BottomCenter;
            this.tileVideoAnnotator.Theme = MetroThemeStyle.Dark;
            this.tileVideoAnnotator.TileImage = ((Image)(resources.GetObject("tileVideoAnnotator.TileImage")));
            this.tileVideoAnnotator.TileImageAlign = ContentAlignment.TopCenter;
            this.tileVideoAnnotator.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileVideoAnnotator.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileVideoAnnotator.UseSelectable = true;
            this.tileVideoAnnotator.UseStyleColors = true;
            this.tileVideoAnnotator.UseTileImage = true;
            this.tileVideoAnnotator.Click += new EventHandler(this.tileVideoAnnotator_Click);
            // 
            // tileTextAnnotator
            // 
            this.tileTextAnnotator.ActiveControl = null;
            this.tileTextAnnotator.Cursor = Cursors.Hand;
            this.tileTextAnnotator.Location = new Point(23, 147);
            this.tileTextAnnotator.Name = "tileTextAnnotator";
            this.tileTextAnnotator.Size = new Size(233, 111);
            this.tileTextAnnotator.Style = MetroColorStyle.Silver;
            this.tileTextAnnotator.TabIndex = 10;
            this.tileTextAnnotator.Text = "Text Annotation";
            this.tileTextAnnotator.TextAlign = ContentAlignment.BottomCenter;
            this.tileTextAnnotator.Theme = MetroThemeStyle.Dark;
            this.tileTextAnnotator.TileImage = ((Image)(resources.GetObject("tileTextAnnotator.TileImage")));
            this.tileTextAnnotator.TileImageAlign = ContentAlignment.TopCenter;
            this.tileTextAnnotator.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileTextAnnotator.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileTextAnnotator.UseSelectable = true;
            this.tileTextAnnotator.UseStyleColors = true;
            this.tileTextAnnotator.UseTileImage = true;
            this.tileTextAnnotator.Click += new EventHandler(this.tileTextAnnotator_Click);
            // 
            // DataAnnotationMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(290, 740);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.tileVideoAnnotator);
            this.Controls.Add(this.tileTextAnnotator);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataAnnotationMain";
            this.Resizable = false;
            this.Text = "Data Annotation";
            this.ResumeLayout(false);
        }
    }
}
