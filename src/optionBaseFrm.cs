/*
 * Base form for the model option dialogs. It holds the run parameters, the option file path, the
 * loaded model and a map from column names to the controls that show each column assignment.
 * chk4ColumnChanges compares those controls with the saved assignment. When they differ, it offers
 * to push the change to every option file in the session. DataFile and LastAct read through
 * runParms, so runParms must be assigned before either is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace ModelAvg
{
    public class optionBaseFrm : BMDS.BMDSForm
    {
        #region member var
        protected System.ComponentModel.BackgroundWorker backgroundWorker1;
        protected CRunParams runParms = null;
        protected int nErrNo = 0;
        protected string msSsnCaption = "";             //session Caption
        protected int nDoseGroups = 0;                  //the number of dose group in the session
        protected string msSettingFile = "";
        public CBMDSModel moModel = null;
        public ModelAvgForm mParentForm = null;
        /// <summary>
        /// Keyed by column name; each control's Text holds the assignment currently shown for that
        /// column.
        /// </summary>
        public Dictionary<string, System.Windows.Forms.Control> aColCtrl = new Dictionary<string,Control>();
        private List<CsessionItem> sessionItems = null;
        public CcolAssignment colAss = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public optionBaseFrm()
        {
            InitializeComponent();
        }
        #endregion

        #region methods
        /// <summary>
        /// Does nothing without session items or a saved assignment to compare against. Only
        /// columns whose control text differs from colAss go into the change set.
        /// </summary>
        protected void chk4ColumnChanges()
        {
            if (SessionItems == null || SessionItems.Count == 0)
                return;

            if (colAss != null)
            {
                CcolAssignment myColAss = new CcolAssignment();
                foreach (string s in aColCtrl.Keys)
                {
                    if (aColCtrl[s].Text != colAss.getColAss(s))
                        myColAss.addColAss(s, aColCtrl[s].Text);
                }
                // The prompt appears only while LastAct is still none, so the user is asked at
                // most once per run parameters.
                if (LastAct == eLastAct.none && myColAss != null && myColAss.getCount() > 0)
                {
                    if (MessageBox.Show(
                        "Do you wish to apply this change to all of the option files within this session?  Warning: changing these option files may affect the way that other sessions and data files work."
                        , "Warning: in changing option files"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Describes the current run so the session-wide change can identify it
                        // among SessionItems. runParms must be non-null here.
                        CsessionItem myItem = new CsessionItem(runParms.ModelGroup, runParms.ModelName, runParms.DaxFile);
                        myItem.Optionfile = runParms.MAFile;
                        CchgColAssignment myChgColAss = new CchgColAssignment(myColAss, SessionItems, myItem);
                        // LastAct is set before the changes are applied, so a later check skips
                        // the prompt even if some files fail.
                        LastAct = eLastAct.savedChgCol;
                        List<string> lret = myChgColAss.implementChanges2OptionFiles();
                        // The returned list names the option files that could not be changed; an
                        // empty list means all succeeded.
                        if (lret.Count > 0)
                        {
                            var sChgColError = new StringBuilder();
                            for (int i = 0; i < lret.Count; i++)
                                sChgColError.Append(lret[i] + "\n");
                            MessageBox.Show(String.Format("Unable to make changes to the following option file//s:\n {0}", sChgColError.ToString())
                                , "Error: Making changes to option files"
                                , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.DarkBlue;
            this.ClientSize = new System.Drawing.Size(689, 258);
            this.Name = "optionBaseFrm";
            this.Text = "Option";
            this.ResumeLayout(false);
        }
        #endregion

        #region properties
        public List<CsessionItem> SessionItems
        {
            get { return sessionItems; }
            set { sessionItems = value; }
        }
        public String SettingFile
        {
            get { return msSettingFile; }
            set { msSettingFile = value; }
        }
        public String DataFile
        {
            // The getter tolerates a missing runParms and returns ""; the setter throws
            // NullReferenceException in that case.
            get { return runParms == null ? "" : runParms.DaxFile; }
            set { runParms.DaxFile = value; }
        }
        public eLastAct LastAct
        {
            // Reports none when there are no run parameters; the setter needs runParms to be
            // assigned.
            get { return runParms == null ? eLastAct.none : runParms.DoneWhat; }
            set { runParms.DoneWhat = value; }
        }

        #endregion
    }
}
