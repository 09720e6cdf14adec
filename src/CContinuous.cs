/*
 * Builds the line-based input file for a continuous model run and maps data columns into a numeric
 * array. DoDFile reads every setting through getVarValue, turns option words into numeric codes,
 * and writes header, parameter and data lines in a fixed order. It validates the data map first
 * when validDMap is empty. getColumnAssignments fixes the column order: DOSE and RESP for
 * individual rows, or DOSE, NSUB, MEAN and SDEV for summary rows. Both the file and
 * popArrayFromData follow that order, and Exponential models take their own branches for the
 * direction code, submodel flags and per-submodel parameter lines.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace ModelAvg
{
    public class CContinuous : CBMDSModel
    {
        private enum defaultVarNdx { codename, value, datatype, state };

        //constructors
        public CContinuous():base()
        {
            GroupName = "Continuous";
        }
        /// <summary>
        /// Takes a setting file path; the base parameterless constructor runs implicitly before
        /// SettingFile and GroupName are set.
        /// </summary>
        private CContinuous(string sSetFile)
        {
            SettingFile = sSetFile;
            GroupName = "Continuous";
        }
        public CContinuous(DataGridView dataGridView1) : base(dataGridView1)
        {
            GroupName = "Continuous";
        }
        public CContinuous(Dictionary<string, List<string>> dMap) : base(dMap)
        {
            GroupName = "Continuous";
        }
        //destructor 
        ~CContinuous()
        {
        }

        //methods
        //This method writes the ".(d)" file to the location the output file 
        //resides in.  The numerous settings for the analysis are specified 
        //in the program interface.  If none of the settings are specified 
        //on the interface, then they are left out of the model file, and the model 
        //uses it's default option file settings
        public override bool DoDFile()
        {
            // Returns true when the whole file was written, and false after a validation error or
            // any exception; each of those is reported in a message box.
            bool done = true;
            int nMod = 0;
            int nSetValues = 0;
            // xDocDataFile is created with the model, so this Load does not run; the model file
            // takes its data from validDMap.
            if (xDocDataFile == null) xDocDataFile.Load(DataFile);
            XmlDocument mdlOptionDoc = loadXmlOptionDoc();

            StringBuilder sb = new StringBuilder("");
            StringBuilder sb2 = new StringBuilder("");
            // Spaces and tildes are stripped from the data file path by splitting on them and
            // joining the pieces back together.
            char[] sep = { ' ', '~' };
            // open the text file for writing
            StreamWriter strWriter = File.CreateText(DFilePath);
            // The file is already created at this point, so the early validation return still
            // leaves a partly written file holding the header lines.
            try
            {
                string sndString = null; // holds the first part of a compound string
                string trdString = null; // holds the second part of a compound string
                string orgString = null;

                // Header lines in order: model name, user notes, data file name, output file name,
                // and for Linear or Polynomial the degree.
                sb.Append(ModelName);
                strWriter.WriteLine(sb.ToString());
                strWriter.WriteLine(getVarValue("USERNOTES"));
                sb.Remove(0, sb.Length);
                if (String.IsNullOrEmpty(DataFile)) sb.Append("UnsavedData");
                else 
                {
                    string[] sFileParts = DataFile.Split(sep);
                    for (int i = 0; i < sFileParts.Length; i++) sb.Append(sFileParts[i]);
                }
                strWriter.WriteLine(CMiscellaneous.replSpaceWithUnderscore(sb.ToString()));
                strWriter.WriteLine(CMiscellaneous.replSpaceWithUnderscore(OutFile));
                if (ModelName == "Linear" || ModelName == "Polynomial")
                    strWriter.WriteLine("{0}", getVarValue("DEGP"));
                sb.Remove(0, sb.Length);
                // Direction code: ADVD of Automatic gives 0, Up gives 1, anything else -1.
                // Exponential models write 1 for Automatic as well, so only a value other than
                // Automatic or Up gives -1 there.
                sndString = getVarValue("ADVD");
                if (ModelName.Contains("Exponential"))
                    sb.Append(sndString.CompareTo("Automatic") == 0 ? "1" : sndString.CompareTo("Up") == 0 ? "1" : "-1");
                else
                    sb.Append(sndString.CompareTo("Automatic") == 0 ? "0" : sndString.CompareTo("Up") == 0 ? "1" : "-1");

                // create a 2D array from the XmlDocument
                StringBuilder sXmlErrors = null;
                // Validation runs only when validDMap holds nothing; any error text is shown with
                // the dataset name, the writer is closed and false is returned.
                if (validDMap == null || validDMap.Count == 0)
                {
                    sXmlErrors = validateDMap();
                    if (sXmlErrors.Length > 0)
                    {
                        sb.Clear();
                        if (!String.IsNullOrEmpty(DataFile)) sb.Append(String.Format("For dataset {0}\n\n", DataFile));
                        sb.Append(sXmlErrors.ToString());
                        MessageBox.Show(sb.ToString(), "Issue(s) Encountered", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        strWriter.Close();
                        return false;
                    }
                }
                // For Exponential, flags MOD2 to MOD5 give one token each, and nMod ends as the
                // position of the last selected one. sb2 gets the position of the first selected
                // flag, then nMod, then g when GRPD is 1. Example: MOD3 and MOD5 set gives tokens
                // 0101 and sb2 24, or 24g.
                if (ModelName.Contains("Exponential"))
                {
                    nMod = 0;
                    string[] sTokens = new string[] { "0", "0", "0", "0" };
                    for (int i = 0; i < sTokens.Length; i++)
                    {
                        sb2.Remove(0, sb2.Length);
                        sb2.Append("MOD" + (i + 2).ToString());
                        if (getVarValue(sb2.ToString()) == "1")
                        {
                            sTokens[i] = "1";
                            nMod = i + 1;
                        }
                    }
                    sb2.Remove(0, sb2.Length);
                    // If no MOD flag is 1, this loop appends nothing and sb2 holds just the 0 from
                    // nMod.
                    for (int i = 0; i < sTokens.Length; i++)
                    {
                        if (sTokens[i] == "1")
                        {
                            sb2.Append(i + 1);
                            break;
                        }
                    }
                    sb2.Append(nMod);
                    if (getVarValue("GRPD") == "1") sb2.Append("g");
                    // The first field is 1 when no RESP column is assigned and 0 otherwise; the
                    // four tokens are joined with no spaces between them.
                    strWriter.WriteLine("{0} {1} {2} {3}{4}{5}{6} {7} {8} {9}",
                        String.IsNullOrEmpty(getVarValue("RESP")) ? "1" : "0",
                        mnObservations, sb.ToString(), sTokens[0], sTokens[1], sTokens[2], sTokens[3],
                        sb2.ToString(), getVarValue("LOGNORM").Contains("Log") ? "1" : "0",
                        getVarValue("SOLUTION").Contains("Exact") ? "1" : "0");
                }
                else
                    strWriter.WriteLine("{0} {1} {2}", String.IsNullOrEmpty(getVarValue("RESP")) ?
                        "1" : "0", mnObservations, sb.ToString());

                // Restriction code: Exponential always writes 1. Linear and Polynomial map REST
                // None to 0, Non-positive to -1 and anything else to 1. Power copies PWREST and
                // other models copy NREST as stored.
                sb.Remove(0, sb.Length);
                if (ModelName == "Linear" || ModelName == "Polynomial" ||  ModelName.Contains("Exponential") ) 
                {
                    if (ModelName.Contains("Exponential")) sb.Append("1");
                    else
                    {
                        sndString = getVarValue("REST");
                        sb.Append(sndString.CompareTo("None") == 0 ? "0" : sndString.CompareTo("Non-positive") == 0 ? "-1" : "1");
                    }
                }
                else 
                {
                    if (ModelName == "Power") sb.Append(getVarValue("PWREST"));
                    else sb.Append(getVarValue("NREST"));
                }
                // The Exponential line ends with one trailing 0 field and the others with two.
                if (ModelName.Contains("Exponential"))
                    strWriter.WriteLine("{0} {1} {2} {3} {4} {5} 0", getVarValue("ITER"),
                        getVarValue("RELF"), getVarValue("PARM"),
                        getVarValue("BMDLC"), sb.ToString(), getVarValue("BMDC"));
                else
                    strWriter.WriteLine("{0} {1} {2} {3} {4} {5} 0 0", getVarValue("ITER"),
                        getVarValue("RELF"), getVarValue("PARM"),
                        getVarValue("BMDLC"), sb.ToString(), getVarValue("BMDC"));
                sb.Remove(0, sb.Length);
                // BMRT words map to codes 0 to 4; an unmatched word leaves sb empty, so the
                // written line then starts with a space.
                sndString = getVarValue("BMRT");
                if (sndString == "Std. Dev.") sb.Append("1");
                else if (sndString == "Abs. Dev.") sb.Append("0");
                else if (sndString == "Rel. Dev.") sb.Append("2");
                else if (sndString == "Point") sb.Append("3");
                else if (sndString == "Extra") sb.Append("4");
                if(ModelName.Contains("Exponential"))
                    strWriter.WriteLine("{0} {1} {2} {3}", sb.ToString(), getVarValue("BMR"),
                        getVarValue("CVAR"), getVarValue("COLEV"));
                else
                    strWriter.WriteLine("{0} {1} {2} {3}", sb.ToString(), getVarValue("BMR"),
                        getVarValue("CVAR"), getVarValue("COLEV"));
                
                // get Advanced Variables from Defualt class to be sure
                //it's this variable set we're working on
                string sNMVars = "ITER:RELF:PARM";
                string sSpecified = "Specified";
                // Rows of sArrAdv are the Advanced defaults for this model; column 0 holds the
                // variable name passed to getVarValue.
                string[,] sArrAdv = CMiscellaneous.popStrArrayFromDefaults(ModelName, "Advanced");
                int nInitCnt = 0;
                if (!ModelName.Contains("Exponential"))
                {
                    sndString = getVarValue("DEGP");
                    // int.Parse throws on a missing or non-numeric DEGP, and the catch below
                    // reports that as a file error.
                    int nDeg = int.Parse(sndString);
                    // nDeg caps the Polynomial parameter count. Degree 2 gives 5, so the inner
                    // loop breaks once 5 values are written; other models ignore the cap.
                    nDeg += ModelName == "Power" ? 2 : 3; // coefficients

                    // Pass 0 writes values whose state is Specified, then a flag line that is 1 if
                    // any parameter is Initialized. Pass 1 writes values whose state is
                    // Initialized. Every other parameter is written as -9999.
                    for (int i = 0; i < 2; i++) // fargs first, then dargs
                    {
                        nMod = 0;
                        sb.Remove(0, sb.Length);
                        for (int j = 0; j < sArrAdv.GetLength(0); j++)
                        {
                            if (sNMVars.Contains(sArrAdv[j, 0]) == false)
                            {
                                sndString = getVarValue(sArrAdv[j, 0]);
                                // Values are stored as state:number and split at the last colon,
                                // so Specified:0.5 gives orgString Specified and trdString 0.5. A
                                // value with no colon makes Substring throw, which ends in the
                                // catch.
                                orgString = sndString.Substring(0, sndString.LastIndexOf(":"));
                                trdString = sndString.Substring(sndString.LastIndexOf(":") + 1); // gets the value for "Numeric Value"
                                // On the first pass RHO is written as 0 whenever CVAR is 1,
                                // whatever its stored state.
                                if (i == 0 && sArrAdv[j, 0].CompareTo("RHO") == 0 && getVarValue("CVAR").CompareTo("1") == 0)
                                    sb.Append("0 ");
                                else
                                    sb.Append((orgString == sSpecified ? trdString : "-9999") + " "); // if the user wants it specified
                                // nInitCnt is not reset between passes, but only its first-pass
                                // value is written.
                                if (orgString.CompareTo("Initialized") == 0) nInitCnt++;
                                nMod++;
                            }
                            if (ModelName == "Polynomial" && nMod > (nDeg - 1))
                            {
                                break;
                            }
                        }
                        strWriter.WriteLine(sb.ToString().Trim()); // get rid of any unwanted spaces
                        if (i == 0)
                        {
                            strWriter.WriteLine(nInitCnt > 0 ? "1" : "0");
                            sSpecified = "Initialized"; // change from specified to initialized
                        }
                    }
                }
                else // (ModelName.Contains("Exponential"))
                {
                    // Exponential submodels 2 to 5 each get three lines: the Specified values, the
                    // Initialized flag, and the Initialized values. The variables are LALP, RHO,
                    // APAR, BPAR, CPAR and DPAR with the submodel number appended (LALP2 and so
                    // on), and nInitCnt and sSpecified are reset per submodel.
                    StringBuilder sbVar = new StringBuilder();
                    StringBuilder sbRdo = new StringBuilder();
                    StringBuilder sbVal = new StringBuilder();

                    string[] sArgVars = { "LALP", "RHO", "APAR", "BPAR", "CPAR", "DPAR" };
                    for (int i = 1; i < 5; i++) // models exp-2 thru exp-5
                    {
                        sSpecified = "Specified";
                        nInitCnt = 0;
                        sb.Remove(0, sb.Length);
                        for (int j = 0; j < 2; j++) // f/dargs
                        {
                            for (int k = 0; k < sArgVars.Length; k++)
                            {
                                sbVar.Remove(0, sbVar.Length);
                                sbVar.Append(sArgVars[k] + (i + 1).ToString());
                                sb2.Remove(0, sb2.Length);
                                sb2.Append(getVarValue(sbVar.ToString()));
                                sbRdo.Remove(0, sbRdo.Length);
                                // Same state:number split as above; here the flag counts any state
                                // that contains Initialized.
                                sbRdo.Append(sb2.ToString().Substring(0, sb2.ToString().LastIndexOf(":")));
                                sbVal.Remove(0, sbVal.Length);
                                sbVal.Append(sb2.ToString().Substring(sb2.ToString().LastIndexOf(":") + 1));
                                sb.Append((sbRdo.ToString() == sSpecified ? sbVal.ToString() : "-9999") + " ");
                                if (sbRdo.ToString().Contains("Initialized")) nInitCnt++;
                            }
                            strWriter.WriteLine(sb.ToString().Trim());
                            if (j == 0) 
                            {
                                sSpecified = "Initialized";
                                strWriter.WriteLine(nInitCnt > 0 ? "1" : "0");                               
                            }
                            sb.Remove(0, sb.Length);
                        }
                    }
                }

                bool bResp = !String.IsNullOrEmpty(getVarValue("RESP"));
                // A non-empty RESP selects two-column rows of dose and response; otherwise the
                // four columns DOSE, NSUB, MEAN and SDEV are used. The column names go out first,
                // then one line per observation.
                if (bResp)
                    strWriter.WriteLine("{0} {1}", getVarValue("DOSE"),
                        getVarValue("RESP"));
                else
                    strWriter.WriteLine("{0} {1} {2} {3}", getVarValue("DOSE"),
                        getVarValue("NSUB"), getVarValue("MEAN"),
                        getVarValue("SDEV"));

                string[] colAsgnments = null;
                if (bResp)
                {
                    colAsgnments = new string[] {
                        getVarValue("DOSE"),
                        getVarValue("RESP") };
                }
                else // QPI
                {
                    colAsgnments = new string[]
                    {
                        getVarValue("DOSE"),
                        getVarValue("NSUB"),
                        getVarValue("MEAN"),
                        getVarValue("SDEV")
                    };
                }
                // Rows are read by index from each assigned column of validDMap, mnObservations of
                // them, in the getColumnAssignments order.
                for (int i = 0; i < mnObservations; i++)
                {
                    if (bResp)
                        strWriter.WriteLine("{0:F} {1:F}",
                            validDMap[colAsgnments[0]][i],
                            validDMap[colAsgnments[1]][i]);
                    else // qpi
                        strWriter.WriteLine("{0:F} {1:F} {2:F} {3:F}",
                            validDMap[colAsgnments[0]][i],
                            validDMap[colAsgnments[1]][i],
                            validDMap[colAsgnments[2]][i],
                            validDMap[colAsgnments[3]][i]);
                }
                // The writer is closed here on success and in the catch on failure; the early
                // validation return closes it itself.
                if (strWriter != null) strWriter.Close();
            }
            catch (Exception ex)
            {
                // Any exception, including the parse and split failures above, is shown as a file
                // error and makes the method return false.
                done = false;
                if (strWriter != null) strWriter.Close();
                MessageBox.Show( "File could not be opened or read.\r\n" +
                "Please verify that the filename is correct, and that you have read permissions for the desired directory.\r\n\r\n" +
                "Exception: " + ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return done;
        }
        /// <summary>
        /// Returns the assigned column names in the order the file's data lines use: two when RESP
        /// is set, otherwise four.
        /// </summary>
        public override string[] getColumnAssignments()
        {
            bool bResp = !String.IsNullOrEmpty(getVarValue("RESP"));
            int cnt = bResp ? 2 : 4;
            string[] colAssignments = new string[cnt];
            colAssignments[0] = getVarValue("DOSE");
            if (bResp) colAssignments[1] = getVarValue("RESP");
            else
            {
                colAssignments[1] = getVarValue("NSUB");
                colAssignments[2] = getVarValue("MEAN");
                colAssignments[3] = getVarValue("SDEV");
            }
            return colAssignments;
        }

        /// <summary>
        /// Returns an empty builder when the data passes, and message text otherwise. A null or
        /// empty dataMap is rejected first. The count of non-empty column names must then be 2 or 4
        /// before validateData checks the values.
        /// </summary>
        public override StringBuilder validateDMap()
        {
            StringBuilder sXmlErrors = null;
            int cnt = 0;
            if (dataMap == null || dataMap.Count == 0) return new StringBuilder("No data in the data set.");
            string[] colAssignments = getColumnAssignments();
            for (int i = 0; i < colAssignments.Length; i++)
            {
                if (colAssignments[i] == null & String.IsNullOrEmpty(colAssignments[i]))
                    return new StringBuilder("Incomplete column assignment in option file.\nPlease review and fix the option file.");
                if (!String.IsNullOrEmpty(colAssignments[i])) cnt++;
            }
            if (cnt != 2 && cnt != 4) return new StringBuilder("Incomplete column assignment in option file.\nPlease review and fix the option file.");
            sXmlErrors = validateData( colAssignments );
            return sXmlErrors;
        }
        public void popArrayFromData()
        {
            if (validateDMap().Length > 0) return;
            string[] colAssignments = getColumnAssignments(); 
        }

        /// <summary>
        /// Fills aDouble by row and by column position. Row i is the i-th Datarows element, and a
        /// child whose tag equals an assigned column name goes to that name's index; for example,
        /// MEAN in summary mode goes to column 2. Children matching no assigned name are ignored,
        /// and an empty value becomes -9999.
        /// </summary>
        public override void popArrayFromData(double[,] aDouble)
        {
            bool bResp = !String.IsNullOrEmpty(getVarValue("RESP"));
            int cnt = bResp ? 2 : 4;
            string[] colAssignments = new string[cnt];
            colAssignments[0] = getVarValue("DOSE");
            if (bResp) colAssignments[1] = getVarValue("RESP");
            else
            {
                colAssignments[1] = getVarValue("NSUB");
                colAssignments[2] = getVarValue("MEAN");
                colAssignments[3] = getVarValue("SDEV");
            }

            // populate a 2d array from input data (columns need not be sequential)
            // use double XmlCollections because we already did the validation
            // create a 2d double with the right column order
            if (xDocDataFile.DocumentElement == null) xDocDataFile.Load(DataFile);
            XmlNodeList outerNodes, innerNodes;
            XmlNode datarow;
            XmlElement root = xDocDataFile.DocumentElement;
            outerNodes = root.GetElementsByTagName("Datarows");

            // aDouble needs at least one row per Datarows element and one column per assigned
            // name, or indexing throws. double.Parse throws on non-numeric text, and nothing here
            // catches it.
            for ( int i = 0; i < outerNodes.Count; i++ ) 
	        {
                datarow = outerNodes.Item(i);
                for (int j = 0; j < datarow.ChildNodes.Count; j++)
                {
                    XmlNode xNode = datarow.ChildNodes.Item(j);
                    int ndx = Array.IndexOf(colAssignments, xNode.Name);
                    if (ndx > -1)
                    {
                        aDouble[i, ndx] = double.Parse(String.IsNullOrEmpty(xNode.InnerText) ? "-9999" : xNode.InnerText);
                    }
                }
            }        
        }
    }
}
