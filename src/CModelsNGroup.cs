/*
 * Stores values of type T under keys of type K in one dictionary. Adding a key that is already
 * present keeps the first value, and looking up an absent key returns null rather than throwing.
 */
using System.Collections.Generic;

namespace ModelAvg
{
    public class CModelsNGroup<K, T> where T : class 
    {

        private Dictionary<K, T> modelNGroup = new Dictionary<K, T>();
        
        public void addModelNGroup( K k, T t)
        {
            if( !modelNGroup.ContainsKey( k))
            {
                modelNGroup.Add( k, t);
            }
        }

        public T getModelNGroup(K k)
        {
            return ( !modelNGroup.ContainsKey( k) ? null : modelNGroup[k]);
        }

        public int getLength()
        {
            return modelNGroup.Count;
        }

        /// <summary>
        /// Copies the keys into a new object array sized by getLength, so an empty collection
        /// yields a zero-length array.
        /// </summary>
        public object[] getNames()
        {
            object[] ao = new object[getLength()];
            Dictionary<K, T>.KeyCollection keyCols = modelNGroup.Keys;
            int i = 0;
            foreach( var v in keyCols)
            {
                ao[i++] = v;
            }
            return ao;
        }
    }
}
