/*
 * Keeps a bounded, thread-safe list of captured ADC samples, stored as plain objects. Every member
 * takes the same private lock, so producers and readers on different threads can share one
 * instance. Add trims the oldest entries from the front once the size limit is reached.
 * RemoveOlderThanTimestamp prunes entries by their stop timestamp instead of by count.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class AdcDataList
    {
        /// <summary>
        /// Fixed at 1, which equals the one-hundredth of SizeLimit that Add trims, but Add computes
        /// its trim size from m_size_limit and never reads this constant.
        /// </summary>
        const byte m_PercentOfRemoving = 1;
        private ArrayList m_adcArray;
        /// <summary>
        /// Guards m_adcArray and m_size_limit; nested calls such as Add into RemoveRange take it
        /// again on the same thread, which Monitor allows.
        /// </summary>
        private object m_lockAdcList;
        private int m_size_limit;

        public AdcDataList()
        {
            m_lockAdcList = new object();
            // Default cap of 1000 entries; with this value each trim in Add drops 10 items.
            m_size_limit = 1000;
            m_adcArray = new ArrayList();
        }
        //------------------------------------------------------------------------------
        public object this[int index]  // Indexer declaration
        {
            get
            {
                lock(m_lockAdcList)
                {
                    // An empty list always fails the range check below as well, so both checks
                    // throw the same exception.
                    if (m_adcArray.Count < 1)
                        throw (new System.IndexOutOfRangeException());

                    //проверка на корректность индекса данных
                    if (index < 0 || index > m_adcArray.Count - 1)
                        throw (new System.IndexOutOfRangeException());

                    return m_adcArray[index];
                }
            }
        }
        //------------------------------------------------------------------------------
        public int Add(object obj)
        {
            lock (m_lockAdcList)
            {
                // Trimming happens before appending. With a limit of 1000 and 1000 items, the 10
                // oldest are removed and the new item lands at index 990, so Count settles at 991.
                if (m_adcArray.Count >= m_size_limit)
                    RemoveRange(0,m_size_limit / 100);

                return m_adcArray.Add(obj);
            }
        }
        //------------------------------------------------------------------------------
        public void Clear()
        {
            lock (m_lockAdcList)
            {
                m_adcArray.Clear();
            }
        }
        //------------------------------------------------------------------------------
        public object Clone()
        {
            lock (m_lockAdcList)
            {
                // The copy keeps the same element references, so changes to an element object show
                // in both lists.
                AdcDataList adc = new AdcDataList();
                adc.m_size_limit = m_size_limit;
                foreach (object data in m_adcArray)
                {
                    // The limit is copied first, so these Adds trim the copy exactly as the source
                    // would have been trimmed.
                    adc.Add(data);
                }

                return adc;
            }
        }
        //------------------------------------------------------------------------------
        public void RemoveAt(int index)
        {
            lock (m_lockAdcList)
            {
                if (m_adcArray.Count < 1)
                    throw (new System.IndexOutOfRangeException());

                //проверка на корректность индекса данных
                if (index < 0 || index > m_adcArray.Count - 1)
                    throw (new System.IndexOutOfRangeException());

                m_adcArray.RemoveAt(index);
            }
        }
        //------------------------------------------------------------------------------
        public void RemoveRange(int index,int count)
        {
            lock (m_lockAdcList)
            {
                if (m_adcArray.Count < 1)
                    throw (new System.IndexOutOfRangeException());

                //проверка на корректность индекса данных
                if (index < 0 || index > m_adcArray.Count-1)
                    throw (new System.IndexOutOfRangeException());

                //проверка на корректность count
                if (count < 1)
                    throw (new System.IndexOutOfRangeException());

                //проверка приемлимось значения
                if (index+count > m_adcArray.Count)
                    throw (new System.IndexOutOfRangeException());


                m_adcArray.RemoveRange(index, count);
            }
        }
        //------------------------------------------------------------------------------
        public int SizeLimit
        {
            get
            {
                lock (m_lockAdcList)
                {
                    return m_size_limit;
                }
            }
            // A lower limit does not shrink the list at once; from 1500 items with a new limit of
            // 1000, the next Add removes only 10, leaving 1491.
            set
            {
                lock (m_lockAdcList)
                {
                    m_size_limit = value;
                }
            }
        }
        //------------------------------------------------------------------------------
        public byte PercentOfRemoving
        {
            get
            {
                lock (m_lockAdcList)
                {
                    return m_PercentOfRemoving;
                }
            }
        }
        //------------------------------------------------------------------------------
        public int Count
        {
            get
            {
                lock (m_lockAdcList)
                {
                    return m_adcArray.Count;
                }
            }
        }
        //------------------------------------------------------------------------------
        public int LastElementIndex
        {
            get
            {
                lock (m_lockAdcList)
                {
                    // Returns -1 for an empty list.
                    return m_adcArray.Count - 1;
                }
            }
        }
        //------------------------------------------------------------------------------
        /// <summary>
        /// Removes the captures that ended before the timestamp.
        /// </summary>
        public void RemoveOlderThanTimestamp(ulong timestamp)
        {
            lock (m_lockAdcList)
            {
                // Walking backward means RemoveAt only shifts indices already visited, so no
                // element is skipped.
                for (int i = m_adcArray.Count - 1; i >= 0; i--)
                {
                    // Every element must be an AdcData, or the cast throws. The comparison is
                    // strict, so a capture that stops exactly at the given timestamp is kept.
                    if (((brabevex.I2cApi.DotNet.AdcData)m_adcArray[i]).timestamp_stop < timestamp)
                        m_adcArray.RemoveAt(i);
                }
            }
        }
        //------------------------------------------------------------------------------
        public void Dispose()
        {
            // Dispose only empties the list; the instance stays usable afterward.
            Clear();
        }
    }
}
