namespace ModelAvg
{
    internal class CHill : CContinuous 
	{
        // *******************************
        // Constructors
        // *******************************
        public CHill() 
        {
            this.ModelName = "Hill";

            InitHill();
		}

        /// <summary>
        /// sets up the data file and the dictionary map
        /// </summary>
        /// <param name="sDataFile"></param>
        public CHill(string sDataFile)
        {
            this.ModelName = "Hill";

            DataFile = sDataFile;

            // The data file is read only when dataMap is still null or empty.
            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitHill();
        }
        /// <summary>
        /// sets up the dictionary map
        /// </summary>
        /// <param name="dataGridView1"></param>
		public CHill(System.Windows.Forms.DataGridView dataGridView1) : base(dataGridView1) 
        {
            this.ModelName = "Hill";
        }
        /// <summary>
        /// sets up the dictionary map
        /// </summary>
        /// <param name="dMap"></param>
        public CHill(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> dMap) 
            : base(dMap) 
        {
            this.ModelName = "Hill";
        }
        /// <summary>
        /// sets up the data file and the dictionary map
        /// </summary>
        /// <param name="sDataFile"></param>
        public CHill(string sDataFile, string sSetFile)
        {
            this.ModelName = "Hill";
            this.SettingFile = sSetFile;
            DataFile = sDataFile;

            if (dataMap == null || dataMap.Count == 0)
                readDax2Datamap();

            InitHill();
        }
        // end constructors
        // ********************************
                        
        public override string ToString()
        {
            return ModelName + "->" + base.ToString();
        }

        
        /// <summary>
        /// Always returns true. Hill uses options row 8, while Linear and Exponential use 7.
        /// </summary>
        public bool InitHill()
        {
            bool bRet = true;

            m_naOptionsRow = 8;

            return bRet;
        }
 

    }
}
