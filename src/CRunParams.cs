/*
 * Holds the parameters of one model-averaging run: what to do, the model group and name, the data
 * and option file paths, BMR and distribution settings, and the loaded data. Column names are kept
 * in headerList and rows in dataMap under string keys built from the row index. readXmlData loads
 * both from a .dax file through pushHeader and pushData. writeXmlData writes them back in the same
 * layout, pairing each header with the value at the same position in a row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ModelAvg
{
    /// <summary>
    /// This class will be use to define all the modelAvg parameters
    /// </summary>
    public class CRunParams : ICloneable
    {
        private eToDo whatTodo = eToDo.nothing;                 //user may choose to run model averaging or bayesian scalar only
        private eLastAct doneWhat = eLastAct.none;              //did the user make changes to the option file?
        private string sModelGroup = "Continuous";
        private string sModelName = "";                         //which model is to be run
        private string sDataFilename = "";                      //data file for this run
        private string sMAvgFilename = "";                      //option file for this run
        private string sCaption = "";
        private int DoseGroups = 0;
        private int nbrOfIterations = 0;
        private double dConfiLevel = 0.0;
        private string bmrType = "";                            //BMR type
        private int bmrf = 0;                                   //BMR value
        private String sDistribution = "";
        private bool bRhoEqualsZero = true;                     //rho parameter must equal 0 or include other value
        private bool bRestricted = true;                        //does the model has to be restricted?
        private int degPolynomial = 3;
        private List<String> headerList = new List<string>();
        private Dictionary<String, List<string>> dataMap = new Dictionary<string,List<string>>();     //data

        #region Constructor
        /// <summary>
        /// Stores dm by reference, so later pushData or clearData calls change the caller's
        /// dictionary too.
        /// </summary>
        public CRunParams( eToDo td, Dictionary<string, List<string>> dm)
        {
            whatTodo = td;
            dataMap = dm;
        }
        public CRunParams()
        {
        }
        #endregion
        #region methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares headerList and dataMap with the
        /// original, so changing the data through one is seen by the other.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// Replaces the previous headers with a copy of hdrLst's entries, keeping the same list
        /// instance.
        /// </summary>
        public void pushHeader( List<String> hdrLst)
        {
            if (headerList.Count > 0)
                headerList.Clear();
            for (int i = 0; i < hdrLst.Count; i++)
                headerList.Add(hdrLst[i]);
        }
        /// <summary>
        /// An empty input returns false and leaves the existing rows untouched. Otherwise the old
        /// rows are cleared and the method returns true.
        /// </summary>
        public bool pushData( List<List<String>> lstLstObj)
        {
            bool bRet = true;
            if (lstLstObj.Count == 0)
                return false;
            if (dataMap.Count > 0)
                dataMap.Clear();

            List<String> lstLstStr = null;
            List<String> aOfStr = null;
            for (int i = 0; i < lstLstObj.Count; i++)
            {
                lstLstStr = lstLstObj[i];
                aOfStr = new List<String>();
                for (int j = 0; j < lstLstStr.Count; j++)
                    aOfStr.Add(lstLstStr[j].ToString());
                // Empty rows are skipped but the row index still advances, so the rows [a,b], []
                // and [c] are stored under keys "0" and "2".
                if (aOfStr.Count > 0)
                    dataMap.Add(i.ToString(), aOfStr);
            }

            return bRet;
        }
        public void clearData()
        {
            dataMap.Clear();
        }
        #endregion

        #region properties
        public bool IsRestricted
        {
            get { return bRestricted; }
            set { bRestricted = value; }
        }
        public int NbrOfIterations
        {
            get { return nbrOfIterations; }
            set { nbrOfIterations = value; }
        }
        public double ConfidenceLevel
        {
            get { return dConfiLevel; }
            set { dConfiLevel = value; }
        }
        public String BmrType
        {
            get { return bmrType; }
            set { bmrType = value; }
        }
        public int Bmrf
        {
            get { return bmrf; }
            set { bmrf = value; }
        }
        public string Distribution
        {
            get { return sDistribution; }
            set { sDistribution = value; }
        }
        public eToDo doWhat
        {
            get { return whatTodo; }
            set { whatTodo = value; }
        }
        public bool IsRhoEqualZero
        {
            get { return bRhoEqualsZero; }
            set { bRhoEqualsZero = value; }
        }
        public eLastAct DoneWhat
        {
            get { return doneWhat; }
            set { doneWhat = value; }
        }
        public Dictionary<string,List<string>> Datamap
        {
            get { return dataMap; }
            set { dataMap = value; }
        }
        public String ModelName
        {
            get { return sModelName; }
            set { sModelName = value; }
        }
        public String ModelGroup
        {
            get { return sModelGroup; }
            set { sModelGroup = value; }
        }
        public String DaxFile
        {
            get { return sDataFilename; }
            set { sDataFilename = value; }
        }
        public String MAFile
        {
            get { return sMAvgFilename; }
            set { sMAvgFilename = value; }
        }
        public bool daxExist()
        {
            // An empty or null path gives false without touching the file system.
            return ( !isEmptyDataFile() ? File.Exists( sDataFilename) : false);
        }
        public bool MAFileExist()
        {
            return ( !isEmptyMAFile() ? File.Exists( sMAvgFilename) : false);
        }
        public int DMCount()
        {
            // Returns 0 when Datamap has been set to null.
            return ( dataMap == null ? 0 : dataMap.Count);
        }

        public bool isEmptyDataFile()
        {
            return ( String.IsNullOrEmpty( sDataFilename));
        }
        public bool isEmptyMAFile()
        {
            return ( String.IsNullOrEmpty( sMAvgFilename));
        }
        public String Caption
        {
            get { return sCaption; }
            set { sCaption = value; }
        }

        /// <summary>
        /// Reads a .dax data file: its columns go to pushHeader and its rows to pushData.
        /// </summary>
        public void readXmlData( String xmlFile)
        {
            List<String> lHeader = new List<string>();
            List<List<String>> lRows = new List<List<string>>();
            try
            {
                // The two lists are passed to CMiscellaneous.readDaxFile, and their contents then
                // replace headerList and dataMap.
                CMiscellaneous.readDaxFile( xmlFile, lRows, lHeader);
                pushHeader( lHeader);
                pushData( lRows);
            }
            finally
            { 
            }
        }
        /// <summary>
        /// Writes headerList and the rows of dataMap in the .dax layout, one Datarows element a row.
        /// </summary>
        public void writeXmlData( String xmlFile)
        {
            XmlTextWriter writer = null;
            try
            {
                // A null encoding makes XmlTextWriter write UTF-8; an existing file is
                // overwritten.
                writer = new XmlTextWriter( xmlFile, null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartElement("Dataset");
                foreach (List<String> lRow in dataMap.Values)
                {
                    writer.WriteStartElement("Datarows");
                    // Each header must be a valid XML element name, and each row needs at least
                    // headerList.Count values. Values past that count are not written.
                    for (int i = 0; i < headerList.Count; i++)
                        writer.WriteElementString(headerList[i], lRow[i]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            finally
            {
                // Closing in finally releases the file even when writing throws partway through.
                if (writer != null)
                    writer.Close();
            }
        }
        #endregion
    }
}
