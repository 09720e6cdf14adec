/*
 * Defines the Polynomial model on top of CContinuous. Each constructor names the model and differs
 * in where its data comes from: nothing, a data file, a data file plus a setting file, a grid or a
 * prebuilt map. Only the parameterless and file-based constructors call InitPolynomial.
 */
using System;
using System.Collections.Generic;

namespace ModelAvg
{
    class CPolynomial : CContinuous
    {
        public CPolynomial() : base()
        {
            this.ModelName = "Polynomial";
            this.InitPolynomial();
        }
        public CPolynomial(string sDataFile) : base()
        {
            this.ModelName = "Polynomial";
            this.DataFile = sDataFile;
            // The data file is read only when no rows are loaded yet, so a map already filled by
            // the base constructor is kept.
            if (this.dataMap == null || this.dataMap.Count == 0)
                this.readDax2Datamap();
            this.InitPolynomial();
        }
        public CPolynomial( System.Windows.Forms.DataGridView dataGridView1)
            : base(dataGridView1)
        {
            this.ModelName = "Polynomial";
        }
        public CPolynomial(Dictionary<string, List<string>> dMap)
            : base(dMap)
        {
            this.ModelName = "Polynomial";
        }
        public CPolynomial(string sDataFile, string sSetFile) : base()
        {
            this.ModelName = "Polynomial";
            // SettingFile and DataFile are assigned before readDax2Datamap runs, so the read sees
            // both paths.
            this.SettingFile = sSetFile;
            this.DataFile = sDataFile;
            if (this.dataMap == null || this.dataMap.Count == 0)
                this.readDax2Datamap();
            this.InitPolynomial();
        }
        public override String ToString()
        {
            return this.ModelName + "->" + base.ToString();
        }
        public bool InitPolynomial()
        {
            bool bRet = true;
            // Sets m_naOptionsRow to 14; the method always returns true.
            m_naOptionsRow = 14;

            return bRet;
        }
    }
}
