using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ModelAvg
{
    /// <summary>
    /// Option dialog of a continuous model: its column assignments, adverse direction, restriction
    /// and polynomial degree, saved into the session item's option file.
    /// </summary>
    public partial class continuousOptionFrm : optionBaseFrm
    {
        private static readonly string[] asColKeys = { "DOSE", "RESP", "NSUB", "MEAN", "SDEV" };

        public continuousOptionFrm(CRunParams rp, CBMDSModel model)
        {
            runParms = rp;
            moModel = model;
            InitializeComponent();
            this.Text = "Options: " + rp.ModelName;
            // the data set's columns, and an empty entry (RESP empty means summary data)
            modelVars mv = new modelVars();
            mv.readDaxData(DataFile);
            ComboBox[] aCbo = { doseCbo, respCbo, nsubCbo, meanCbo, sdevCbo };
            colAss = new CcolAssignment();
            for (int i = 0; i < asColKeys.Length; i++)
            {
                aCbo[i].Items.Add("");
                aCbo[i].Items.AddRange(mv.headerLst.ToArray());
                aCbo[i].Text = moModel.getVarValue(asColKeys[i]);
                aColCtrl.Add(asColKeys[i], aCbo[i]);
                colAss.addColAss(asColKeys[i], aCbo[i].Text);
            }
            advDirCtrl1.cbo.SelectedItem = moModel.getVarValue("ADVD");
            restrictionCtrl1.cbo.SelectedItem = moModel.getVarValue("REST");
            restrictionCtrl1.Visible = usesRestriction;
            lblTBoxCtrl1.textBox.Text = moModel.getVarValue("DEGP");
            lblTBoxCtrl1.Visible = usesDegree;
        }

        #region methods
        /// <summary>
        /// Checks the degree, offers changed columns to the session's other option files, then
        /// writes the dialog's values into the option file; false leaves the dialog open.
        /// </summary>
        public bool saveOptions()
        {
            int nDeg;
            if (usesDegree && !int.TryParse(lblTBoxCtrl1.textBox.Text, out nDeg))
            {
                MessageBox.Show("The degree of the polynomial must be a whole number.", "Option Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            chk4ColumnChanges();
            modelVars mv = new modelVars();
            mv.readMAX(SettingFile);
            setValue(mv.maVars, "ADVD", "string", advDirCtrl1.cbo.Text);
            if (usesRestriction) setValue(mv.maVars, "REST", "string", restrictionCtrl1.cbo.Text);
            if (usesDegree) setValue(mv.maVars, "DEGP", "int", lblTBoxCtrl1.textBox.Text);
            foreach (string sKey in asColKeys) setValue(mv.maCols, sKey, "string", aColCtrl[sKey].Text);
            if (!mv.writeMAX(""))
            {
                // the shipped ModelAvg.xml is not overwritten: ask for a new file
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Option files (*.xml)|*.xml";
                if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                mv.writeMAX(dlg.FileName);
                SettingFile = dlg.FileName;
            }
            return true;
        }

        /// <summary>
        /// Sets a value of the option file, adding it where the file lacks it.
        /// </summary>
        private static void setValue(Dictionary<string, modelVar> dVars, string sName, string sType, string sValue)
        {
            if (dVars.ContainsKey(sName)) dVars[sName].Value = sValue;
            else dVars.Add(sName, new modelVar(sName, sType, sValue));
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (!saveOptions()) return;
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region properties
        // the restriction and the degree are read only by these models' model files
        private bool usesRestriction
        {
            get { return runParms.ModelName == "Linear" || runParms.ModelName == "Polynomial"; }
        }
        private bool usesDegree
        {
            get { return runParms.ModelName == "Polynomial"; }
        }
        #endregion
    }
}
