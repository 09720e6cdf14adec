using System;


namespace ModelAvg
{
    internal class CExponential : CContinuous 
	{
        // *******************************
        // Constructors
        // *******************************

        public CExponential() 
        {
            this.ModelName = "Exponential";

            InitPower();
		}

        /// <summary>
        /// sets up the data file and the dictionary map
        /// </summary>
        /// <param name="sDataFile"></param>
        public CExponential(String sDataFile)
        {
            this.ModelName = "Exponential";

            DataFile = sDataFile;

            // The data file is read only when dataMap is still null or empty.
            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitPower();
        }
        /// <summary>
        /// sets up the dictionary map
        /// </summary>
        /// <param name="dataGridView1"></param>
		public CExponential(System.Windows.Forms.DataGridView dataGridView1) 
            : base(dataGridView1) 
        {
            this.ModelName = "Exponential";
        }
        /// <summary>
        /// sets up the dictionary map
        /// </summary>
        /// <param name="dMap"></param>
        public CExponential(System.Collections.Generic.Dictionary<String, System.Collections.Generic.List<String>> dMap) 
            : base(dMap) 
        {
            this.ModelName = "Exponential";
        }
        /// <summary>
        /// sets up the data file and the dictionary map
        /// </summary>
        /// <param name="sDataFile"></param>
        public CExponential(String sDataFile, String sSetFile)
        {
            this.ModelName = "Exponential";
            this.SettingFile = sSetFile;
            DataFile = sDataFile;

            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitPower();
        }
        // end constructors
        // ********************************
                        
        public override String ToString()
        {
            return ModelName + "->" + base.ToString();
        }
                
        /// <summary>
        /// Always returns true. Exponential uses options row 7, the same as Linear, while Hill uses
        /// 8.
        /// </summary>
        public bool InitPower()
        {
            bool bRet = true;

            m_naOptionsRow = 7;
            
            return bRet;
        }
 

    }
}
