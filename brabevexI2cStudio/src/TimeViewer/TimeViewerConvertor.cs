using System;


namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Maps trace timestamps to absolute pixels by shifting by the zoom factor, so each zoom step
	/// doubles or halves the scale; absolute pixels are BigInteger because a left shift can exceed
	/// any fixed width.
	/// </summary>
	public class TimeViewerConvertor
	{
		private int m_zoomfactor;
		private int m_image_width;
		/// <summary>
		/// Starts at the maximum value, so the first timestamp has to be set before any span is
		/// computed.
		/// </summary>
		private ulong m_first_ts = ulong.MaxValue;
		private ulong m_last_ts = 0;
		private const int m_min_timestamps = 2;
		private BigInteger m_abs_start_pixel, m_abs_end_pixel, m_abs_current_pixel, m_abs_pixel;


		//***********************************
		//*
		//*	generation for TimeViewerConvertor
		//*
		public TimeViewerConvertor(int zoomfactor)
		{
			m_zoomfactor	=	zoomfactor;
			m_abs_start_pixel = new BigInteger();
			m_abs_end_pixel = new BigInteger();
			m_abs_current_pixel = new BigInteger();
			m_abs_pixel = new BigInteger();
		}


		//***********************************
		//*
		//*	zoomfactor
		//*
		public int Zoomfactor
		{
			get
			{
				return m_zoomfactor;
			}
			set
			{
				m_zoomfactor=value;
			}
		}


		//***********************************
		//*
		//*	image width
		//*
		public int ImageWidth
		{
			get
			{
				return m_image_width;
			}
			set
			{
				m_image_width = value;
			}
		}


		//***********************************
		//*
		//*	last timestamp
		//*
		public ulong LastTimeStamp
		{
			get
			{
				return m_last_ts;
			}
			set
			{
				// Only grows: a smaller or equal value is ignored, so the last timestamp cannot be
				// moved back once it is set.
				if(value>m_last_ts)
				{
					m_last_ts=value;
				}
			}
		}


		//***********************************
		//*
		//*	first timestamp
		//*
		public ulong StartTimeStamp
		{
			get
			{
				return m_first_ts;
			}
			set
			{
				m_first_ts = value;
			}
		}


		//***********************************
		//*
		//*	calculate coordinate out of timestamp
		//*
		public BigInteger TimeStamp2Coord(ulong timestamp)
		{
			if(m_zoomfactor==0)
			{			//	m_zoomfactor = 0 <=> 1 minimal timestamp == 1 pixel
				m_abs_pixel = timestamp;
			}
			else if(m_zoomfactor<0)
			{	
				// A negative factor shifts right, which drops low bits: with factor -2, timestamps
				// 8 to 11 all map to pixel 2.
				m_abs_pixel = (BigInteger)timestamp >> (m_zoomfactor*-1);
			}
			else
			{			//	1 minimal timestamp ==	2^zoomfactor pixel
				// With factor 3, timestamp 5 maps to pixel 40.
				m_abs_pixel = (BigInteger)timestamp << m_zoomfactor;
			}
			return m_abs_pixel;
		}


		//***********************************
		//*
		//*	calculate timestamp out of coordinate
		//*
		public ulong Coord2TimeStamp(BigInteger abs_coord)
		{
			if(m_zoomfactor>0)
			{	
				m_abs_pixel = abs_coord >> m_zoomfactor;
			}
			else
			{	
				// With a zoom factor of zero this shifts by zero, so coordinates equal timestamps.
				m_abs_pixel = abs_coord << (m_zoomfactor*-1);
			}
			// Only the low 64 bits are kept, so a coordinate past the range of a long gives a
			// wrapped result.
			return (ulong)m_abs_pixel.LongValue();
		}


		//***********************************
		//*
		//*	calculate timestamp out of coordinate
		//*
		public ulong Coord2TimeStamp(int coord)
		{
			return Coord2TimeStamp((BigInteger)coord);
		}


		//***********************************
		//*
		//*	zoom in
		//*
		public bool ZoomIn()
		{
			//	m_zoomfactor:
			//		>0:		zoom in
			//		0:		1pixel == 1 timestamp
			//		<0:		zoom out

			//	does action make sense?
			if(	Coord2TimeStamp(m_image_width) <= 3	||			//	is maximum timestamps scoped
				m_zoomfactor == Int32.MaxValue	)							//	is zoom range is bottom
			{	
				return false;											//	action done
			}

			m_zoomfactor++;

			return true;
		}


		//***********************************
		//*
		//*	zoom out
		//*
		public void ZoomOut()
		{
			//	m_zoomfactor:
			//		>0:		zoom in
			//		0:		1pixel == 1 timestamp
			//		<0:		zoom out

			//	does action make sense?
			m_abs_start_pixel	= TimeStamp2Coord(m_first_ts);
			m_abs_end_pixel		= TimeStamp2Coord(m_last_ts);
			m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;

			// Zooming out is refused once the whole trace span already fits inside the image
			// width.
			if(	m_abs_current_pixel	 < m_image_width ||						//	are we inside of our image width
				m_zoomfactor == Int32.MinValue)								//	is zoom range is top
			{	
				return;													//	action make no sense
			}

			m_zoomfactor--;
		}


		//***********************************
		//*
		//*	calc maximum zoomin
		//*
		public int GetMaximumZoomIn()
		{
			//	m_zoomfactor:
			//		>0:		zoom in
			//		0:		1pixel == 1 timestamp
			//		<0:		zoom out

			int k,j;
			// The zoom factor is changed while the loop probes, and it is restored on every
			// return, so the caller's zoom stays untouched.
			j = m_zoomfactor;
			do
			{
				//	does action make sense?
				if(	Coord2TimeStamp(m_image_width) <= m_min_timestamps)	//	are not enough scoped
				{	
					m_zoomfactor = j;								//	set back zoomfactor
					return m_zoomfactor;									//	action make no sense
				}

				m_zoomfactor++;

				m_abs_start_pixel	= TimeStamp2Coord(m_first_ts);
				m_abs_end_pixel		= TimeStamp2Coord(m_last_ts);
				m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;

				// Returns the first factor at which the trace span no longer fills the image, or
				// at which two or fewer timestamps are visible.
				if(	m_abs_current_pixel	< m_image_width || 			//	are we inside of our image width
					Coord2TimeStamp(m_image_width) <= m_min_timestamps)		//	are not enough timestamps scoped
				{	
					k=m_zoomfactor;
					m_zoomfactor = j;								//	set back zoomfactor
					return k;
				}
			}while(m_zoomfactor < Int32.MaxValue);
			k=m_zoomfactor;
			m_zoomfactor = j;									//	set back zoomfactor
			return k;
		}


		//***********************************
		//*
		//*	calc maximum zoomout
		//*
		public int GetMaximumZoomOut()
		{
			//	m_zoomfactor:
			//		>0:		zoom in
			//		0:		1pixel == 1 timestamp
			//		<0:		zoom out

			int k,j;
			j = m_zoomfactor;
			m_abs_start_pixel	= TimeStamp2Coord(m_first_ts);
			m_abs_end_pixel		= TimeStamp2Coord(m_last_ts);
			// The span is measured at the current zoom first; if it already fits the image, the
			// current factor is returned.
			m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;

			do
			{
				//	does action make sense?
				if(	m_abs_current_pixel	 < m_image_width )				//	are not enough scoped
				{	
					m_zoomfactor = j;								//	set back zoomfactor
					return m_zoomfactor;
				}

				m_zoomfactor--;

				m_abs_start_pixel	= TimeStamp2Coord(m_first_ts);
				m_abs_end_pixel		= TimeStamp2Coord(m_last_ts);
				m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;

				// Stops at the first factor at which the trace fits the image, or at which the
				// image width maps to zero timestamps.
				if(	m_abs_current_pixel	< m_image_width || 						//	are we inside of our image width
					Coord2TimeStamp(m_image_width) == 0)					//	is timestamps new scoped	== 0
				{	
					k=m_zoomfactor;
					m_zoomfactor = j;								//	set back zoomfactor
					return k;									//	action make no sense
				}
			}while(m_zoomfactor > Int32.MinValue);
			k=m_zoomfactor;
			m_zoomfactor = j;									//	set back zoomfactor
			return k;
		}


		//***********************************
		//*
		//*	return new zoomfactor for new_start_ts and new_end_ts
		//*
		public int GetNewZoomFactor(ulong new_start_ts, ulong new_end_ts)
		{
			// Leaves the zoom factor changed; it is the highest factor at which the span from
			// new_start_ts to new_end_ts still fits in the image.
			do
			{
				//	is new scoped timestamps == 0
				if(Coord2TimeStamp(m_image_width) == 0)
				{	
					return m_zoomfactor;
				}

				m_zoomfactor++;
				m_abs_start_pixel	= TimeStamp2Coord(new_start_ts);
				m_abs_end_pixel		= TimeStamp2Coord(new_end_ts);
				m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;
				if(	m_abs_current_pixel	 >= m_image_width )				//	are we inside of our image width
				{	
					// The step that made the span reach the image width is undone, so the span
					// stays narrower than the image.
					m_zoomfactor--;
					return m_zoomfactor;
				}
			}while(m_zoomfactor < Int32.MaxValue);
			return m_zoomfactor;
		}


		//***********************************
		//*
		//*	check if abs_pixel are inside our image width
		//*
		public bool CheckZoom()
		{
			//	does action make sense?
			m_abs_start_pixel	= TimeStamp2Coord(m_first_ts);
			m_abs_end_pixel		= TimeStamp2Coord(m_last_ts);
			m_abs_current_pixel = m_abs_end_pixel - m_abs_start_pixel;
			// Returns false when the trace already fits the image, or when the width covers no
			// timestamps.
			if(	m_abs_current_pixel	< m_image_width ||						//	are we inside of our image width
				Coord2TimeStamp(m_image_width) == 0)							//	is timestamps new scoped	== 0
			{	
				return false;											//	action make no sense
			}
			return true;
		}


		//***********************************
		//*
		//*	get end timestamp
		//*
		public ulong GetEndTimeStamp(ulong start_ts, int width)
		{
			m_abs_current_pixel = TimeStamp2Coord(start_ts);
			// Width is added in pixel space at the current zoom and then converted back, so the
			// result rounds down at negative zoom.
			m_abs_current_pixel	 = m_abs_current_pixel + width;
			return Coord2TimeStamp(m_abs_current_pixel);
		}
	}//TimeViewerConvertor
}
