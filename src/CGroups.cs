using System.Collections.Generic;

namespace ModelAvg
{
    /// <summary>
    /// Holds groups by key. The class constraint lets a missing key come back as null.
    /// </summary>
    public class CGroups<K, T> where T : class
    {
        private Dictionary<K, T> aGroups = new Dictionary<K, T>();

        /// <summary>
        /// A duplicate key keeps the first group and returns false.
        /// </summary>
        public bool addGroup(K sKey, T group)
        {
            bool bRet = false;

            if (!aGroups.ContainsKey(sKey))
            {
                aGroups.Add(sKey, group);
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// returns a T if sKey exists, otherwise, return default of T which is null in our case
        /// </summary>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public T getGroup(K sKey)
        {
           return ( !aGroups.ContainsKey(sKey) ) ? default(T) : aGroups[sKey];
        }

        public int getLength()
        {
            return aGroups.Count;
        }

        /// <summary>
        /// Names follow dictionary enumeration order, which is not guaranteed to match insertion
        /// order.
        /// </summary>
        public object[] getGroupNames()
        {
            object[] retList = new object[aGroups.Count];
            
            int i = 0;
            
            foreach (K el in aGroups.Keys)
            {
                retList[i++] = el;
            }
            
            return retList;
        }
    }
}
