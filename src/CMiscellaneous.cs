using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ModelAvg
{
    /// <summary>
    /// Helpers shared by the models and the option files: file names, data files and the models'
    /// default settings.
    /// </summary>
    public static class CMiscellaneous
    {
        private static XmlDocument xDocDefaults = null;     //the defaults file, read once

        public static string replSpaceWithUnderscore(string s)
        {
            return s.Replace(' ', '_');
        }

        /// <summary>
        /// Reads a data file: each Datarows element is one row, its child elements hold the cells
        /// and the first row's child names are the columns.
        /// </summary>
        public static void readDaxFile(string sFile, List<List<string>> lRows, List<string> lHeader)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(sFile);
            XmlNodeList datarows = xDoc.DocumentElement.GetElementsByTagName("Datarows");
            for (int i = 0; i < datarows.Count; i++)
            {
                if (i == 0)
                    foreach (XmlNode col in datarows[i].SelectNodes("*")) lHeader.Add(col.Name);
                List<string> lRow = new List<string>();
                foreach (string sCol in lHeader)
                {
                    XmlElement cell = datarows[i][sCol];
                    lRow.Add(cell == null ? "" : cell.InnerText);
                }
                lRows.Add(lRow);
            }
        }

        /// <summary>
        /// Returns the model's defaults of one section, a row each {codename, value, datatype,
        /// state}, in the order the model file writes them. The defaults of model "All" serve
        /// every model and come first.
        /// </summary>
        public static string[,] popStrArrayFromDefaults(string sModelName, string sSection)
        {
            if (xDocDefaults == null)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModelDefaults.xml"));
                xDocDefaults = xDoc;
            }
            XmlNodeList vars = xDocDefaults.SelectNodes(String.Format(
                "/Defaults/Model[@Name='All' or @Name='{0}']/Var[@Section='{1}']", sModelName, sSection));
            string[,] sArr = new string[vars.Count, 4];
            for (int i = 0; i < vars.Count; i++)
            {
                sArr[i, 0] = vars[i].Attributes["Code"].Value;
                sArr[i, 1] = vars[i].Attributes["Value"].Value;
                sArr[i, 2] = vars[i].Attributes["DT"].Value;
                sArr[i, 3] = vars[i].Attributes["State"] == null ? "" : vars[i].Attributes["State"].Value;
            }
            return sArr;
        }
    }
}
