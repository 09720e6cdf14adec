using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ModelAvg
{
    /// <summary>
    /// Base of the models: the data set, the option file and the files a run writes. Settings the
    /// option file leaves out come from the model's defaults.
    /// </summary>
    public abstract class CBMDSModel
    {
        private string msModelName = "";
        private string msGroupName = "";
        private string msSettingFile = "";
        private string msDataFile = "";
        private string msOutFile = "";
        private XmlDocument mxOptionDoc = null;                 //the option file, once loaded
        protected Dictionary<string, List<string>> dataMap = new Dictionary<string, List<string>>();   //column name -> cell texts
        protected Dictionary<string, List<double>> validDMap = new Dictionary<string, List<double>>(); //column name -> validated values
        protected XmlDocument xDocDataFile = new XmlDocument();
        protected int mnObservations = 0;
        protected int m_naOptionsRow = 0;

        //constructors
        public CBMDSModel()
        {
        }
        /// <summary>
        /// One dataMap entry a column, keyed by its header text, holding each row's cell text.
        /// </summary>
        public CBMDSModel(DataGridView dataGridView1)
        {
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                List<string> lCells = new List<string>();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.IsNewRow) continue;
                    object o = row.Cells[col.Index].Value;
                    lCells.Add(o == null ? "" : o.ToString());
                }
                dataMap.Add(col.HeaderText, lCells);
            }
        }
        public CBMDSModel(Dictionary<string, List<string>> dMap)
        {
            dataMap = dMap;
        }

        //methods
        public abstract bool DoDFile();
        public abstract string[] getColumnAssignments();
        public abstract StringBuilder validateDMap();
        public abstract void popArrayFromData(double[,] aDouble);

        /// <summary>
        /// Reads DataFile into xDocDataFile and, a column each, into dataMap.
        /// </summary>
        public void readDax2Datamap()
        {
            xDocDataFile.Load(DataFile);
            List<List<string>> lRows = new List<List<string>>();
            List<string> lHeader = new List<string>();
            CMiscellaneous.readDaxFile(DataFile, lRows, lHeader);
            dataMap.Clear();
            for (int j = 0; j < lHeader.Count; j++)
            {
                List<string> lCells = new List<string>();
                foreach (List<string> lRow in lRows) lCells.Add(lRow[j]);
                dataMap.Add(lHeader[j], lCells);
            }
        }

        /// <summary>
        /// Loads the option file; with none, the document is empty and every setting is a default.
        /// </summary>
        public XmlDocument loadXmlOptionDoc()
        {
            mxOptionDoc = new XmlDocument();
            if (File.Exists(SettingFile)) mxOptionDoc.Load(SettingFile);
            return mxOptionDoc;
        }

        /// <summary>
        /// The option file's text for the named element, found anywhere in it, else the model's
        /// default ("state:number" for a parameter), else "".
        /// </summary>
        public string getVarValue(string sName)
        {
            if (mxOptionDoc == null) loadXmlOptionDoc();
            XmlNode node = mxOptionDoc.SelectSingleNode("//" + sName);
            if (node != null && !String.IsNullOrEmpty(node.InnerText)) return node.InnerText;
            foreach (string sSection in new string[] { "Main", "Advanced" })
            {
                string[,] sArr = CMiscellaneous.popStrArrayFromDefaults(ModelName, sSection);
                for (int i = 0; i < sArr.GetLength(0); i++)
                {
                    if (sArr[i, 0] != sName) continue;
                    return String.IsNullOrEmpty(sArr[i, 3]) ? sArr[i, 1] : sArr[i, 3] + ":" + sArr[i, 1];
                }
            }
            return "";
        }

        /// <summary>
        /// Checks the assigned columns: a column the data lacks, and each cell that is not a
        /// number, with its row. With no error, validDMap holds the values and the result is empty.
        /// </summary>
        public StringBuilder validateData(string[] colAssignments)
        {
            ErrorLogStringWriter errLog = new ErrorLogStringWriter();
            bool bErrors = false;
            Dictionary<string, List<double>> dMap = new Dictionary<string, List<double>>();
            foreach (string sCol in colAssignments)
            {
                errLog.ProcessCount = -1;
                if (!dataMap.ContainsKey(sCol))
                {
                    errLog.WriteString(String.Format("Column \"{0}\" is not in the data set.", sCol));
                    bErrors = true;
                    continue;
                }
                List<double> lValues = new List<double>();
                for (int i = 0; i < dataMap[sCol].Count; i++)
                {
                    double d;
                    if (double.TryParse(dataMap[sCol][i], out d)) lValues.Add(d);
                    else
                    {
                        errLog.ProcessCount = i + 1;
                        errLog.WriteString(String.Format("\"{0}\" in column {1} is not a number.", dataMap[sCol][i], sCol));
                        bErrors = true;
                    }
                }
                dMap[sCol] = lValues;
            }
            if (bErrors) return new StringBuilder(errLog.StrWriter.ToString());
            validDMap = dMap;
            mnObservations = dMap[colAssignments[0]].Count;
            return new StringBuilder();
        }

        //properties
        public string ModelName
        {
            get { return msModelName; }
            set { msModelName = value; }
        }
        public string GroupName
        {
            get { return msGroupName; }
            set { msGroupName = value; }
        }
        public string SettingFile
        {
            get { return msSettingFile; }
            set { msSettingFile = value; }
        }
        public string DataFile
        {
            get { return msDataFile; }
            set { msDataFile = value; }
        }
        public string OutFile
        {
            get { return msOutFile; }
            set { msOutFile = value; }
        }
        /// <summary>
        /// The model file: OutFile's folder and base name, with the extension ".(d)".
        /// </summary>
        public string DFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(OutFile), Path.GetFileNameWithoutExtension(OutFile) + ".(d)"); }
        }
    }
}
