/*
 * Loads and saves a model-averaging option file and its data. readMAX walks the XML and sorts each
 * element into the Vars, Columns or Models section. Variables go to maVars, column assignments to
 * maCols and model run settings to maRun. writeMAX writes those three maps back as the same
 * sections, using the create*Xml helpers to build each fragment. readDaxData separately loads a
 * .dax data file into headerLst and dataMap. The add methods use Dictionary.Add, so reading into
 * maps that already hold names throws unless clearData runs first.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ModelAvg
{
    /// <summary>
    /// One named option value with a type tag. Values read from a file are stored as strings.
    /// </summary>
    public class modelVar
    {
        private string name;
        private string dataType;
        private Object value;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public String DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public Object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public modelVar( string n, string d, object v)
        {
            name = n;
            dataType = d;
            value = v;
        }
    }

    public class modelVars
    {
        /// <summary>
        /// Maps keyed by name: maVars holds Vars entries, maCols holds Columns entries and maRun
        /// holds Models entries keyed by model name.
        /// </summary>
        public Dictionary<string, modelVar> maVars = new Dictionary<string, modelVar>();
        public Dictionary<string, modelVar> maCols = new Dictionary<string, modelVar>();
        public Dictionary<string, modelRun> maRun = new Dictionary<string, modelRun>();
        /// <summary>
        /// Data rows keyed by their zero-based row index, filled by readDaxData.
        /// </summary>
        public Dictionary<int, List<String>> dataMap = new Dictionary<int, List<String>>();
        private string maxFileName;
        public List<String> headerLst = new List<string>();

        /// <summary>
        /// Leaves headerLst and MaxFileName unchanged.
        /// </summary>
        public void clearData()
        {
            maVars.Clear();
            maCols.Clear();
            maRun.Clear();
            dataMap.Clear();
        }

        public String MaxFileName
        {
            get { return maxFileName; }
            set { maxFileName = value; }
        }
        public modelVars()
        {
        }

        public int VarsCount()
        {
            return maVars.Count;
        }
        public int ColsCount()
        {
            return maCols.Count;
        }
        public int RunCount()
        {
            return maRun.Count;
        }
        /// <summary>
        /// An absent name gives null, so callers cannot tell a missing variable from one whose
        /// value is null.
        /// </summary>
        public object getVarValue(string varName)
        {
            return ( maVars.ContainsKey( varName) ? maVars[varName].Value : null);
        }

        public string getVarType(string varName)
        {
            return (maVars.ContainsKey(varName) ? maVars[varName].DataType : null);
        }
        public bool IsModelIncluded(string modelName)
        {
            // An absent model counts as not included; IsModelRestricted and GetModelPriorWeight
            // likewise fall back to false and 0.0.
            return (maRun.ContainsKey(modelName) ? maRun[modelName].Included : false);
        }
        public bool IsModelRestricted(string modelName)
        {
            return (maRun.ContainsKey(modelName) ? maRun[modelName].Restricted : false);
        }
        public Double GetModelPriorWeight(string modelName)
        {
            return (maRun.ContainsKey(modelName) ? maRun[modelName].PriorWeight : 0.0);
        }

        public void addVar(string name, string dt, object o)
        {
            // A null or empty name is ignored. A duplicate name throws ArgumentException.
            if( String.IsNullOrEmpty(name))        return;
            modelVar v =new modelVar(name, dt, o);
            maVars.Add(name, v);
        }
        public void addCol(string name, string dt, object o)
        {
            if (String.IsNullOrEmpty(name)) return;
            modelVar v = new modelVar(name, dt, o);
            maCols.Add(name, v);
        }
        public void addRun(string model, bool restrict, bool include, double weight)
        {
            if (String.IsNullOrEmpty(model)) return;
            modelRun o = new modelRun(model, restrict, include, weight);
            maRun.Add(model, o);
        }
        /// <summary>
        /// Returns "" on success, an error message for a missing file or a caught parse error, and
        /// the exception's message otherwise.
        /// </summary>
        public String readMAX(string MAXFile)
        {
            if (!System.IO.File.Exists(MAXFile))        return "File does not exist";
            // The path is remembered for a later writeMAX unless it contains "ModelAvg.xml".
            if (!MAXFile.Contains("ModelAvg.xml")) maxFileName = MAXFile;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sbName = new System.Text.StringBuilder();
            System.Text.StringBuilder sbValue = new System.Text.StringBuilder();
            System.Text.StringBuilder sbType = new System.Text.StringBuilder();
            List<string> kPrt = new List<string>();
            kPrt.Add("Vars");
            kPrt.Add("Columns");
            kPrt.Add("Models");
            try
            {

                using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader( MAXFile))
                {
                    // With no resolver, external resources such as DTDs are not fetched while
                    // reading.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // A section element only switches the current section held in sb. End
                            // tags are not elements, so the section stays active until the next
                            // section element.
                            if (kPrt.IndexOf(reader.Name) > -1)
                            {
                                sb.Clear();
                                sb.Append(reader.Name);
                                continue;
                            }
                            // Elements before the first section, such as the root, are skipped.
                            if ( sb.Length == 0)
                            {
                                continue;
                            }

                            switch (sb.ToString())
                            {
                                case "Vars":
                                    sbName.Clear();
                                    sbValue.Clear();
                                    sbType.Clear();
                                    sbName.Append(reader.Name);
                                    // The first attribute is taken as the type, whatever its name.
                                    // The writer emits DT as the only attribute, so the two agree.
                                    if (reader.HasAttributes)
                                        sbType.Append(reader.GetAttribute(0));
                                    // Moves to the node after the start tag, normally its text.
                                    // Its Value becomes the variable's value, so <Dose
                                    // DT="string">A</Dose> gives addVar("Dose", "string", "A").
                                    reader.Read();
                                    sbValue.Append(reader.Value);
                                    addVar(sbName.ToString(), sbType.ToString(), sbValue.ToString());
                                    break;
                                case "Columns":
                                    sbName.Clear();
                                    sbValue.Clear();
                                    sbName.Append(reader.Name);
                                    reader.Read();
                                    sbValue.Append(reader.Value);
                                    // Columns carry no type attribute, so each one is tagged
                                    // "string".
                                    addCol(sbName.ToString(), "string", sbValue.ToString());
                                    break;
                                case "Models":
                                    sbValue.Clear();
                                    bool restrict = false;
                                    bool includeValue = false;
                                    double thisModelWeight = 0.0;
                                    if ( reader.HasAttributes)
                                    {
                                        // When any attribute is present, all three must be present
                                        // and parseable; a missing or bad one is reported like an
                                        // XmlException.
                                        includeValue = bool.Parse( reader.GetAttribute("Include"));
                                        restrict = bool.Parse( reader.GetAttribute("Restriction"));
                                        // InvariantCulture keeps "0.5" parseable under any locale
                                        // and matches the format createModelsXml writes.
                                        thisModelWeight = double.Parse(reader.GetAttribute("PriorWeight"), System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    reader.Read();
                                    sbValue.Append(reader.Value);
                                    // The element text is the model name, so <Model Include="True"
                                    // Restriction="False" PriorWeight="0.5">Power</Model> gives
                                    // addRun("Power", false, true, 0.5).
                                    addRun(sbValue.ToString(), restrict, includeValue, thisModelWeight);
                                    break;
                            }

                        } 
 
                    }
                }
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is FormatException || ex is ArgumentNullException)
            {
                // Only XML, format and null-argument errors are turned into a message. An
                // ArgumentException from a duplicate name still propagates to the caller.
                return ex.Message;
            }
            return "";
        }
        public bool writeMAX(string sname)
        {
            bool bret = true;
            // An empty name falls back to the remembered file; a given name becomes the remembered
            // file.
            if (String.IsNullOrEmpty(sname))
            {
                if (!string.IsNullOrEmpty(maxFileName)) sname = maxFileName;
            }
            else maxFileName = sname;

            // Returns false only when there is no path at all. Otherwise it returns true, and file
            // errors propagate after finally closes the stream.
            if (String.IsNullOrEmpty(sname))
                return false;

            System.IO.StreamWriter fs = null;
            try
            {
                fs = System.IO.File.CreateText(sname);
                fs.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

                fs.WriteLine("<ModelAvg>");
                // Each section wraps its fragment in the element name that readMAX looks for, with
                // line breaks around the fragment.
                fs.WriteLine("<{0}>\r\n{1}\r\n</{0}>", "Vars", createVarsXml());
                fs.WriteLine("<{0}>\r\n{1}\r\n</{0}>", "Columns", createColsXml());
                fs.WriteLine("<{0}>\r\n{1}\r\n</{0}>", "Models", createModelsXml());
                fs.WriteLine("</ModelAvg>");
            }
            finally
            {
                if (fs != null)
                {
                    fs.Flush();
                    fs.Close();
                }
            }

            return bret;

        }

        public bool readDaxData( string dFile)
        {
            bool bRet = true;
            if (headerLst.Count > 0) headerLst.Clear();
            if( dataMap.Count > 0) dataMap.Clear();
            List<List<String>> ldoubleStr = new List<List<string>>();
            List<String> lMem = null;
            // headerLst is handed over to be filled directly, after both collections are cleared
            // above. The method always returns true.
            CMiscellaneous.readDaxFile( dFile, ldoubleStr, headerLst);

            for (int i = 0; i < ldoubleStr.Count; i++)
            {
                lMem = ldoubleStr[i];
                // The row lists are stored as they are, keyed 0, 1, 2 and so on in read order.
                dataMap.Add( i, lMem);
            }
            return bRet;
        }

        private System.Text.StringBuilder createModelsXml()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                var xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.OmitXmlDeclaration = true;
                xmlSettings.Indent = true;
                // Fragment conformance lets many sibling elements be written without a root. The
                // using block flushes the writer into sb before it is returned.
                xmlSettings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
                using (var xmlWriter = System.Xml.XmlWriter.Create(sb, xmlSettings))
                {
                    foreach (string sKey in maRun.Keys)
                    {
                        xmlWriter.WriteStartElement("Model");
                        // bool.ToString gives "True" or "False", which bool.Parse in readMAX
                        // accepts.
                        xmlWriter.WriteAttributeString("Include", maRun[sKey].Included.ToString());
                        xmlWriter.WriteAttributeString("Restriction", maRun[sKey].Restricted.ToString());
                        xmlWriter.WriteAttributeString("PriorWeight", maRun[sKey].PriorWeight.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        // The model name becomes the element's text, which readMAX passes to
                        // addRun as the key.
                        xmlWriter.WriteValue(sKey as String);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure empties the whole fragment, so the file then gets an empty Models
                // section rather than a partial one.
                sb.Clear();
            }
            return sb;
        }
        private System.Text.StringBuilder createColsXml()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                var xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.OmitXmlDeclaration = true;
                xmlSettings.Indent = true;
                xmlSettings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
                using (var xmlWriter = System.Xml.XmlWriter.Create(sb, xmlSettings))
                {
                    foreach (string sKey in maCols.Keys)
                    {
                        // The column name becomes the element name, so it must be a valid XML name
                        // or the Columns section is written empty.
                        xmlWriter.WriteStartElement(sKey);
                        xmlWriter.WriteValue(maCols[sKey].Value.ToString());
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            catch (Exception)
            {
                sb.Clear();
            }
            return sb;
        }
        private System.Text.StringBuilder createVarsXml()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                var xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.OmitXmlDeclaration = true;
                xmlSettings.Indent = true;
                xmlSettings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
                using (var xmlWriter = System.Xml.XmlWriter.Create(sb, xmlSettings))
                {
                    foreach (string sKey in maVars.Keys)
                    {
                        xmlWriter.WriteStartElement(sKey);
                        // The type goes in the DT attribute that readMAX reads back as the first
                        // attribute. A null type or value throws, which empties the whole Vars
                        // section.
                        xmlWriter.WriteAttributeString("DT", maVars[sKey].DataType.ToString());
                        xmlWriter.WriteValue(maVars[sKey].Value.ToString());
                        xmlWriter.WriteEndElement();
                    }
                }
            }
            catch (Exception)
            {
                sb.Clear();
            }
            return sb;
        }
    }
}
