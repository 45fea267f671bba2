/*
 * Keeps two dictionaries of value items for one device, keyed by value id: a current one and an
 * old one, plus a change flag and a display name. A parse pass calls ExchangeLists to swap their
 * roles, then ClearOldList to turn the old side's NEW marks into OLD, and tests CompletelyUpdated
 * while walking the trace. UpdateCurrentList then copies every item that is NEW on the old side
 * into the current side and sets m_has_changed. LiveViewerValueItem holds one value's type,
 * status, error state and raw and formatted contents, and its Equals decides whether a row shows a
 * change. GetValueType maps the device's type definitions onto the item's type enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using brabevex.I2cApi.DotNet;
using System.Xml.Serialization;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// DorlenexValueList for the Live Viewer
    /// </summary>
    class LiveViewDorlenexValueLists
    {
        /// <summary>
        /// Both dictionaries are filled with the same keys: each constructor and
        /// FillWithDorlenexDevice adds an item to one and a clone to the other, and removal takes
        /// the key out of both.
        /// </summary>
        public Dictionary<string, LiveViewerValueItem> m_curr_lv_dorlenex_value_list;
        public Dictionary<string, LiveViewerValueItem> m_old_lv_dorlenex_value_list;

        /// <summary>
        /// Set by UpdateCurrentList when it copies a reading. The parser clears it at the start of
        /// each pass, and GetLiveList clears it when a list is fetched.
        /// </summary>
        public bool m_has_changed;

        /// <summary>
        /// The address and its alias from the map, joined by a single space.
        /// </summary>
        public string m_device_name;

        /// <summary>
        /// Constructor 
        /// </summary>
        public LiveViewDorlenexValueLists(I2cAddress address, DorlenexMap dorlenex_map, bool i)
        {
            // Builds only the name and two empty lists; values are added one at a time later
            // through AddDorlenexDeviceValue.
            m_device_name = string.Format("{0} {1}", address, dorlenex_map.GetAlias(address));
            m_curr_lv_dorlenex_value_list = new Dictionary<string, LiveViewerValueItem>();
            m_old_lv_dorlenex_value_list = new Dictionary<string, LiveViewerValueItem>();
        }
        /// <summary>
        /// Constructor 
        /// </summary>
        public LiveViewDorlenexValueLists(I2cAddress address, DorlenexMap dorlenex_map)
        {
            m_device_name = string.Format("{0} {1}", address, dorlenex_map.GetAlias(address));
            m_curr_lv_dorlenex_value_list = new Dictionary<string, LiveViewerValueItem>();
            m_old_lv_dorlenex_value_list = new Dictionary<string, LiveViewerValueItem>();

            // Loads the device description, passing the manufacturer's hash code as the second
            // argument.
            DorlenexDevice dorlenex_value_list = dorlenex_map.GetDorlenexDevice(address, dorlenex_map.GetDorlenexFileDescription(address).manufacturer.GetHashCode());

            // Every value starts as UNKNOWN in both lists, and the old list gets a clone so the
            // two items can change status independently. A repeated value id would make
            // Dictionary.Add throw ArgumentException.
            foreach (DorlenexDevice.Value value in dorlenex_value_list.Values)
            {
                LiveViewerValueItem lv_value_item = new LiveViewerValueItem();
                lv_value_item.val_id = value.Id;
                lv_value_item.val_type = GetValueType(dorlenex_value_list, value);
                lv_value_item.val_name = value.Name;
                lv_value_item.val_direction = value.DirectionOfValue;
                lv_value_item.val_status = LiveViewerValueItem.STATUS.UNKNOWN;
                m_curr_lv_dorlenex_value_list.Add(value.Id, lv_value_item);
                m_old_lv_dorlenex_value_list.Add(value.Id, (LiveViewerValueItem)lv_value_item.Clone());
            }
        }
        public void AddDorlenexDeviceValue(I2cAddress address, DorlenexMap dorlenex_map, string value_id)
        {
            // A value that is already present is left as it is, so repeated adds have no effect.
            lock (this)
            {
                if (m_curr_lv_dorlenex_value_list.ContainsKey(value_id))
                {
                    return;
                }
                FillWithDorlenexDevice(address, dorlenex_map, value_id);
            }
        }
        public void RemoveDorlenexDeviceValue(string device_id)
        {
            lock (this)
            {
                // An unknown key returns without any change; otherwise the entry leaves both
                // lists.
                if ( !m_curr_lv_dorlenex_value_list.ContainsKey( device_id ) )
                {
                    return;
                }

                m_curr_lv_dorlenex_value_list.Remove(device_id);
                m_old_lv_dorlenex_value_list.Remove(device_id);
            }
        }

        /// <summary>
        /// Swaps only the two references, so the dictionary that was old becomes current and no
        /// item is copied. Locks are taken in a fixed order: this, then current, then old.
        /// </summary>
        public void ExchangeLists()
        {
            lock (this)
            lock (m_curr_lv_dorlenex_value_list)
            {
                lock (m_old_lv_dorlenex_value_list)
                {
                    // exchange the lists
                    Dictionary<string, LiveViewerValueItem> temp = m_curr_lv_dorlenex_value_list;
                    m_curr_lv_dorlenex_value_list = m_old_lv_dorlenex_value_list;
                    m_old_lv_dorlenex_value_list = temp;
                }
            }
        }

        public void UpdateCurrentList()
        {
            lock (this)
            lock (m_curr_lv_dorlenex_value_list)
            {
                lock (m_old_lv_dorlenex_value_list)
                {
                    // update current list form old list
                    foreach (LiveViewerValueItem lv_item in m_old_lv_dorlenex_value_list.Values)
                    {
                        // Only readings marked NEW are copied. Afterwards the old item becomes OLD
                        // so the same reading is not copied twice, and the current item becomes
                        // NEW. For example, an old "temp" item that is NEW with val_int 42 sets
                        // current "temp" to val_int 42 with status NEW and leaves old "temp" as
                        // OLD. Id, name and direction are not copied.
                        if ( lv_item.val_status == LiveViewerValueItem.STATUS.NEW )
                        {
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_type = lv_item.val_type;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_int = lv_item.val_int;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_uint = lv_item.val_uint;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_string = lv_item.val_string;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_ascii = lv_item.val_ascii;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_empty = lv_item.val_empty;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_complete = lv_item.val_complete;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_array = lv_item.val_array;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_out_of_range = lv_item.val_out_of_range;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_error_type = lv_item.val_error_type;
                            m_curr_lv_dorlenex_value_list[lv_item.val_id].val_status = LiveViewerValueItem.STATUS.NEW;
                            lv_item.val_status = LiveViewerValueItem.STATUS.OLD;
                            m_has_changed = true;
                        }
                    }
                }
            }
        }
        public void ClearOldList()
        {
            // Locks only the old dictionary. UNKNOWN items keep their status; only NEW becomes
            // OLD.
            lock (m_old_lv_dorlenex_value_list)
            {
                // mark new items of the old list as old
                foreach (LiveViewerValueItem lv_item in m_old_lv_dorlenex_value_list.Values)
                {
                    if (lv_item.val_status == LiveViewerValueItem.STATUS.NEW)
                    {
                        lv_item.val_status = LiveViewerValueItem.STATUS.OLD;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when every item in the old list is NEW. An empty list counts as
        /// complete, and any UNKNOWN or OLD item gives false.
        /// </summary>
        public bool CompletelyUpdated()
        {
            lock (m_old_lv_dorlenex_value_list)
            {
                foreach (LiveViewerValueItem lv_item in m_old_lv_dorlenex_value_list.Values)
                {
                    if (lv_item.val_status != LiveViewerValueItem.STATUS.NEW)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Takes the first device value whose Id equals value_id and adds it to both lists the same
        /// way the constructor does; if nothing matches, nothing is added. Monitor locks are
        /// re-entrant, so taking the lock again while AddDorlenexDeviceValue holds it does not
        /// block.
        /// </summary>
        private void FillWithDorlenexDevice(I2cAddress address, DorlenexMap dorlenex_map, string value_id)
        {
            lock (this)
            {
                DorlenexDevice dorlenex_value_list = dorlenex_map.GetDorlenexDevice(address, dorlenex_map.GetDorlenexFileDescription(address).manufacturer.GetHashCode());
                foreach (DorlenexDevice.Value value in dorlenex_value_list.Values)
                {
                    if (value.Id == value_id)
                    {
                        LiveViewerValueItem lv_value_item = new LiveViewerValueItem();
                        lv_value_item.val_id = value.Id;
                        lv_value_item.val_type = GetValueType(dorlenex_value_list, value);
                        lv_value_item.val_name = value.Name;
                        lv_value_item.val_status = LiveViewerValueItem.STATUS.UNKNOWN;
                        lv_value_item.val_direction = value.DirectionOfValue;
                        m_curr_lv_dorlenex_value_list.Add(value.Id, lv_value_item);
                        m_old_lv_dorlenex_value_list.Add(value.Id, (LiveViewerValueItem)lv_value_item.Clone());
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// An empty TypeName means EMPTY; otherwise the named type from the device decides. TypeInt
        /// is checked first and split by SignedValue, then string, ascii and array types follow,
        /// and anything else is UNKNOWN.
        /// </summary>
        private LiveViewerValueItem.LiveViewerType GetValueType(DorlenexDevice dorlenex_device, DorlenexDevice.Value dorlenex_value)
        {
            if (dorlenex_value.TypeName == "")
            {
                return LiveViewerValueItem.LiveViewerType.EMPTY;
            }

            DorlenexDevice.Type type = dorlenex_device.Types[dorlenex_value.TypeName];
            DorlenexDevice.TypeInt type_int = type as DorlenexDevice.TypeInt;
            if (type_int != null)
            {
                if (type_int.SignedValue)
                {
                    return LiveViewerValueItem.LiveViewerType.INT;
                }
                else
                {
                    return LiveViewerValueItem.LiveViewerType.UINT;
                }
            }
            else if (type is DorlenexDevice.TypeString)
            {
                return LiveViewerValueItem.LiveViewerType.STRING;
            }
            else if (type is DorlenexDevice.TypeAscii)
            {
                return LiveViewerValueItem.LiveViewerType.ASCII;
            }
            else if (type is DorlenexDevice.TypeArray)
            {
                return LiveViewerValueItem.LiveViewerType.ARRAY;
            }

            return LiveViewerValueItem.LiveViewerType.UNKNOWN;
        }
    }
  
    /// <summary>
    /// Common item class used in DorlenexValueList for the Live Viewer
    /// </summary>
    class LiveViewerValueItem : ICloneable
    {
        /// <summary>
        /// AddNewValue sets NEW. UpdateCurrentList and ClearOldList turn NEW into OLD. UNKNOWN
        /// marks an item that has no usable reading.
        /// </summary>
        public enum STATUS
        {
            UNKNOWN,
            OLD,
            NEW
        }
        /// <summary>
        /// GetErrorType returns only OK or OUT_OF_RANGE; the row maps all three values to icons.
        /// </summary>
        public enum ERROR_TYPE
        {
            OK,
            ERROR,
            OUT_OF_RANGE
        }

        public bool val_out_of_range;
        public string val_id;
        public LiveViewerValueItem.STATUS val_status;
        public LiveViewerValueItem.ERROR_TYPE val_error_type;
        public LiveViewerType val_type;
        public DorlenexDevice.Value.Direction val_direction;

        /// <summary>
        /// Selects which raw value field below is meaningful and which one Equals compares.
        /// </summary>
        public enum LiveViewerType
        {
            UNKNOWN,
            ARRAY,
            ASCII,
            INT,
            UINT,
            STRING,
            EMPTY,
        };

        public byte[] val_array;
        public char val_ascii;
        public int val_int;
        public uint val_uint;
        public string val_string;

        /// <summary>
        /// The formatted text that the row shows in its value cell.
        /// </summary>
        public string val_complete;
        public string val_name;

        public enum EMPTY_TYPE
        {
            NOT_SET,
            SET
        };
        /// <summary>
        /// Set to SET once a reading arrives for an EMPTY-type value, so Equals can tell a
        /// triggered value from one that has not been triggered.
        /// </summary>
        public EMPTY_TYPE val_empty;


      /// <summary>
      /// A member-wise copy in which val_array is the same array instance, not a copy of it.
      /// </summary>
      public object Clone()
      {
          return new LiveViewerValueItem()
          {
              val_array = this.val_array,
              val_ascii = this.val_ascii,
              val_complete = this.val_complete,
              val_id = this.val_id,
              val_int = this.val_int,
              val_status = this.val_status,
              val_direction = this.val_direction,
              val_out_of_range = this.val_out_of_range,
              val_uint = this.val_uint,
              val_string = this.val_string,
              val_error_type = this.val_error_type,
              val_type = this.val_type,
              val_name = this.val_name,
              val_empty = this.val_empty
          };
      }
   
      /// <summary>
      /// The same reference, including both null, is equal; exactly one null is not; otherwise the
      /// bytes are compared in order.
      /// </summary>
      private bool ArrayEquals(byte[] array1, byte[] array2)
      {
          if (array1 == array2)
          {
              return true;
          }
          if (array1 == null || array2 == null)
          {
              return false;
          }
          return array1.SequenceEqual(array2);
      }

      /// <summary>
      /// Items are equal only when type and status match; after that, only the field belonging to
      /// that type is compared. For example, two NEW INT items with val_int 7 are equal even if
      /// their val_string differs. UNKNOWN-type items are equal whenever type and status match.
      /// </summary>
      public override bool Equals(object obj)
      {
          bool result = false;

          LiveViewerValueItem item = obj as LiveViewerValueItem;
          if (item == null)
          {
              return result;
          }
          if (val_type != item.val_type)
          {
              return result;
          }

          if (val_status != item.val_status)
          {
              return result;
          }

          switch (item.val_type)
          {
              case LiveViewerValueItem.LiveViewerType.INT:
                  if (val_int == item.val_int)
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.UINT:
                  if (val_uint == item.val_uint)
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.ASCII:
                  if (val_ascii == item.val_ascii)
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.STRING:
                  if (val_string == item.val_string)
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.ARRAY:
                  if (ArrayEquals(val_array, item.val_array))
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.EMPTY:
                  if (val_empty == item.val_empty)
                  {
                      result = true;
                  }
                  break;

              case LiveViewerValueItem.LiveViewerType.UNKNOWN:
                  result = true;
                  break;
          }

          return result;
      }

      public override int GetHashCode()
      {
          // Combines type, direction, status, the numeric fields and several string hashes with
          // bitwise OR.
          return (int)val_type | (int)val_direction | (int)val_status | val_ascii | val_int | (int)val_uint | (val_id.GetHashCode() | (val_string == null ? 0 : val_string.GetHashCode()) | val_ascii.GetHashCode() | val_name.GetHashCode());
      }
    }
}
