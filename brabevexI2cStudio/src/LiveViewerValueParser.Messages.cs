using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    partial class LiveViewerValueParser
    {
        /// <summary>
        /// Walks the messages from from_index down to to_index (newest first) and puts each decoded
        /// value into the old list of its address: a value already set in this pass keeps the newer
        /// one, an unchanged value stays as it is. Returns true when the trace list dropped its
        /// oldest messages meanwhile, so the pass has to start again.
        /// </summary>
        private bool ParseSubMessages(int from_index, int to_index)
        {
            m_dorlenex_value_list.MutexEnter();
            try
            {
                if (GetFirstElementIndex() != m_new_first_element_index)
                {
                    return true;
                }

                for (int index = Math.Min(from_index, m_dorlenex_value_list.Count - 1); (index >= to_index) && (index >= 0); index--)
                {
                    DorlenexTraceValueDataContainer container = m_dorlenex_value_list.GetItem(index);
                    if (container.parsed_values == null)
                    {
                        continue;
                    }
                    foreach (object entry in container.parsed_values)
                    {
                        DorlenexTraceValueData value_msg = entry as DorlenexTraceValueData;
                        LiveViewDorlenexValueLists value_lists;
                        if ((value_msg == null) || (value_msg.i2c_address == null) ||
                            !m_live_view_list.TryGetValue(value_msg.i2c_address, out value_lists))
                        {
                            continue;
                        }
                        lock (value_lists.m_old_lv_dorlenex_value_list)
                        {
                            foreach (LiveViewerValueItem value_item in value_lists.m_old_lv_dorlenex_value_list.Values)
                            {
                                if ((value_item.val_name == value_msg.name) && !CompareItemsEqual(value_item, value_msg))
                                {
                                    AddNewValue(value_item, value_msg);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                m_dorlenex_value_list.MutexExit();
            }
            return false;
        }
    }
}
