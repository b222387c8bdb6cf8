/*
 * Holds DbParameter objects both in insertion order and by name, so a parameter can be found by
 * index or by ParameterName. An out-of-range index, or a null or empty name, returns null rather
 * than throwing.
 */
using System;
using System.Data.Common;
using System.Collections;

namespace Raltetec.Tools.DAC
{
    public class DACParameters
    {
        /// <summary>
        /// Keyed by ParameterName, or by an integer for unnamed parameters. The name indexer takes
        /// strings only, so unnamed parameters can be reached only by index.
        /// </summary>
        private Hashtable mParaNameMapping;
        private ArrayList mParaList;
        /// <summary>
        /// 得到指定索引的参数
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DbParameter this[int index]
        {
            get
            {
                if (index < 0 || index >= mParaList.Count)
                {
                    return null;
                }
                else
                {
                    return (DbParameter)mParaList[index];
                }
            }
        }
        /// <summary>
        /// 得到指定名称的参数
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DbParameter this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
                else
                {
                    // An unknown name returns null from the Hashtable.
                    return (DbParameter)mParaNameMapping[name];
                }
            }
        }

        /// <summary>
        /// 参数个数
        /// </summary>
        public int Count
        {
            get
            {
                return mParaList.Count;
            }
        }

        public DACParameters()
        {
            mParaList = new ArrayList();
            mParaNameMapping = new Hashtable();
        }
        /// <summary>
        /// 添加一个参数
        /// </summary>
        /// <param name="parameter"></param>
        public void Add(DbParameter parameter)
        {
            mParaList.Add(parameter);
            // An unnamed parameter is keyed by the map's current size plus one, so the third entry
            // gets key 3. A duplicate name makes Hashtable.Add throw after the parameter is
            // already in the list, so Count still includes it.
            if (string.IsNullOrEmpty(parameter.ParameterName))
                mParaNameMapping.Add(mParaNameMapping.Count + 1, parameter);
            else
                mParaNameMapping.Add(parameter.ParameterName, parameter);
        }
    }
}
