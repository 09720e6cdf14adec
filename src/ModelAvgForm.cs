/*
 * Drives a session: openData fills the grid from a data file and enables the add button, addModels
 * turns an option file into one session item per included continuous model, and runSession builds
 * each item's model and writes its model file. The sessionItems list is the shared state;
 * showSession redraws the list view from it in the same order, so a selected row index is also an
 * index into sessionItems. Each item keeps the data file that was open when it was added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ModelAvg
{
    /// <summary>
    /// Main window: opens a data set, adds the models of an option file to the session and writes
    /// each session model's ".(d)" file.
    /// </summary>
    public partial class ModelAvgForm : Form
    {
        /// <summary>
        /// Decides which model names addModels checks and the order in which their items are added;
        /// createModel maps these same names to model classes.
        /// </summary>
        private static readonly string[] asContinuous = { "Linear", "Polynomial", "Power", "Hill", "Exponential" };
        /// <summary>
        /// The same list object, not a copy, is handed to the option dialog through SessionItems.
        /// </summary>
        private List<CsessionItem> sessionItems = new List<CsessionItem>();
        /// <summary>
        /// Empty until openData succeeds; each item added afterwards captures the value current at
        /// that time.
        /// </summary>
        private string msDataFile = "";

        public ModelAvgForm()
        {
            InitializeComponent();
        }

        #region methods
        /// <summary>
        /// Reads the data file and shows its columns and rows.
        /// </summary>
        public void openData(string sFile)
        {
            modelVars mv = new modelVars();
            mv.readDaxData(sFile);
            // If readDaxData throws, control leaves before these lines, so the grid, msDataFile
            // and the add button keep their earlier state.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            foreach (string sCol in mv.headerLst) dataGridView1.Columns.Add(sCol, sCol);
            // Each dataMap entry is one row's cell texts, added in header order.
            for (int i = 0; i < mv.dataMap.Count; i++) dataGridView1.Rows.Add(mv.dataMap[i].ToArray());
            msDataFile = sFile;
            addModelsBtn.Enabled = true;
        }

        /// <summary>
        /// Adds a session item for each continuous model the option file includes.
        /// </summary>
        public void addModels(string sOptionFile)
        {
            modelVars mv = new modelVars();
            // An empty string means the option file was read; any other text is shown to the user
            // and no item is added.
            string sErr = mv.readMAX(sOptionFile);
            if (sErr != "")
            {
                MessageBox.Show(sErr, "Option file " + Path.GetFileName(sOptionFile), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Adding the same option file again appends another set of items; nothing is
            // de-duplicated.
            foreach (string sModel in asContinuous)
            {
                if (!mv.IsModelIncluded(sModel)) continue;
                CsessionItem item = new CsessionItem("Continuous", sModel, msDataFile);
                item.Optionfile = sOptionFile;
                sessionItems.Add(item);
            }
            showSession();
        }

        /// <summary>
        /// The session item's model, built from its data set and option file.
        /// </summary>
        public CContinuous createModel(CsessionItem item)
        {
            switch (item.Model)
            {
                case "Linear": return new CLinear(item.Dataset, item.Optionfile);
                case "Polynomial": return new CPolynomial(item.Dataset, item.Optionfile);
                case "Power": return new CPower(item.Dataset, item.Optionfile);
                case "Hill": return new CHill(item.Dataset, item.Optionfile);
                // Any other name, Exponential included, builds a CExponential.
                default: return new CExponential(item.Dataset, item.Optionfile);
            }
        }

        /// <summary>
        /// Writes the ".(d)" file of each session item beside its data set, and lists those written.
        /// </summary>
        public void runSession()
        {
            dFilesLst.Items.Clear();
            foreach (CsessionItem item in sessionItems)
            {
                CContinuous model = createModel(item);
                // For data set C:\d\study.dax and model name M, OutFile is C:\d\study_M.out, from
                // which DFilePath gives C:\d\study_M.(d).
                model.OutFile = Path.Combine(Path.GetDirectoryName(item.Dataset),
                    Path.GetFileNameWithoutExtension(item.Dataset) + "_" + model.ModelName + ".out");
                // Only files whose DoDFile returns true are listed; an exception thrown here is
                // not caught.
                if (model.DoDFile()) dFilesLst.Items.Add(model.DFilePath);
            }
        }

        private void showSession()
        {
            sessionLst.Items.Clear();
            foreach (CsessionItem item in sessionItems)
                sessionLst.Items.Add(new ListViewItem(new string[] { item.Group, item.Model, item.Dataset, item.Optionfile }));
        }

        private void openDataBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Data files (*.dax)|*.dax|All files (*.*)|*.*";
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                openData(dlg.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Data file " + Path.GetFileName(dlg.FileName), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void addModelsBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Option files (*.xml)|*.xml|All files (*.*)|*.*";
            dlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (dlg.ShowDialog(this) == DialogResult.OK) addModels(dlg.FileName);
        }

        /// <summary>
        /// Opens the option dialog of the selected session item; a new option file it saves
        /// becomes the item's.
        /// </summary>
        private void optionsBtn_Click(object sender, EventArgs e)
        {
            // With no selected row the button does nothing.
            if (sessionLst.SelectedIndices.Count == 0) return;
            CsessionItem item = sessionItems[sessionLst.SelectedIndices[0]];
            CRunParams rp = new CRunParams();
            rp.ModelGroup = item.Group;
            rp.ModelName = item.Model;
            rp.DaxFile = item.Dataset;
            rp.MAFile = item.Optionfile;
            // The model is built afresh, so the dialog starts from the item's current option file.
            continuousOptionFrm dlg = new continuousOptionFrm(rp, createModel(item));
            dlg.mParentForm = this;
            dlg.SessionItems = sessionItems;
            dlg.SettingFile = item.Optionfile;
            // The item changes only on OK with a different file, which happens when the dialog
            // saved to a new file.
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SettingFile != item.Optionfile)
            {
                item.Optionfile = dlg.SettingFile;
                showSession();
            }
        }

        private void runBtn_Click(object sender, EventArgs e)
        {
            runSession();
        }
        #endregion

        #region properties
        public List<CsessionItem> SessionItems
        {
            get { return sessionItems; }
        }
        #endregion
    }
}
