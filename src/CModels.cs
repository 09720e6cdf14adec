using System.Collections.Generic;

namespace ModelAvg
{
    /// <summary>
    /// Keyed collection of model objects. A key can be added only once, and a missing key reads
    /// back as null, which is why T must be a reference type.
    /// </summary>
    public class CModels<K, T> where T : class
    {
        private Dictionary<K, T> adModels = new Dictionary<K, T>();

        //add model if not exists
        public void addModel( K sKey, T modelAttr)
        {
            // A duplicate key is ignored silently, so the first object added under a key is the
            // one kept.
            if( !adModels.ContainsKey( sKey))
            {
                adModels.Add( sKey,modelAttr);
            }
        }

        //clear all models
        public void deleteModels()
        {
            adModels.Clear();
        }

        /// <summary>
        /// Return the model object specified by the key, null if not exist
        /// </summary>
        public T getModel( K sKey)
        {
            return ( !adModels.ContainsKey( sKey) ? null : adModels[sKey]);
        }

        ///<summary>
        ///Return the number of models in this collection
        ///</summary>
        public int getLength()
        {
            return adModels.Count;
        }

        /// <summary>
        /// Return all the keys in this collection
        /// </summary>
        public object[] getNames()
        {
            // Keys are copied into a fresh array, so changing that array leaves the collection
            // unchanged. The order is whatever the dictionary enumerates.
            object[] ao = new object[ getLength()];
            Dictionary<K, T>.KeyCollection keyCol = adModels.Keys;
            int i = 0;
            foreach( var v in keyCol)
            {
                ao[i++] = v;
            }
            return ao;
        }
    }
}
