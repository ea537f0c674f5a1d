/*
 * Collects the settings of a layered network from a tabbed form and passes them to the form's
 * owner. The constructor fills every field with defaults and opens the Input tab. Save parses each
 * field in turn and builds a CNNsettings object from the results. It then passes that object to
 * the owning NetworkDeep through updateSettings and closes. Any field that fails to parse raises
 * an ArgumentException, which the catch shows in a message box while the form stays open for
 * correction.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using RENRENIA.neuralnet;

namespace TexMiLAB
{
    public partial class NetworkDeepSettings : MetroFramework.Forms.MetroForm
    {
        public NetworkDeepSettings()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the text boxes and combo boxes it
            // writes to are only created there.
            loadDefaults();

            // The designer leaves the Dense tab selected (SelectedIndex 3), so the form is
            // switched to Input here; the page is looked up by its control Name.
            tabPanel.SelectedTab = tabPanel.TabPages[@"panelInput"];
        }

        private void btReturn_Click(object sender, EventArgs e)
        {
            // Closes without calling the owner, so the owner keeps whatever settings it had
            // before.
            Close();
        }

        /// <summary>
        /// Validates all fields before building anything, so a partly built settings object never
        /// reaches the owner.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each field is trimmed and then parsed. An empty or non-numeric entry fails, and
                // checking stops at the first failing field, whose message is shown.
                if (!int.TryParse(txtInputWidth.Text.Trim(), out int inputWidth))
                {
                    throw new ArgumentException("The Input Width is wrong.");
                }

                if (!int.TryParse(txtInputHeight.Text.Trim(), out int inputHeight))
                {
                    throw new ArgumentException("The Input Height is wrong.");
                }

                if (!int.TryParse(txtInputDepth.Text.Trim(), out int inputDepth))
                {
                    throw new ArgumentException("The Input Depth is wrong.");
                }

                if (!int.TryParse(txtFilterWidth.Text.Trim(), out int filterWidth))
                {
                    throw new ArgumentException("The Filter Width is wrong.");
                }

                if (!int.TryParse(txtFilterHeight.Text.Trim(), out int filterHeight))
                {
                    throw new ArgumentException("The Filter Height is wrong.");
                }

                if (!int.TryParse(txtFilterCount.Text.Trim(), out int filterCount))
                {
                    throw new ArgumentException("The Filter Count is wrong.");
                }

                if (!int.TryParse(txtPoolWidth.Text.Trim(), out int poolWidth))
                {
                    throw new ArgumentException("The Pool Width is wrong.");
                }

                if (!int.TryParse(txtPoolHeight.Text.Trim(), out int poolHeight))
                {
                    throw new ArgumentException("The Pool Height is wrong.");
                }

                // The activation and optimizer are passed on as the displayed combo text, with no
                // check against the list.
                string activation = listActivation.Text;
                if (!int.TryParse(txtNeurons.Text.Trim(), out int neurons))
                {
                    throw new ArgumentException("The Number of Neurons is wrong.");
                }

                // Decimal fields use the invariant culture, so "0.5" needs a dot in every locale,
                // while the integer fields use the current culture.
                if (!double.TryParse(txtDropOut.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double dropout))
                {
                    throw new ArgumentException("The Dropout is wrong.");
                }

                if (!int.TryParse(txtClasses.Text.Trim(), out int classes))
                {
                    throw new ArgumentException("The Number of Classes is wrong.");
                }

                string optimizerMethodString = listOptimizer.Text;
                if (!double.TryParse(txtLearningRate.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double learningRate))
                {
                    throw new ArgumentException("The Learning Rate is wrong.");
                }

                if (!int.TryParse(txtIterations.Text.Trim(), out int iterations))
                {
                    throw new ArgumentException("The Number of Iterations is wrong.");
                }

                if (!int.TryParse(txtBatchSize.Text.Trim(), out int batchSize))
                {
                    throw new ArgumentException("The Batch Size is wrong.");
                }

                if (!double.TryParse(txtMomentum.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double momentum))
                {
                    throw new ArgumentException("The Momentum is wrong.");
                }

                CNNsettings settings = new CNNsettings();

                // Each layer object is built from the values just parsed; for example, the
                // defaults give an input of 28 by 28 by 1 and a 5 by 5 filter with 32 filters.
                settings.inputLayer = new CNNsettings.InputLayer(inputWidth, inputHeight, inputDepth);
                settings.conv2DLayer = new CNNsettings.Conv2DLayer(filterWidth, filterHeight, filterCount);
                settings.maxPool2DLayer = new CNNsettings.MaxPool2DLayer(poolWidth, poolHeight);
                settings.denseLayer = new CNNsettings.DenseLayer(neurons, activation);
                settings.dropoutLayer = new CNNsettings.DropoutLayer(dropout);
                settings.softMaxLayer = new CNNsettings.SoftMaxLayer(classes);
                settings.hyperparameters = new CNNsettings.Hyperparameters(learningRate, iterations, batchSize, momentum, optimizerMethodString);

                ((NetworkDeep)this.Owner).updateSettings(settings);

                // Reached only after updateSettings returns. If the form has no NetworkDeep owner,
                // the cast or the call throws, and the catch shows that error instead of closing.
                Close();
            }
            catch (Exception ex)
            {
                // Puts the cursor back to normal before the error box is shown.
                Cursor.Current = Cursors.Default;
                MetroFramework.MetroMessageBox.Show(this, "\n\n" + ex.Message, "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the starting value of every field, so Save succeeds without edits.
        /// </summary>
        private void loadDefaults()
        {
            txtInputWidth.Text = "28";
            txtInputHeight.Text = "28";
            txtInputDepth.Text = "1";
            txtFilterWidth.Text = "5";
            txtFilterHeight.Text = "5";
            txtFilterCount.Text = "32";
            txtPoolWidth.Text = "2";
            txtPoolHeight.Text = "2";
            txtDropOut.Text = "0.5";
            txtNeurons.Text = "256";
            // Clears the designer's placeholder items before adding the real choices; Relu, at
            // index 0, becomes the default.
            listActivation.Items.Clear();
            listActivation.Items.Add("Relu");
            listActivation.Items.Add("Sigmoid");
            listActivation.SelectedIndex = 0;
            txtClasses.Text = "10";
            txtLearningRate.Text = "0.001";
            txtIterations.Text = "100";
            txtBatchSize.Text = "128";
            txtMomentum.Text = "0.9";
            listOptimizer.Items.Clear();
            listOptimizer.Items.Add("Adadelta");
            listOptimizer.Items.Add("Adagrad");
            listOptimizer.Items.Add("Adam");
            listOptimizer.Items.Add("AdaMax");
            listOptimizer.Items.Add("Nadam");
            listOptimizer.Items.Add("Netsterov");
            listOptimizer.Items.Add("RMSProp");
            listOptimizer.Items.Add("Sgd");
            // Index 6 of the eight added names is RMSProp, counting from Adadelta at 0.
            listOptimizer.SelectedIndex = 6;
        }
    }
}
