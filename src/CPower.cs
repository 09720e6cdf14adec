/*
 * Defines the Power model on top of CContinuous, with the same constructor set as the other
 * continuous models. The file-based and parameterless constructors call InitPower; the grid and
 * map constructors only set the model name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ModelAvg
{
    class CPower : CContinuous
    {
        public CPower() : base()
        {
            ModelName = "Power";
            InitPower();
        }
        public CPower(String sDataFile) : base()
        {
            ModelName = "Power";
            DataFile = sDataFile;
            // Reads the data file only if no rows are loaded yet.
            if( dataMap == null || dataMap.Count == 0)
                readDax2Datamap();
            InitPower();
        }
        public CPower( DataGridView dataGridView1)
            : base(dataGridView1)
        {
            ModelName = "Power";
        }
        public CPower(Dictionary<string, List<string>> dMap)
            : base(dMap)
        {
            ModelName = "Power";
        }
        public CPower(String sDataFile, string sSetFile) : base()
        {
            ModelName = "Power";
            this.SettingFile = sSetFile;
            this.DataFile = sDataFile;
            if (this.dataMap == null || this.dataMap.Count == 0)
                 this.readDax2Datamap();
            InitPower();
        }
        public override String ToString()
        {
            return ModelName + "->" + base.ToString();
        }

        public bool InitPower()
        {
            bool bRet = true;
            // Sets m_naOptionsRow to 7; the method always returns true.
            m_naOptionsRow = 7;

            return bRet;
        }
    }
}
