/*
 * Stores column-assignment values keyed by option name. The first value added for a key is kept
 * and later ones are ignored, and a missing key reads as an empty string.
 */
using System.Collections.Generic;

namespace ModelAvg
{
    public class CcolAssignment
    {
        //vars
        private Dictionary<string, string> colAssValue = new Dictionary<string, string>();
        //constructor 
        public CcolAssignment()
        {
        }
        //methods
        public void addColAss(string sKey, string sValue)
        {
            if (colAssValue.ContainsKey(sKey) == false) colAssValue.Add(sKey, sValue);
        }
        public string getColAss(string sKey)
        {
            if (colAssValue.ContainsKey(sKey)) return colAssValue[sKey];
            else return "";
        }
        public int getCount()
        {
            return colAssValue.Count;
        }

        public Dictionary<string, string>.KeyCollection getKeys()
        {
            return colAssValue.Keys;
        }
    }
}
