/*
 * Turns an index of the virtual testpin list into an internalTransition. Its type follows the
 * item's place in its block of m_testpin_list and its masked status. X1 and X2 are the convertor's
 * coordinates for the item and for the item that Get_NextIndex returns.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	public class TimeViewerTestPinParser
	{
		TimeViewerConvertor m_convertor;
		InputTestpinsMessageList m_testpin_list;
		TimeViewerTestPinList m_testpin_virtual_list;
		ArrayList m_parsed_testpin_list;
		/// <summary>
		/// Mask for this testpin; the setter changes only this field, while the virtual list keeps
		/// the mask set in the constructor.
		/// </summary>
		byte m_testpin_number = 1;

		public TimeViewerTestPinParser( InputTestpinsMessageList testpin_list,  TimeViewerConvertor convertor, byte testpin_number )
		{
			
			m_testpin_number = testpin_number;
			m_testpin_list = testpin_list;
			m_parsed_testpin_list = new ArrayList();
			m_testpin_virtual_list = new TimeViewerTestPinList( m_testpin_list );
			m_testpin_virtual_list.TestPinNumber = testpin_number;
			m_convertor = convertor;

		}


		public byte TestpinNumber
		{
			get
			{
				return m_testpin_number;
			}
			set
			{
				m_testpin_number = value;
			}
		}


		/// <summary>
		/// The first item of a block gives intStartHigh or intStartLow, and the last gives intStop.
		/// Any other item gives intHighLow when its masked status is set and intLowHigh when it is
		/// clear.
		/// </summary>
		public internalTransition GetItem( int index)
		{

			InputTestpinsMessage item, item_next;
			internalTransition t = new internalTransition();

			ListPosition list_position = new ListPosition();

			int tst_size = m_testpin_virtual_list.Count;

			item = m_testpin_virtual_list.Get_Item( index );
			list_position = m_testpin_virtual_list.Get_ListPosition( index );


			ArrayList temp_tst_list;

			byte virtual_status = (byte)(item.status & m_testpin_number);
			temp_tst_list = m_testpin_list[list_position.tst_list_index];

			if( list_position.tst_index == 0 )
			{
				if( virtual_status != 0 )
					t.Type = TestPinItemType.intStartHigh;
				else
					t.Type = TestPinItemType.intStartLow;
			}
			else if( list_position.tst_index == temp_tst_list.Count - 1 )
			{
				t.Type = TestPinItemType.intStop;
			}
			else
			{
				if( virtual_status != 0 )
					t.Type = TestPinItemType.intHighLow;
				else
					t.Type = TestPinItemType.intLowHigh;

			}


			t.X1Coord = m_convertor.TimeStamp2Coord( item.timestamp );
			index = m_testpin_virtual_list.Get_NextIndex( index );

			item_next = m_testpin_virtual_list.Get_Item( index );
			t.X2Coord = m_convertor.TimeStamp2Coord( item_next.timestamp );


			return t;
		}
		private Transition2 GetCachedTransistion( int index )
		{
			Transition2 item = new Transition2();

			item = (Transition2)m_parsed_testpin_list[index];

			return item;
		}

	}
}
