/*
 * Shows a fixed-size hub window whose tiles either open a compilation window of this program or
 * launch an external program. The API query, RSS feed and web scraper tiles each create a new form
 * and show it modally, which blocks this window until that form closes. The XML extractor and
 * query builder tiles look up an executable path by key in a settings text file beside the
 * executable and start it. A bad key or path is reported in an error box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace TexMiLAB
{
    /// <summary>
    /// CAT: Window class
    /// </summary>
    public class DataCompilationMain : MetroForm
    {
        private IContainer components;
        private MetroTile btExit;
        private MetroTile tileAPIquery;
        private MetroTile tileRSSfeed;
        private MetroTile tileWebScraper;
        private MetroTile tileXmlExtractor;
        private MetroTile tileQueryBuilder;

        #region Constructor
        /// <summary>
        /// CONSTR: Create a new form
        /// </summary>
        public DataCompilationMain()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods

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
        /// Click event of the tile 'API Query'. Opens the window to query an online API.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileAPIquery_Click(object sender, EventArgs e)
        {
            // A fresh form is created on every click, so no state carries over between openings;
            // ShowDialog with this window as owner blocks here until the form closes.
            Compilation.APIquery formAPIquery = new Compilation.APIquery();
            formAPIquery.ShowDialog(this);
        }

        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'RSS Feed'. Opens the window to query RSS-Feed.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileRSSfeed_Click(object sender, EventArgs e)
        {
            Compilation.RSSfeedReader formRSSfeedReader = new Compilation.RSSfeedReader();
            formRSSfeedReader.ShowDialog(this);
        }

        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'Web Scraper'. Opens the window to build a web scraper.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileWebScraper_Click(object sender, EventArgs e)
        {
            Compilation.WebScraper formWebScraper = new Compilation.WebScraper();
            formWebScraper.ShowDialog(this);
        }
        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'XML Extractor'. Opens the window to extract Xml elements.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileXmlExtractor_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor spans the settings read and the launch, and is reset on both the
                // success path and the caught-error path.
                Cursor.Current = Cursors.WaitCursor;

                // Null from a missing key fails File.Exists the same way a wrong path does.
                var path = readSetting("xmllab_path");

                if (!File.Exists(path))
                    throw new ArgumentException("Verify that the path of XmlLab specified in the attribute 'xmllab_path' of the file 'TexMiLAB_settings.txt' can be found.");


                //Use ProcessStartInfo class
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = path;
                // Passes two quoted arguments, the program's folder and the project folder without
                // its last character, the same as the annotation launchers.
                startInfo.Arguments = $"\"{Path.GetDirectoryName(path)}\" \"{Program.projectFolder.Remove(Program.projectFolder.Length - 1)}\"";

                Process.Start(startInfo);
                Cursor.Current = Cursors.Default;

            }
            catch (ArgumentException ex)
            {
                // Also catches ArgumentOutOfRangeException, which readSetting raises when the key
                // line has nothing after the key; a missing settings file is not caught here.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CAT: Eventhandler
        /// Click event of the tile 'Query Builder'. Opens the window with the query builder.
        /// </summary>
        /// <param name="sender">Button object</param>
        /// <param name="e">Click event</param>
        private void tileQueryBuilder_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Unlike the XML extractor, this launch passes only the program's own folder as
                // its argument.
                var path = readSetting("querybuilder_path");

                //Einstellungen überprüfen
                if (!File.Exists(path))
                    throw new ArgumentException("Verify that the path of Query Builder specified in the attribute 'querybuilder_path' of the file 'TexMiLAB_settings.txt' can be found.");

                //Use ProcessStartInfo class
                Process.Start(new ProcessStartInfo
                {
                    FileName = path,
                    Arguments = $"\"{Path.GetDirectoryName(path)}\""
                });

                // Reached as soon as Process.Start returns, which it does without waiting for the
                // program to exit.
                Cursor.Current = Cursors.Default;

            }
            catch (ArgumentException ex)
            {
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CAT: Helper method
        /// Read the value to an attribute specified in the config file TexMiLAB_settings.txt
        /// </summary>
        /// <param name="attribute">Attribute (e.g. database)</param>
        /// <returns>Value behind the specifies attribute</returns>
        private string readSetting(string attribute)
        {
            string value = null;

            // The file is read again on every call, so edits to it take effect on the next click
            // without a restart.
            using (StreamReader reader = new StreamReader(Application.StartupPath + "\\TexMiLAB_settings.txt"))
            {
                string currentLine;

                while ((currentLine = reader.ReadLine()) != null)
                {
                    // This is a case-sensitive prefix match, and the first line starting with the
                    // key wins even if its key is longer: key abc matches the line abcd=x and
                    // yields =x.
                    if (currentLine.StartsWith(attribute))
                    {
                        // Drops the key and one following character, then trims; for xmllab_path:
                        // C:\x.exe the key is 11 characters long, so Substring(12) gives "
                        // C:\x.exe", which trims to C:\x.exe.
                        value = currentLine.Substring((attribute.Length) + 1).Trim();
                        break;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Releases the component container when one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four 233x111 tiles in a two-by-two grid, the query builder tile centred
        /// below them and the exit tile at the top right of a 550x576 non-resizable client area,
        /// with each Click wired to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataCompilationMain));
            this.btExit = new MetroTile();
            this.tileAPIquery = new MetroTile();
            this.tileRSSfeed = new MetroTile();
            this.tileWebScraper = new MetroTile();
            this.tileXmlExtractor = new MetroTile();
            this.tileQueryBuilder = new MetroTile();
            this.SuspendLayout();
            // 
            // btExit
            // 
            this.btExit.ActiveControl = null;
            this.btExit.Cursor = Cursors.Hand;
            this.btExit.Location = new Point(467, 6);
            this.btExit.Name = "btExit";
            this.btExit.Size = new Size(82, 70);
            this.btExit.Style = MetroColorStyle.White;
            this.btExit.TabIndex = 10;
            this.btExit.TabStop = false;
            this.btExit.Theme = MetroThemeStyle.Light;
            this.btExit.TileImage = ((Image)(resources.GetObject("btExit.TileImage")));
            this.btExit.TileImageAlign = ContentAlignment.MiddleLeft;
            this.btExit.UseSelectable = true;
            this.btExit.UseTileImage = true;
            this.btExit.Click += new EventHandler(this.btExit_Click);
            // 
            // tileAPIquery
            // 
            this.tileAPIquery.ActiveControl = null;
            this.tileAPIquery.Cursor = Cursors.Hand;
            this.tileAPIquery.Location = new Point(26, 144);
            this.tileAPIquery.Name = "tileAPIquery";
            this.tileAPIquery.Size = new Size(233, 111);
            this.tileAPIquery.Style = MetroColorStyle.Silver;
            this.tileAPIquery.TabIndex = 11;
            this.tileAPIquery.Text = "API Query";
            this.tileAPIquery.TextAlign = ContentAlignment.BottomCenter;
            this.tileAPIquery.Theme = MetroThemeStyle.Dark;
            this.tileAPIquery.TileImage = ((Image)(resources.GetObject("tileAPIquery.TileImage")));
            this.tileAPIquery.TileImageAlign = ContentAlignment.TopCenter;
            this.tileAPIquery.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileAPIquery.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileAPIquery.UseSelectable = true;
            this.tileAPIquery.UseStyleColors = true;
            this.tileAPIquery.UseTileImage = true;
            this.tileAPIquery.Click += new EventHandler(this.tileAPIquery_Click);
            // 
            // tileRSSfeed
            // 
            this.tileRSSfeed.ActiveControl = null;
            this.tileRSSfeed.Cursor = Cursors.Hand;
            this.tileRSSfeed.Location = new Point(26, 286);
            this.tileRSSfeed.Name = "tileRSSfeed";
            this.tileRSSfeed.Size = new Size(233, 111);
            this.tileRSSfeed.Style = MetroColorStyle.Silver;
            this.tileRSSfeed.TabIndex = 12;
            this.tileRSSfeed.Text = "RSS Feed";
            this.tileRSSfeed.TextAlign = ContentAlignment.BottomCenter;
            this.tileRSSfeed.Theme = MetroThemeStyle.Dark;
            this.tileRSSfeed.TileImage = ((Image)(resources.GetObject("tileRSSfeed.TileImage")));
            this.tileRSSfeed.TileImageAlign = ContentAlignment.TopCenter;
            this.tileRSSfeed.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileRSSfeed.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileRSSfeed.UseSelectable = true;
            this.tileRSSfeed.UseStyleColors = true;
            this.tileRSSfeed.UseTileImage = true;
            this.tileRSSfeed.Click += new EventHandler(this.tileRSSfeed_Click);
            // 
            // tileWebScraper
            // 
            this.tileWebScraper.ActiveControl = null;
            this.tileWebScraper.Cursor = Cursors.Hand;
            this.tileWebScraper.Location = new Point(287, 144);
            this.tileWebScraper.Name = "tileWebScraper";
            this.tileWebScraper.Size = new Size(233, 111);
            this.tileWebScraper.Style = MetroColorStyle.Silver;
            this.tileWebScraper.TabIndex = 13;
            this.tileWebScraper.Text = "Web Scraping";
            this.tileWebScraper.TextAlign = ContentAlignment.BottomCenter;
            this.tileWebScraper.Theme = MetroThemeStyle.Dark;
            this.tileWebScraper.TileImage = ((Image)(resources.GetObject("tileWebScraper.TileImage")));
            this.tileWebScraper.TileImageAlign = ContentAlignment.TopCenter;
            this.tileWebScraper.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileWebScraper.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileWebScraper.UseSelectable = true;
            this.tileWebScraper.UseStyleColors = true;
            this.tileWebScraper.UseTileImage = true;
            this.tileWebScraper.Click += new EventHandler(this.tileWebScraper_Click);
            // 
            // tileXmlExtractor
            // 
            this.tileXmlExtractor.ActiveControl = null;
            this.tileXmlExtractor.Cursor = Cursors.Hand;
            this.tileXmlExtractor.Location = new Point(287, 286);
            this.tileXmlExtractor.Name = "tileXmlExtractor";
            this.tileXmlExtractor.Size = new Size(233, 111);
            this.tileXmlExtractor.Style = MetroColorStyle.Silver;
            this.tileXmlExtractor.TabIndex = 14;
            this.tileXmlExtractor.Text = "XML Extractor";
            this.tileXmlExtractor.TextAlign = ContentAlignment.BottomCenter;
            this.tileXmlExtractor.Theme = MetroThemeStyle.Dark;
            this.tileXmlExtractor.TileImage = ((Image)(resources.GetObject("tileXmlExtractor.TileImage")));
            this.tileXmlExtractor.TileImageAlign = ContentAlignment.TopCenter;
            this.tileXmlExtractor.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileXmlExtractor.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileXmlExtractor.UseSelectable = true;
            this.tileXmlExtractor.UseStyleColors = true;
            this.tileXmlExtractor.UseTileImage = true;
            this.tileXmlExtractor.Click += new EventHandler(this.tileXmlExtractor_Click);
            // 
            // tileQueryBuilder
            // 
            this.tileQueryBuilder.ActiveControl = null;
            this.tileQueryBuilder.Cursor = Cursors.Hand;
            this.tileQueryBuilder.Location = new Point(155, 425);
            this.tileQueryBuilder.Name = "tileQueryBuilder";
            this.tileQueryBuilder.Size = new Size(233, 111);
            this.tileQueryBuilder.Style = MetroColorStyle.Silver;
            this.tileQueryBuilder.TabIndex = 15;
            this.tileQueryBuilder.Text = "Query Builder";
            this.tileQueryBuilder.TextAlign = ContentAlignment.BottomCenter;
            this.tileQueryBuilder.Theme = MetroThemeStyle.Dark;
            this.tileQueryBuilder.TileImage = ((Image)(resources.GetObject("tileQueryBuilder.TileImage")));
            this.tileQueryBuilder.TileImageAlign = ContentAlignment.TopCenter;
            this.tileQueryBuilder.TileTextFontSize = MetroTileTextSize.Tall;
            this.tileQueryBuilder.TileTextFontWeight = MetroTileTextWeight.Bold;
            this.tileQueryBuilder.UseSelectable = true;
            this.tileQueryBuilder.UseStyleColors = true;
            this.tileQueryBuilder.UseTileImage = true;
            this.tileQueryBuilder.Click += new EventHandler(this.tileQueryBuilder_Click);
            // 
            // DataCompilationMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(550, 576);
            this.Controls.Add(this.tileQueryBuilder);
            this.Controls.Add(this.tileXmlExtractor);
            this.Controls.Add(this.tileWebScraper);
            this.Controls.Add(this.tileRSSfeed);
            this.Controls.Add(this.tileAPIquery);
            this.Controls.Add(this.btExit);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataCompilationMain";
            this.Resizable = false;
            this.Text = "Compilation";
            this.ResumeLayout(false);
        }
    }
    #endregion
}
