using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Summary description for TimeViewerAnalogParser.
	/// </summary>
	public class TimeViewerAnalogParser
	{
		private const int m_data_value_offset = 10;

		private TimeViewerConvertor m_convertor;
		private double m_height_intervall = 1;
		private double m_not_drawable_level = 3;
		private AnalogType m_analog_type = AnalogType.SCL;
		private int m_max_height = 0;
		private byte m_data_max = 0;




		/// <summary>
		/// Initializes Basic Object
		/// </summary>
		/// <param name="convertor">Reference  to a valid TimeViewerWindow.Timeviewer.Timeviewerconvertor </param>
		/// <param name="max_height">max height of drwarble data</param>
		/// <param name="signal_type">Type of Signal (SDA/ SCL)</param>
		public TimeViewerAnalogParser(  TimeViewerConvertor convertor, AnalogType signal_type, int max_height )
		{
			m_analog_type = signal_type;
			m_max_height = max_height;
			m_convertor = convertor;
		}

		#region Properties

		
		public double NotDrawableLevel
		{
			get{return m_not_drawable_level;}
			set{m_not_drawable_level = value;}
		}
		/// <summary>
		/// Gets or sets signal type
		/// </summary>
		public AnalogType SignalType
		{
			get{return m_analog_type;}
			set{m_analog_type = value;}
		}
		/// <summary>
		/// Gets or sets max height
		/// </summary>
		public int MaxHeight
		{
			get{return m_max_height;}
			set{m_max_height = value;}
		}
		/// <summary>
		/// Gets or sets the data level for height intervall conversion m_height_intervall = m_MaxHeight / (data_level + m_data_value_offset)
		/// </summary>
		public byte DataMax
		{
			get{return m_data_max;}
			set{m_data_max = value;}

		}
		#endregion


		/// <summary>
		/// Parsesdata,  and returns the ArrayList of  drawable Lines
		/// </summary>
		/// <param name="adc_data_list">TimeViewerWindow.Timeviewer.AdcData</param>
		/// <param name="pixel_intervall">intervall bitween 2 samples in pixel</param>
		/// <returns>ArrayList of  drawable Lines</returns>
        public ArrayList GetAnalogList(brabevex.I2cApi.DotNet.AdcData adc_data_list, double pixel_intervall)
		{
			int datacount = 0;
			BigInteger start_coord = new BigInteger();

			ArrayList image_point_list = new ArrayList();
            ArrayListByte adc_list;
            switch (m_analog_type)
            {
                case AnalogType.SDA:
                        if (adc_data_list.data_sda.Count <= 0)
                            return image_point_list;
                        datacount = adc_data_list.data_sda.Count;
                        adc_list = adc_data_list.data_sda;
                        break;
                case AnalogType.SCL:
                default:
                        if (adc_data_list.data_scl.Count <= 0)
                            return image_point_list;
                        datacount = adc_data_list.data_scl.Count;
                        adc_list = adc_data_list.data_scl;
                        break;
            }

            // Pixels per data step, with 10 steps of headroom, e.g. height 96 and DataMax 86 give
            // 96 / 96 = 1.0.
            m_height_intervall = (double)m_max_height / ((double)m_data_max + m_data_value_offset);


			start_coord = m_convertor.TimeStamp2Coord(adc_data_list.timestamp_start);

			BigInteger old_position = new BigInteger(-1L);
			BigInteger actual_position = new BigInteger();

			//1:1 pixel mapping
			if ( pixel_intervall >= 1 )
			{
                for (int i = 0; i < datacount; i++)
				{
					actual_position = (BigInteger)(ulong)(pixel_intervall * (i)) + start_coord;

					// Samples that fall on an already used pixel are skipped, so only the first
					// one at each pixel is kept.
					if ( actual_position != old_position )
					{
						internalSignalLine line_obj = new internalSignalLine();

						line_obj.X1Coord = actual_position;

                        line_obj.Y1Coord = (int)(adc_list[i] * m_height_intervall);

						image_point_list.Add( line_obj );
						old_position = actual_position;
					}
				}
			}
			//1:X compression
			else
			{
				int Y_min = int.MaxValue;
				int Y_max = int.MinValue;

				int last_draw_Y_min = 0;
				int last_draw_Y_max = 0;

				int Y_Value = 0;


				// With fewer than 3 pixels for the whole block the list stays empty and nothing is
				// drawn.
				actual_position = (BigInteger)(ulong)(pixel_intervall * (datacount - 1));

				if ( actual_position > (BigInteger)2 )
				{
					internalSignalLine line_obj = new internalSignalLine();

					//first entry in list
					Y_Value =(int)(adc_list[0] * m_height_intervall);
					last_draw_Y_min = Y_Value;
					last_draw_Y_max = Y_Value;


					for( int Counter = 0 ; Counter < datacount ; Counter++)
					{
						actual_position = (BigInteger)(ulong)(pixel_intervall * Counter) + start_coord;
						Y_Value = (int)(adc_list[Counter] * m_height_intervall);

						if ( Y_Value < Y_min )
							Y_min = Y_Value;

						if ( Y_Value > Y_max )
							Y_max = Y_Value;

	 
						if ( actual_position > old_position )
						{
							// Stretches the range toward the previous column so the columns join
							// without a vertical gap.
							if ( Y_min > last_draw_Y_min )
							{
								Y_min = last_draw_Y_min;
							}
							else if ( Y_max < last_draw_Y_max)
							{
								Y_max = last_draw_Y_max;
							}

							//this sure sets a pixel with Y = min. and Max.
							if ( Y_min == Y_max )
								Y_max++;

							line_obj.X1Coord = actual_position;
							line_obj.Y1Coord = Y_min;
							image_point_list.Add( line_obj.Clone() );

							line_obj.X1Coord = actual_position;
							line_obj.Y1Coord = Y_max;
							image_point_list.Add(line_obj.Clone() );


							// Min and max are swapped on purpose, so the next column is joined to
							// the far end of this one.
							last_draw_Y_min = Y_max;
							last_draw_Y_max = Y_min;

							// The range starts again for the samples of the next pixel.
							Y_min = int.MaxValue;
							Y_max = int.MinValue;

							old_position = actual_position;
						}
					}
				}
			}
			return image_point_list;
		}
	}
}
