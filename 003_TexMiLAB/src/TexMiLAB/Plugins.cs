/*
 * Manages plugins in a two-page form. It reads plugins.xml from the startup folder into pluginList
 * and shows entries whose installed value is "no" in the Available grid and "yes" in the Installed
 * grid. Install streams a ZIP to a temp file, extracts it under Program.resourcesPath/Folder/ID
 * and marks the entry installed; Remove deletes that folder on a worker thread and marks it not
 * installed. Both operations share one CancellationTokenSource and one completion signal, which
 * the return button, the closing handler and the tab guard read to cancel or block while work
 * runs. The list is written back to the same XML file when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using MetroFramework.Controls;
using MetroFramework.Forms;
using RENRENIA.data;

namespace TexMiLAB
{
	/// <summary>
	/// Each Start...Async overwrites _cts, so the starting button is disabled and tab changes are
	/// blocked while one operation runs.
	/// </summary>
	public class Plugins : MetroForm
	{
		// Plugin information class
		private class PluginInfo
		{
			/// <summary>
			/// ID is the last segment of the install path and the name shown in the success
			/// messages.
			/// </summary>
			public string ID { get; set; }
			/// <summary>
			/// Name is bound to the Plugin column and is the key for the double-click lookup.
			/// </summary>
			public string Name { get; set; }
			public string Description { get; set; }
			public string URL { get; set; }
			public string Licence { get; set; }
			/// <summary>
			/// Must read like "12.5 MB" or "1 GB"; HasEnoughDiskSpace throws an ArgumentException
			/// for anything else.
			/// </summary>
			public string Size { get; set; }
			/// <summary>
			/// Middle segment of the install path: Program.resourcesPath/Folder/ID.
			/// </summary>
			public string Folder { get; set; }
			/// <summary>
			/// Compared literally with "yes" and "no"; any other value, including the empty string
			/// from a missing element, leaves the plugin out of both grids.
			/// </summary>
			public string Installed { get; set; }
			/// <summary>
			/// Appended unchanged into the download address built in Available_btInstall_Click.
			/// </summary>
			public string Link { get; set; }
		}


		#region Constructor

		public Plugins()
		{
			InitializeComponent();

			// Opens on the Available page even though the designer sets SelectedIndex to 1; _cts
			// is still null here, so the Selecting guard lets the change through.
			tabPanel.SelectedTab = tabPanel.TabPages["panelAvailable"];

			// Replaces the designer columns with the Select and Plugin columns that the click
			// handlers and GetSelectedPlugin look up by name.
			ConfigureGridTable(Available_gridTable);
			ConfigureGridTable(Installed_gridTable);

			// Get the XML file
			configPath = Path.Combine(Application.StartupPath, "plugins.xml");
			// configPath is kept in a field because SavePlugins writes back to the same file.
			Files.ReadText(configPath, out string xmlPlugins);

			// LoadPlugins returns without change on null, empty or whitespace text, which leaves
			// both grids empty.
			LoadPlugins(xmlPlugins);
			// Both grids read the same list; false selects the "no" entries and true the "yes"
			// ones.
			PopulateGrid(Available_gridTable, false);
			PopulateGrid(Installed_gridTable, true);
		}

		#endregion


		#region Events

		// User requested to close the window
		private async void btReturn_Click(object sender, EventArgs e)
		{
			// Check if a plugin download/removal is currently in progress
			if (_cts != null && !_cts.IsCancellationRequested)
			{
				// A token source that exists and is not yet cancelled means a download or removal
				// is running, because each Start...Async sets _cts to null in its finally.
				DialogResult result = MessageBox.Show("An operation is currently in progress. Navigating back will halt the process.\r\nDo you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result == DialogResult.Yes)
				{
					// Cancelling makes the worker throw at its next check; awaiting the signal
					// waits until that operation's finally has run before the list is saved and
					// the form closes.
					_cts.Cancel();
					if (_operationCompletionSignal != null)
					{
						// Block closing until the background task fully finishes cleanup
						await _operationCompletionSignal.Task;
					}
				}
				else
				{
					// Declining leaves the operation running and the form open.
					return;
				}
			}
				
			// Writes pluginList so Installed changes persist; Close then raises OnFormClosing,
			// which saves again.
			SavePlugins();

			Close();
		}

		// Window closing by any means: halt running operations and persist state
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closing by any other route cancels without waiting, so it saves whatever pluginList
			// holds at that moment; an unfinished install is still marked "no" because only
			// onSuccess sets "yes".
			if (_cts != null && !_cts.IsCancellationRequested)
			{
				_cts.Cancel();
			}

			SavePlugins();

			base.OnFormClosing(e);
		}

		// Prevent tab switching if an operation is active
		private void tabPanel_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Switching is allowed again as soon as cancellation is requested, even before cleanup
			// ends.
			if (_cts != null && !_cts.IsCancellationRequested)
			{
				MessageBox.Show("An operation is currently in progress. This action is not allowed.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		// Installs a plugin
		private async void Available_btInstall_Click(object sender, EventArgs e)
		{
			// The plugin comes from the checked Select box, not from the highlighted row.
			var selectedPlugin = GetSelectedPlugin(Available_gridTable);
			if (selectedPlugin == null)
			{
				return; // No plugin selected, do nothing
			}

			// Link and a download flag are appended to the base address, and the combined string
			// is passed to ServiceAddress.Resolve.
			var url = RENRENIA.api.ServiceAddress.Resolve("https://plugins.example/download/" + selectedPlugin.Link + "&download=1");
			// Same path formula as in Installed_btRemove_Click, so Remove deletes exactly what
			// Install created.
			var targetFolder = Path.Combine(Program.resourcesPath, selectedPlugin.Folder, selectedPlugin.ID);
			bool downloadSuccess = false;

			// HasEnoughDiskSpace throws an ArgumentException for a missing or malformed Size; the
			// first catch below shows its message as is.
			try
			{
				// Verify disk capacity (required space doubled to accommodate ZIP and extraction)
				if (!HasEnoughDiskSpace(selectedPlugin.Size))
				{
					MessageBox.Show("Not enough disk space available to download and extract this plugin.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Update UI for operation start
				Available_btInstall.Visible = false;
                // Install and Abort sit at the same position, so swapping their visibility turns
                // the button into Abort for the duration of the run.
                Available_btAbort.Visible = true;

                Available_btInstall.Enabled = false;
                Available_btAbort.Enabled = true;

                Available_progressBar.Value = 0;
                Available_progressBar.Visible = true;

                // Execute the download and extraction operation
                await StartDownloadingAsync(url, targetFolder, onSuccess: () =>
                {
                    // Runs only after the whole download and extraction finish; flipping Installed
                    // and rebuilding both grids moves the row from Available to Installed.
                    selectedPlugin.Installed = "yes";
                    PopulateGrid(Available_gridTable, false);
                    PopulateGrid(Installed_gridTable, true);

                    downloadSuccess = true;
                });
            }
            catch (ArgumentException ex)
            {
                // StartDownloadingAsync reports its own failures and cancellation, so these
                // catches mainly see the disk-space check and the UI updates before the download
                // starts.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restore UI state regardless of success or failure
                Available_progressBar.Visible = false;
                Available_btInstall.Visible = true;
                Available_btAbort.Visible = false;

                Available_btInstall.Enabled = true;
                Available_btAbort.Enabled = false;
            }

            // Verify the result after execution
            if (downloadSuccess && Directory.Exists(targetFolder))
            {
                // Shown only when onSuccess ran and the folder exists; cancelled or failed runs
                // have already shown their own message.
                MessageBox.Show($"The plugin '{selectedPlugin.ID}' was successfully installed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Available_lbNumPlugins.Text = $"{Available_gridTable.Rows.Count} plugins";
            }
        }

        // Aborts a download
        private void Available_btAbort_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the null check covers clicks when nothing runs, and
            // StartDownloadingAsync clears _cts once the worker stops.
            _cts?.Cancel();
        }

        // Removes a plugin from the repository
        private async void Installed_btRemove_Click(object sender, EventArgs e)
        {
			// Uses the same single-checkbox selection as the Install path.
			var selectedPlugin = GetSelectedPlugin(Installed_gridTable);
			if (selectedPlugin == null)
			{
				return; // No plugin selected, do nothing
			}

			var targetFolder = Path.Combine(Program.resourcesPath, selectedPlugin.Folder, selectedPlugin.ID);
			bool removalSuccess = false;

			// Failures and cancellation are caught inside StartRemovingAsync, so this try needs
			// only a finally.
			try
			{
				// This page has no abort button; a removal can be cancelled only through the
				// return button or by closing the form.
				Installed_btRemove.Enabled = false;
				Installed_progressBar.Value = 0;
				Installed_progressBar.Visible = true;

				// Delete the plugin folder
				await StartRemovingAsync(targetFolder, onSuccess: () =>
				{
					// Update internal state before refreshing the grids
					selectedPlugin.Installed = "no";
					// Rebuilding both grids moves the row back to Available.
					PopulateGrid(Available_gridTable, false);
					PopulateGrid(Installed_gridTable, true);

					// Flag success only after StartRemovingAsync confirms completion
					removalSuccess = true;
				});
			}
			finally
			{
				Installed_progressBar.Visible = false;
				Installed_btRemove.Enabled = true;
			}

			// Verify the result after execution
			if (removalSuccess && !Directory.Exists(targetFolder))
			{
				// Success needs both the callback and the folder actually being gone.
				MessageBox.Show($"The plugin '{selectedPlugin.ID}' was successfully removed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Installed_lbNumPlugins.Text = $"{Installed_gridTable.Rows.Count} plugins";
			}
		}

		// Checkbox in grid table clicked
		private void gridTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Both grids share this handler; the sender decides which grid is updated.
			var grid = sender as DataGridView;
			if (grid == null || e.RowIndex < 0) return;

			// Check if the clicked cell is in the "Select" checkbox column
			if (e.ColumnIndex == grid.Columns["Select"].Index)
			{
				// Uncheck all other rows
				foreach (DataGridViewRow row in grid.Rows)
				{
					// Clearing every other row makes the checkbox column behave like a radio
					// group; the clicked cell's own edit is committed later by GetSelectedPlugin,
					// which returns the first checked row.
					if (!row.IsNewRow && row.Index != e.RowIndex)
					{
						row.Cells["Select"].Value = false;
					}
				}
			}
		}

		// Double-click event to display full plugin information
		private void gridTable_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			var grid = sender as DataGridView;
			if (grid == null || e.RowIndex < 0) return;

			// Get the plugin name from the "Plugin" column
			var pluginName = Convert.ToString(grid.Rows[e.RowIndex].Cells["Plugin"].Value);

			// Find the corresponding plugin in the list
			PluginInfo selectedPlugin = null;
			// Matched by display name rather than by the bound item, so when two plugins share a
			// Name the first one in pluginList is shown.
			foreach (var plugin in pluginList)
			{
				if (plugin.Name == pluginName)
				{
					selectedPlugin = plugin;
					break;
				}
			}

			// Display all plugin properties in a text viewer
			if (selectedPlugin != null)
			{
				// ID, Folder, Installed and Link are not included in the text.
				string info = $"Name: {selectedPlugin.Name}\r\n\r\nDescription: {selectedPlugin.Description}\r\n\r\nURL: {selectedPlugin.URL}\r\n\r\nLicence: {selectedPlugin.Licence}\r\n\r\nSize: {selectedPlugin.Size}";
				ViewerText form = new ViewerText();
				form.showText(info);
				form.ShowDialog(this);
			}
		}
		#endregion


		#region Private

		/// <summary>
		/// Cleans up all resources and partial assets left over from a failed or canceled extraction.
		/// </summary>
		private static void CleanupPartialExtraction(List<string> createdFiles, List<string> createdDirectories)
		{
			// 1. Delete all tracked files first
			// Remove duplicates and sort by path length descending (deepest nested paths first)
			var sortedFiles = createdFiles.Distinct()
										 .OrderByDescending(path => path.Length);

			// Longest paths first puts files in deeper folders ahead of shallower ones, and
			// Distinct avoids a second attempt on a repeated path.
			foreach (var filePath in sortedFiles)
			{
				try
				{
					if (File.Exists(filePath))
					{
						// Reset read-only/hidden flags to allow deletion
						File.SetAttributes(filePath, FileAttributes.Normal);
						File.Delete(filePath);
					}
				}
				catch (Exception)
				{
					// If an individual file is locked, swallow and continue to prevent 
					// a secondary exception from masking the original cancellation state.
				}
			}

			// 2. Delete all tracked empty directories
			// Sort directories by length descending (ensures inner subfolders are processed before root folders)
			var sortedDirs = createdDirectories.Distinct()
											  .OrderByDescending(path => path.Length);

			// A folder is removed only when empty, so folders that still hold untracked or locked
			// files survive; deepest first lets a parent emptied by its children go in the same
			// pass, for example "a/b" (length 3) before "a" (length 1).
			foreach (var dirPath in sortedDirs)
			{
				try
				{
					// Only delete if the directory exists AND is completely empty
					if (Directory.Exists(dirPath) && !Directory.EnumerateFileSystemEntries(dirPath).Any())
					{
						Directory.Delete(dirPath);
					}
				}
				catch (Exception)
				{
					// Swallow explicit access/OS errors during directory tree teardown
				}
			}
		}

		// Table configuration
		private void ConfigureGridTable(DataGridView grid)
		{
			// Basic grid setup
			grid.AllowUserToAddRows = false;
			// Row adding is off, so the IsNewRow checks elsewhere never match.
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToOrderColumns = false;
			grid.AllowUserToResizeRows = false;
			// With auto-generation off, binding a List<PluginInfo> adds no columns for the other
			// properties; only Plugin binds to Name.
			grid.AutoGenerateColumns = false;
			grid.MultiSelect = false;
			// The grid stays editable so the checkbox can be toggled; the Plugin column is
			// read-only by itself.
			grid.ReadOnly = false;
			grid.RowHeadersVisible = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			// Define columns
			grid.Columns.Clear();

			// "Select" column: Shows checkbox
			var checkBoxColumn = new DataGridViewCheckBoxColumn
			{
				Name = "Select",
				HeaderText = "Select",
				DataPropertyName = string.Empty,
				ReadOnly = false,
				FillWeight = 10,
				DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
			};

			// "Plugin" column: Shows Name property of PluginInfo
			var idColumn = new DataGridViewTextBoxColumn
			{
				Name = "Plugin",
				HeaderText = "Plugin",
				DataPropertyName = "Name",
				ReadOnly = true,
				SortMode = DataGridViewColumnSortMode.Automatic,
				FillWeight = 90
			};

			// Other methods look these columns up by the strings "Select" and "Plugin", so
			// renaming either breaks those lookups.
			grid.Columns.Add(checkBoxColumn);
			grid.Columns.Add(idColumn);

			// Auto-size columns to fill the available grid space
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		// Erase the content of a directory
		private void DeleteDirectoryWithProgress(string targetDirectory, IProgress<double> progress, CancellationToken ct)
		{
			// A missing folder returns normally, so the caller's onSuccess still runs and the
			// plugin is marked not installed.
			if (!Directory.Exists(targetDirectory))
			{
				return;
			}

			// Progress counts files only, not bytes or folders; empty subfolders go with the final
			// recursive delete.
			var filesToDelete = Directory.GetFiles(targetDirectory, "*", SearchOption.AllDirectories);
			int totalCount = filesToDelete.Length;

			if (totalCount == 0)
			{
				// Directory is completely empty already
				Directory.Delete(targetDirectory, true);
				// Reports 100 at once since there is nothing to count.
				progress?.Report(100);
				return;
			}

			int deletedCount = 0;
			foreach (string filePath in filesToDelete)
			{
				// Checked before each file, so a cancelled run leaves the folder partly deleted.
				ct.ThrowIfCancellationRequested();

				// Reset read-only/hidden flags to guarantee deletion success
				File.SetAttributes(filePath, FileAttributes.Normal);
				File.Delete(filePath);

				deletedCount++;
				// Example: 3 of 8 files gives 37.5, which the progress handler rounds to 38.
				double percent = ((double)deletedCount / totalCount) * 100.0;
				progress?.Report(percent);
			}

			ct.ThrowIfCancellationRequested();
			// Recursive delete removes the subfolder tree left empty by the loop.
			Directory.Delete(targetDirectory, true);
		}

		// File deletion with retries
		private static void DeleteFileWithRetry(string filePath, int maxRetries, int delayMs)
		{
			// Tries up to maxRetries times, sleeping delayMs after an IO or access error and
			// rethrowing the last one; other exceptions propagate at once, and a maxRetries of 0
			// or less attempts nothing.
			for (int i = 0; i < maxRetries; i++)
			{
				try
				{
					File.Delete(filePath);
					break; // Success
				}
				catch (IOException)
				{
					if (i == maxRetries - 1) throw; // Rethrow on last attempt
					Thread.Sleep(delayMs);
				}
				catch (UnauthorizedAccessException)
				{
					if (i == maxRetries - 1) throw;
					Thread.Sleep(delayMs);
				}
			}
		}

		// Unzip
		public async Task DownloadAndExtractZipFile(string zipUrl, string extractPath, CancellationToken cancellationToken, IProgress<double> progress)
		{
			// GUID-named file in the temp folder; the outer finally deletes it whether the run
			// succeeds, fails or is cancelled.
			string tempZipPath = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.zip");
			string destinationFullPath = Path.GetFullPath(extractPath);
			// Remembered so a failed extraction deletes the destination only when this call
			// created it, leaving earlier content in place.
			bool destinationExistedBefore = Directory.Exists(destinationFullPath);
			
			// Progress only moves forward: values not above the highest reported so far are
			// dropped, so switching from the download scale to the combined scale never moves the
			// bar back.
			double maxReportedPercent = 0.0;

			void ReportProgress(double percent)
			{
				if (percent > maxReportedPercent)
				{
					maxReportedPercent = percent;
					progress?.Report(maxReportedPercent);
				}
			}

			try
			{
				// The download fills 0 to 50 percent; extraction then maps the downloaded bytes
				// plus the uncompressed entry sizes onto 0 to 100. Example: a 10 MB download and
				// 30 MB uncompressed starts extraction at 25, which is suppressed until 10 MB are
				// extracted and the value passes 50.
				long downloadBytes = -1;
				// ResponseHeadersRead lets the body stream to the temp file instead of being
				// buffered in memory first.
				using (var client = new HttpClient())
				using (var response = await client.GetAsync(zipUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
				{
					if (!response.IsSuccessStatusCode)
					{
						// A 404 becomes a FileNotFoundException with a user-facing text; any other
						// failure status throws from EnsureSuccessStatusCode.
						if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
						{
							throw new FileNotFoundException($"The plugin file was not found on the server." + System.Environment.NewLine + System.Environment.NewLine + "There was a temporary problem connecting to the server." + System.Environment.NewLine + System.Environment.NewLine + "Please try again later." + System.Environment.NewLine + System.Environment.NewLine + "If the problem persists, download and install the latest version of TexMiLAB.");
						}
						response.EnsureSuccessStatusCode();
					}

					// -1 marks an unknown length; no download progress is reported then, and the
					// byte count actually read stands in for the extraction scale.
					downloadBytes = response.Content.Headers.ContentLength ?? -1;

					using (var contentStream = await response.Content.ReadAsStreamAsync())
					using (var fileStream = new FileStream(
						tempZipPath,
						FileMode.Create,
						FileAccess.Write,
						FileShare.None,
						8192,
						useAsync: true))
					{
						byte[] buffer = new byte[8192];
						long totalBytesRead = 0;
						int bytesRead;

						// Example: 4 MB read of 8 MB gives 25 percent.
						while ((bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
						{
							await fileStream.WriteAsync(buffer, 0, bytesRead, cancellationToken);
							totalBytesRead += bytesRead;

							if (downloadBytes > 0)
							{
								double rawPercent = ((double)totalBytesRead / downloadBytes) * 50.0;
								ReportProgress(rawPercent);
							}
						}
						if (downloadBytes <= 0) downloadBytes = totalBytesRead;
					}
				}
				// Forced to 50 so the bar reaches the midpoint even when the length was unknown.
				ReportProgress(50.0);

				try
				{
					using (var archive = ZipFile.OpenRead(tempZipPath))
					{
						// Calculate total uncompressed byte scale for the extraction phase
						long uncompressedArchiveSizeBytes = 0;
						foreach (var ae in archive.Entries)
						{
							uncompressedArchiveSizeBytes += ae.Length;
						}

						// totalBytesRead here is the combined scale of download bytes plus
						// uncompressed bytes, and counting starts from the download share.
						long totalBytesRead = downloadBytes + uncompressedArchiveSizeBytes;
						long currentProcessedBytes = downloadBytes;

						// Extract contents from temp file
						foreach (ZipArchiveEntry entry in archive.Entries)
						{
							cancellationToken.ThrowIfCancellationRequested();

							// Resolving to a full path collapses ".." segments before the prefix
							// check.
							string entryDestinationPath = Path.GetFullPath(Path.Combine(destinationFullPath, entry.FullName));

							// The trailing separator stops a sibling such as "X2" from passing as
							// inside "X"; the comparison ignores case, and the ArgumentException
							// triggers the cleanup below.
							if (!entryDestinationPath.StartsWith(destinationFullPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
							{
								throw new ArgumentException("Zip entry attempts to extract outside destination directory.");
							}

							// An empty Name marks a directory entry, whose FullName ends with a
							// slash.
							if (string.IsNullOrEmpty(entry.Name))
							{
								Directory.CreateDirectory(entryDestinationPath);
								continue;
							}

							Directory.CreateDirectory(Path.GetDirectoryName(entryDestinationPath));
							using (var entryStream = entry.Open())
							using (var destFileStream = new FileStream(
								entryDestinationPath,
								FileMode.Create,
								FileAccess.Write,
								FileShare.None,
								8192,
								useAsync: true))
							{
								byte[] buffer = new byte[8192];
								int read;
								while ((read = await entryStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
								{
									await destFileStream.WriteAsync(buffer, 0, read, cancellationToken);
									
									// Update byte counters incrementally
									currentProcessedBytes += read;
									if (totalBytesRead > 0)
									{
										double rawPercent = ((double)currentProcessedBytes / totalBytesRead) * 100.0;
										ReportProgress(rawPercent);
									}
								}
							}
						}
					}
				}
				catch
				{
					// Any extraction failure, cancellation included, lands here; download failures
					// happen before this try, when no destination has been created yet.
					if (!destinationExistedBefore && Directory.Exists(destinationFullPath))
					{
						try { Directory.Delete(destinationFullPath, true); }
						catch { }
					}
					throw;
				}
			}
			finally
			{
				// Delete errors are ignored so cleanup never replaces the exception already in
				// flight.
				if (File.Exists(tempZipPath))
				{
					try { File.Delete(tempZipPath); }
					catch { }
				}
			}
		}

		// Read the plugins available
		private PluginInfo GetSelectedPlugin(DataGridView grid)
		{
			// A checkbox click stays uncommitted until the edit ends; committing first makes the
			// latest click visible in Value.
			if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
			{
				grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}

			foreach (DataGridViewRow row in grid.Rows)
			{
				if (!row.IsNewRow)
				{
					var cellValue = row.Cells["Select"].Value;

					// Evaluates true if "Select" is True
					if (cellValue != null && Convert.ToBoolean(cellValue))
					{
						// Returns the first checked row's bound object, or null when that row is
						// not bound to a PluginInfo.
						return row.DataBoundItem as PluginInfo;
					}
				}
			}

			return null; // No row currently has its "Select" property active
		}

		// Check if there is enought disk space
		private bool HasEnoughDiskSpace(string requiredSpace)
		{
			if (string.IsNullOrWhiteSpace(requiredSpace))
			{
				throw new ArgumentException("Disk space specification is missing or empty.");
			}

			// Use RegEx to isolate the numeric component and unit type (case-insensitive)
			var match = Regex.Match(requiredSpace.Trim(), @"^([\d.,]+)\s*(MB|GB)$", RegexOptions.IgnoreCase);

			// Accepts digits, dots and commas followed by MB or GB with optional space; "2,5 GB"
			// matches, while "500 KB" and "1.5" do not.
			if (!match.Success)
			{
				throw new ArgumentException($"Invalid disk space format '{requiredSpace}' in the specifications of the plugin.");
			}

			// Parse the numeric value handling potential decimal separators (dots or commas)
			if (!double.TryParse(match.Groups[1].Value.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double sizeValue))
			{
				// Commas become dots and the invariant culture is used, so "2,5" reads as 2.5; a
				// value such as "1.2.3" passes the pattern but fails here.
				throw new ArgumentException($"Could not parse numeric value from disk space '{requiredSpace}'.");
			}

			string unit = match.Groups[2].Value.ToUpperInvariant();
			long requiredBytes;

			// Calculate target byte requirements based on KB conversion multipliers (1024 rule)
			if (unit == "MB")
			{
				// Example: "1.5 MB" gives 1,572,864 bytes, doubled below to 3,145,728.
				requiredBytes = (long)(sizeValue * 1024 * 1024);
			}
			else if (unit == "GB")
			{
				requiredBytes = (long)(sizeValue * 1024 * 1024 * 1024);
			}
			else
			{
				throw new ArgumentException("Invalid unit type specified.");
			}

			// Multiply by 2 to account for both the ZIP archive and its extraction
			requiredBytes *= 2;

			// Retrieve target directory drive information
			DriveInfo drive = new DriveInfo(Path.GetPathRoot(Application.StartupPath));

			// Verify that the target partition has sufficient free capacity
			return drive.AvailableFreeSpace >= requiredBytes;
		}

		// Upload the xml that defines the plugins
		private void LoadPlugins(string xml)
		{
			// Empty or whitespace input leaves pluginList as it is.
			if (string.IsNullOrWhiteSpace(xml))
				return;

			// Malformed XML throws from Parse and is not caught here, so it reaches the
			// constructor.
			XDocument doc = XDocument.Parse(xml);
			pluginList.Clear();

			// Descendants finds plugin elements at any depth, not only directly under the root.
			foreach (var node in doc.Descendants("plugin"))
			{
				var plugin = new PluginInfo();

				var idNode = node.Element("id");
				var nameNode = node.Element("name");
				var descNode = node.Element("description");
				var urlNode = node.Element("url");
				var licenceNode = node.Element("licence");
				var sizeNode = node.Element("size");
				var folderNode = node.Element("folder");
				var installedNode = node.Element("installed");
				var linkNode = node.Element("link");

				// Every property starts empty, so a missing child element gives an empty string
				// rather than null, and SavePlugins writes it back as an empty element.
				plugin.ID = string.Empty;
				plugin.Name = string.Empty;
				plugin.Description = string.Empty;
				plugin.URL = string.Empty;
				plugin.Licence = string.Empty;
				plugin.Size = string.Empty;
				plugin.Folder = string.Empty;
				plugin.Installed = string.Empty;
				plugin.Link = string.Empty;

				if (idNode != null) plugin.ID = idNode.Value;
				if (nameNode != null) plugin.Name = nameNode.Value;
				if (descNode != null) plugin.Description = descNode.Value;
				if (urlNode != null) plugin.URL = urlNode.Value;
				if (licenceNode != null) plugin.Licence = licenceNode.Value;
				if (sizeNode != null) plugin.Size = sizeNode.Value;
				if (folderNode != null) plugin.Folder = folderNode.Value;
				if (installedNode != null) plugin.Installed = installedNode.Value;
				if (linkNode != null) plugin.Link = linkNode.Value;

				pluginList.Add(plugin);
			}
		}

		// Put the list of plugins in the grid
		private void PopulateGrid(DataGridView grid, bool installed)
		{
			string status = "no";
			if (installed)
			{
				status = "yes";
			}

			// Filter(match) and sort the list of plugins by Name
			var matchingPlugins = new List<PluginInfo>();

			foreach (var plugin in pluginList)
			{
				if (plugin.Installed == status)
				{
					matchingPlugins.Add(plugin);
				}
			}

			// Ordinal comparison sorts by character code, so uppercase names come before lowercase
			// ones.
			matchingPlugins.Sort((x, y) => string.Compare(x.Name, y.Name, StringComparison.Ordinal));

			// Clear and populate grid
			grid.DataSource = null; // Reset source to update grid properly
			// Binds a new list on each call, so later changes to pluginList appear only after the
			// next PopulateGrid.
			grid.DataSource = matchingPlugins;

			// Ensure no row is checked initially in the "Select" column
			foreach (DataGridViewRow row in grid.Rows)
			{
				if (!row.IsNewRow)
				{
					// Select has no DataPropertyName, so its values are set row by row; clearing
					// them means a rebuild after install or removal leaves nothing checked.
					row.Cells["Select"].Value = false;
				}
			}

			// Update the number of available/installed plugins
			var num = grid.Rows.Count;

			if (installed)
			{
				Installed_lbNumPlugins.Text = $"{num} plugins";
			}
			else
			{
				Available_lbNumPlugins.Text = $"{num} plugins";
			}
		}

		// Save the xml file of plugins
		private void SavePlugins()
		{
			// Rebuilds the whole file from pluginList, so element order follows the list and
			// anything beyond the nine fields is dropped.
			var doc = new XDocument(new XElement("plugins"));

			foreach (var plugin in pluginList)
			{
				var pluginElement = new XElement("plugin",
					new XElement("id", plugin.ID),
					new XElement("name", plugin.Name),
					new XElement("description", plugin.Description),
					new XElement("url", plugin.URL),
					new XElement("licence", plugin.Licence),
					new XElement("size", plugin.Size),
					new XElement("folder", plugin.Folder),
					new XElement("installed", plugin.Installed),
					new XElement("link", plugin.Link)
				);

				doc.Root.Add(pluginElement);
			}

			doc.Save(configPath);
		}

		// Opens a cancelable task to download the plugin
		private async Task StartDownloadingAsync(string sourceURL, string targetFolder, Action onSuccess)
		{
			// A fresh source and signal for each run; btReturn_Click awaits this signal after
			// cancelling.
			_cts = new CancellationTokenSource();
			_operationCompletionSignal = new TaskCompletionSource<bool>();

			// The bar starts at 5 and the handler never shows less, so progress is visible as soon
			// as the run begins.
			Available_progressBar.Value = 5;
			// Progress<T> created on the UI thread posts its callback back to that thread, so the
			// lambda can touch the bar whichever thread reports.
			var progressHandler = new Progress<double>(percent =>
			{
				if (Available_progressBar.IsDisposed) return;

				// Example: 0.4 rounds to 0 and is raised to 5; a value above 100 is capped at 100.
				int value = (int)Math.Max(5.0, Math.Min(100.0, Math.Round(percent)));
				Available_progressBar.Value = value;
			});

			try
			{
				await DownloadAndExtractZipFile(sourceURL, targetFolder, _cts.Token, progressHandler);

				// Ensure success logic fires only if complete extraction finished
				onSuccess?.Invoke();
			}
			catch (OperationCanceledException)
			{
				MessageBox.Show("The operation was halted by the user.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show("The installation failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// A null _cts is what the return button, the closing handler and the tab guard
				// read as idle; TrySetResult releases any await in btReturn_Click.
				_cts?.Dispose();
				_cts = null;

				_operationCompletionSignal?.TrySetResult(true);
				_operationCompletionSignal = null;
			}
		}

		// Opens a cancelable task to remove the plugin
		private async Task StartRemovingAsync(string targetFolder, Action onSuccess)
		{
			_cts = new CancellationTokenSource();
			_operationCompletionSignal = new TaskCompletionSource<bool>();

			Installed_progressBar.Value = 5;
			var progressHandler = new Progress<double>(percent =>
			{
				if (Installed_progressBar.IsDisposed) return;

				int value = (int)Math.Max(5.0, Math.Min(100.0, Math.Round(percent)));
				Installed_progressBar.Value = value;
			});

			try
			{
				// Run blocking directory walking in background thread
				await Task.Run(() =>
				{
					// Runs on a pool thread; _cts is read inside the lambda, and progress reports
					// are posted back to the UI thread by progressHandler.
					DeleteDirectoryWithProgress(targetFolder, progressHandler, _cts.Token);
				});

				// Ensure success logic fires only if complete deletion finished
				onSuccess?.Invoke();
			}
			catch (OperationCanceledException)
			{
				MessageBox.Show("The operation was halted by the user.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show("The removal failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				_cts?.Dispose();
				_cts = null;

				_operationCompletionSignal?.TrySetResult(true);
				_operationCompletionSignal = null;
			}
		}

		#endregion


		#region Variables

		/// <summary>
		/// Path of plugins.xml, set in the constructor and reused by SavePlugins.
		/// </summary>
		string configPath;

		// List of plugins
		private List<PluginInfo> pluginList = new List<PluginInfo>();

		// For download and removal operations and their abort
		private CancellationTokenSource _cts;
		/// <summary>
		/// Completed in the finally of each Start...Async; lets btReturn_Click wait for cleanup
		/// after cancelling.
		/// </summary>
		private TaskCompletionSource<bool> _operationCompletionSignal;

		#endregion


		// Windows Form Designer generated code

		#region Release used resources

		protected override void Dispose(bool disposing)
		{
			// Release the components
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#endregion


		#region Designer

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent; the two grids get their columns replaced by
        /// ConfigureGridTable afterwards.
        /// </summary>
        private MetroFramework.Controls.MetroTile btReturn;
        private MetroFramework.Controls.MetroTabControl tabPanel;
        private MetroFramework.Controls.MetroTabPage panelAvailable;
        private MetroFramework.Controls.MetroButton Available_btInstall;
        private PictureBox Available_image;
        private MetroFramework.Controls.MetroTabPage panelInstalled;
        private PictureBox Installed_image;
        private MetroFramework.Controls.MetroButton Installed_btRemove;
        private MetroFramework.Controls.MetroGrid Available_gridTable;
        private MetroFramework.Controls.MetroLabel Available_label;
        private MetroFramework.Controls.MetroLabel Installed_label;
        private MetroFramework.Controls.MetroGrid Installed_gridTable;
        private MetroFramework.Controls.MetroProgressBar Available_progressBar;
        private MetroFramework.Controls.MetroProgressBar Installed_progressBar;
        private MetroFramework.Controls.MetroButton Available_btAbort;
        /// <summary>
        /// Both count labels start with placeholder text that PopulateGrid overwrites.
        /// </summary>
        private MetroFramework.Controls.MetroLabel Available_lbNumPlugins;
        private MetroFramework.Controls.MetroLabel Installed_lbNumPlugins;



        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Plugins));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			btReturn = new MetroFramework.Controls.MetroTile();
			tabPanel = new MetroFramework.Controls.MetroTabControl();
			panelAvailable = new MetroFramework.Controls.MetroTabPage();
			Available_btAbort = new MetroFramework.Controls.MetroButton();
			Available_progressBar = new MetroFramework.Controls.MetroProgressBar();
			Available_label = new MetroFramework.Controls.MetroLabel();
			Available_gridTable = new MetroFramework.Controls.MetroGrid();
			Available_btInstall = new MetroFramework.Controls.MetroButton();
			Available_image = new PictureBox();
			panelInstalled = new MetroFramework.Controls.MetroTabPage();
			Installed_progressBar = new MetroFramework.Controls.MetroProgressBar();
			Installed_gridTable = new MetroFramework.Controls.MetroGrid();
			Installed_label = new MetroFramework.Controls.MetroLabel();
			Installed_btRemove = new MetroFramework.Controls.MetroButton();
			Installed_image = new PictureBox();
			Available_lbNumPlugins = new MetroFramework.Controls.MetroLabel();
			Installed_lbNumPlugins = new MetroFramework.Controls.MetroLabel();
			tabPanel.SuspendLayout();
			panelAvailable.SuspendLayout();
			((ISupportInitialize)Available_gridTable).BeginInit();
			((ISupportInitialize)Available_image).BeginInit();
			panelInstalled.SuspendLayout();
			((ISupportInitialize)Installed_gridTable).BeginInit();
			((ISupportInitialize)Installed_image).BeginInit();
			SuspendLayout();
			// 
			// btReturn
			// 
			btReturn.ActiveControl = null;
			btReturn.Cursor = Cursors.Hand;
			btReturn.Location = new Point(952, 5);
			btReturn.Name = "btReturn";
			btReturn.Size = new Size(82, 70);
			btReturn.Style = MetroFramework.MetroColorStyle.White;
			btReturn.TabIndex = 9;
			btReturn.TabStop = false;
			btReturn.Theme = MetroFramework.MetroThemeStyle.Light;
			btReturn.TileImage = (Image)resources.GetObject("btReturn.TileImage");
			btReturn.TileImageAlign = ContentAlignment.MiddleLeft;
			btReturn.UseSelectable = true;
			btReturn.UseTileImage = true;
			btReturn.Click += btReturn_Click;
			// 
			// tabPanel
			// 
			tabPanel.Appearance = TabAppearance.Buttons;
			tabPanel.Controls.Add(panelAvailable);
			tabPanel.Controls.Add(panelInstalled);
			tabPanel.FontSize = MetroFramework.MetroTabControlSize.Tall;
			tabPanel.ItemSize = new Size(210, 43);
			tabPanel.Location = new Point(32, 94);
			tabPanel.Name = "tabPanel";
			tabPanel.SelectedIndex = 1;
			tabPanel.Size = new Size(977, 623);
			tabPanel.SizeMode = TabSizeMode.Fixed;
			tabPanel.Style = MetroFramework.MetroColorStyle.Blue;
			tabPanel.TabIndex = 10;
			tabPanel.TextAlign = ContentAlignment.MiddleCenter;
			tabPanel.Theme = MetroFramework.MetroThemeStyle.Light;
			tabPanel.UseSelectable = true;
			tabPanel.Selecting += tabPanel_Selecting;
			// 
			// panelAvailable
			// 
			panelAvailable.Controls.Add(Available_lbNumPlugins);
			panelAvailable.Controls.Add(Available_btAbort);
			panelAvailable.Controls.Add(Available_progressBar);
			panelAvailable.Controls.Add(Available_label);
			panelAvailable.Controls.Add(Available_gridTable);
			panelAvailable.Controls.Add(Available_btInstall);
			panelAvailable.Controls.Add(Available_image);
			panelAvailable.HorizontalScrollbarBarColor = true;
			panelAvailable.HorizontalScrollbarHighlightOnWheel = false;
			panelAvailable.HorizontalScrollbarSize = 10;
			panelAvailable.Location = new Point(4, 47);
			panelAvailable.Name = "panelAvailable";
			panelAvailable.Size = new Size(969, 572);
			panelAvailable.Style = MetroFramework.MetroColorStyle.Green;
			panelAvailable.TabIndex = 1;
			panelAvailable.Text = "Available";
			panelAvailable.Theme = MetroFramework.MetroThemeStyle.Light;
			panelAvailable.VerticalScrollbarBarColor = true;
			panelAvailable.VerticalScrollbarHighlightOnWheel = false;
			panelAvailable.VerticalScrollbarSize = 10;
			// 
			// Available_btAbort
			// 
			Available_btAbort.Cursor = Cursors.Hand;
			Available_btAbort.FontSize = MetroFramework.MetroButtonSize.Medium;
			Available_btAbort.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			Available_btAbort.Location = new Point(823, 24);
			Available_btAbort.Name = "Available_btAbort";
			Available_btAbort.Size = new Size(107, 30);
			Available_btAbort.TabIndex = 27;
			Available_btAbort.Text = "Abort";
			Available_btAbort.UseSelectable = true;
			Available_btAbort.Visible = false;
			Available_btAbort.Click += Available_btAbort_Click;
			// 
			// Available_progressBar
			// 
			Available_progressBar.Location = new Point(28, 546);
			Available_progressBar.Name = "Available_progressBar";
			Available_progressBar.Size = new Size(902, 23);
			Available_progressBar.TabIndex = 26;
			Available_progressBar.Visible = false;
			// 
			// Available_label
			// 
			Available_label.AutoSize = true;
			Available_label.FontSize = MetroFramework.MetroLabelSize.Tall;
			Available_label.Location = new Point(148, 51);
			Available_label.Name = "Available_label";
			Available_label.Size = new Size(441, 25);
			Available_label.TabIndex = 25;
			Available_label.Text = "Double-click a particular plugin to get more information.";
			// 
			// Available_gridTable
			// 
			Available_gridTable.AllowUserToOrderColumns = true;
			Available_gridTable.AllowUserToResizeRows = false;
			Available_gridTable.BackgroundColor = Color.FromArgb(255, 255, 255);
			Available_gridTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Available_gridTable.CellBorderStyle = DataGridViewCellBorderStyle.None;
			Available_gridTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 174, 219);
			dataGridViewCellStyle1.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle1.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			Available_gridTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Available_gridTable.ColumnHeadersHeight = 50;
			Available_gridTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle2.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			Available_gridTable.DefaultCellStyle = dataGridViewCellStyle2;
			Available_gridTable.EnableHeadersVisualStyles = false;
			Available_gridTable.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
			Available_gridTable.GridColor = Color.FromArgb(255, 255, 255);
			Available_gridTable.Location = new Point(28, 109);
			Available_gridTable.Name = "Available_gridTable";
			Available_gridTable.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
			dataGridViewCellStyle3.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			Available_gridTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			Available_gridTable.RowHeadersWidth = 60;
			Available_gridTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = Color.White;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = Color.Black;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			Available_gridTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
			Available_gridTable.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			Available_gridTable.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Available_gridTable.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			Available_gridTable.RowTemplate.Height = 30;
			Available_gridTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Available_gridTable.Size = new Size(902, 420);
			Available_gridTable.TabIndex = 24;
			Available_gridTable.CellContentClick += gridTable_CellContentClick;
			Available_gridTable.CellContentDoubleClick += gridTable_CellContentDoubleClick;
			// 
			// Available_btInstall
			// 
			Available_btInstall.Cursor = Cursors.Hand;
			Available_btInstall.FontSize = MetroFramework.MetroButtonSize.Medium;
			Available_btInstall.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			Available_btInstall.Location = new Point(823, 24);
			Available_btInstall.Name = "Available_btInstall";
			Available_btInstall.Size = new Size(107, 30);
			Available_btInstall.TabIndex = 22;
			Available_btInstall.Text = "Install";
			Available_btInstall.UseSelectable = true;
			Available_btInstall.Click += Available_btInstall_Click;
			// 
			// Available_image
			// 
			Available_image.BackColor = Color.White;
			Available_image.Image = (Image)resources.GetObject("Available_image.Image");
			Available_image.Location = new Point(28, 12);
			Available_image.Name = "Available_image";
			Available_image.Size = new Size(64, 64);
			Available_image.SizeMode = PictureBoxSizeMode.AutoSize;
			Available_image.TabIndex = 18;
			Available_image.TabStop = false;
			// 
			// panelInstalled
			// 
			panelInstalled.Controls.Add(Installed_lbNumPlugins);
			panelInstalled.Controls.Add(Installed_progressBar);
			panelInstalled.Controls.Add(Installed_gridTable);
			panelInstalled.Controls.Add(Installed_label);
			panelInstalled.Controls.Add(Installed_btRemove);
			panelInstalled.Controls.Add(Installed_image);
			panelInstalled.HorizontalScrollbarBarColor = true;
			panelInstalled.HorizontalScrollbarHighlightOnWheel = false;
			panelInstalled.HorizontalScrollbarSize = 10;
			panelInstalled.Location = new Point(4, 47);
			panelInstalled.Name = "panelInstalled";
			panelInstalled.Size = new Size(969, 572);
			panelInstalled.TabIndex = 6;
			panelInstalled.Text = "Installed";
			panelInstalled.VerticalScrollbarBarColor = true;
			panelInstalled.VerticalScrollbarHighlightOnWheel = false;
			panelInstalled.VerticalScrollbarSize = 10;
			// 
			// Installed_progressBar
			// 
			Installed_progressBar.Location = new Point(28, 546);
			Installed_progressBar.Name = "Installed_progressBar";
			Installed_progressBar.Size = new Size(902, 23);
			Installed_progressBar.TabIndex = 28;
			Installed_progressBar.Visible = false;
			// 
			// Installed_gridTable
			// 
			Installed_gridTable.AllowUserToOrderColumns = true;
			Installed_gridTable.AllowUserToResizeRows = false;
			Installed_gridTable.BackgroundColor = Color.FromArgb(255, 255, 255);
			Installed_gridTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			Installed_gridTable.CellBorderStyle = DataGridViewCellBorderStyle.None;
			Installed_gridTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = Color.FromArgb(0, 174, 219);
			dataGridViewCellStyle5.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle5.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
			Installed_gridTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			Installed_gridTable.ColumnHeadersHeight = 50;
			Installed_gridTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle6.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle6.ForeColor = Color.Black;
			dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			Installed_gridTable.DefaultCellStyle = dataGridViewCellStyle6;
			Installed_gridTable.EnableHeadersVisualStyles = false;
			Installed_gridTable.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
			Installed_gridTable.GridColor = Color.FromArgb(255, 255, 255);
			Installed_gridTable.Location = new Point(28, 109);
			Installed_gridTable.Name = "Installed_gridTable";
			Installed_gridTable.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = Color.FromArgb(0, 174, 219);
			dataGridViewCellStyle7.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle7.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(0, 198, 247);
			dataGridViewCellStyle7.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			Installed_gridTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			Installed_gridTable.RowHeadersWidth = 60;
			Installed_gridTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = Color.White;
			dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle8.ForeColor = Color.Black;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
			Installed_gridTable.RowsDefaultCellStyle = dataGridViewCellStyle8;
			Installed_gridTable.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			Installed_gridTable.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Installed_gridTable.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			Installed_gridTable.RowTemplate.Height = 30;
			Installed_gridTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Installed_gridTable.Size = new Size(902, 420);
			Installed_gridTable.TabIndex = 27;
			Installed_gridTable.CellContentClick += gridTable_CellContentClick;
			Installed_gridTable.CellContentDoubleClick += gridTable_CellContentDoubleClick;
			// 
			// Installed_label
			// 
			Installed_label.AutoSize = true;
			Installed_label.FontSize = MetroFramework.MetroLabelSize.Tall;
			Installed_label.Location = new Point(148, 51);
			Installed_label.Name = "Installed_label";
			Installed_label.Size = new Size(441, 25);
			Installed_label.TabIndex = 26;
			Installed_label.Text = "Double-click a particular plugin to get more information.";
			// 
			// Installed_btRemove
			// 
			Installed_btRemove.Cursor = Cursors.Hand;
			Installed_btRemove.FontSize = MetroFramework.MetroButtonSize.Medium;
			Installed_btRemove.FontWeight = MetroFramework.MetroButtonWeight.Regular;
			Installed_btRemove.Location = new Point(823, 24);
			Installed_btRemove.Name = "Installed_btRemove";
			Installed_btRemove.Size = new Size(107, 30);
			Installed_btRemove.TabIndex = 23;
			Installed_btRemove.Text = "Remove";
			Installed_btRemove.UseSelectable = true;
			Installed_btRemove.Click += Installed_btRemove_Click;
			// 
			// Installed_image
			// 
			Installed_image.BackColor = Color.White;
			Installed_image.Image = (Image)resources.GetObject("Installed_image.Image");
			Installed_image.Location = new Point(28, 12);
			Installed_image.Name = "Installed_image";
			Installed_image.Size = new Size(64, 64);
			Installed_image.SizeMode = PictureBoxSizeMode.AutoSize;
			Installed_image.TabIndex = 22;
			Installed_image.TabStop = false;
			// 
			// Available_lbNumPlugins
			// 
			Available_lbNumPlugins.AutoSize = true;
			Available_lbNumPlugins.FontSize = MetroFramework.MetroLabelSize.Tall;
			Available_lbNumPlugins.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			Available_lbNumPlugins.Location = new Point(148, 24);
			Available_lbNumPlugins.Name = "Available_lbNumPlugins";
			Available_lbNumPlugins.Size = new Size(109, 25);
			Available_lbNumPlugins.TabIndex = 28;
			Available_lbNumPlugins.Text = "xxx plugins";
			// 
			// Installed_lbNumPlugins
			// 
			Installed_lbNumPlugins.AutoSize = true;
			Installed_lbNumPlugins.FontSize = MetroFramework.MetroLabelSize.Tall;
			Installed_lbNumPlugins.FontWeight = MetroFramework.MetroLabelWeight.Bold;
			Installed_lbNumPlugins.Location = new Point(148, 24);
			Installed_lbNumPlugins.Name = "Installed_lbNumPlugins";
			Installed_lbNumPlugins.Size = new Size(109, 25);
			Installed_lbNumPlugins.TabIndex = 29;
			Installed_lbNumPlugins.Text = "xxx plugins";
			// 
			// Plugins
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
			ClientSize = new Size(1035, 740);
			Controls.Add(tabPanel);
			Controls.Add(btReturn);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Plugins";
			Resizable = false;
			ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
			Text = "Plugins Admin";
			tabPanel.ResumeLayout(false);
			panelAvailable.ResumeLayout(false);
			panelAvailable.PerformLayout();
			((ISupportInitialize)Available_gridTable).EndInit();
			((ISupportInitialize)Available_image).EndInit();
			panelInstalled.ResumeLayout(false);
			panelInstalled.PerformLayout();
			((ISupportInitialize)Installed_gridTable).EndInit();
			((ISupportInitialize)Installed_image).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
