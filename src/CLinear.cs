/*
 * Defines the Linear continuous model on top of CContinuous, which holds the data map and options.
 * The file-based constructors set DataFile, and SettingFile when given, then read the map only if
 * dataMap is null or empty, and then call InitLinear. The grid and dictionary constructors leave
 * the map to the base constructor and do not call InitLinear.
 */
using System;


namespace ModelAvg
{
    public class CLinear : CContinuous
    {
        // *******************************
        // Constructors
        // *******************************
        /// <summary>
        /// sets up the different options necessary for the class
        /// </summary>
		public CLinear() 
        {
            ModelName = "Linear";

            InitLinear();
		}

        public CLinear(String sDataFile)
        {
            ModelName = "Linear";

            // DataFile is assigned before the map test so it is already set when readDax2Datamap
            // runs.
            DataFile = sDataFile;
            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitLinear();
        }

		public CLinear(System.Windows.Forms.DataGridView dataGridView1) 
            : base(dataGridView1) 
        {
            ModelName = "Linear";
        }

        public CLinear(System.Collections.Generic.Dictionary<String,
            System.Collections.Generic.List<String>> dMap) : base(dMap) 
        {
            ModelName = "Linear";
        }

        public CLinear(String sDataFile, String sSetFile)
        {
            ModelName = "Linear";
            SettingFile = sSetFile;

            DataFile = sDataFile;
            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitLinear();
        }

        // end Constructors
        // *******************************

        public override String ToString()
        {
			return ModelName + "->" + base.ToString();
        }

        public bool InitLinear()
        {
            bool bRet = true;

            // InitLinear always returns true; setting this row value is its only effect.
            m_naOptionsRow = 7;

            return bRet;
        }
    }
}
