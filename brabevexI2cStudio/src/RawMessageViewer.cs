using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Draws one line of captured bus traffic as a grid of two-digit hex cells, one cell per data
	/// byte, and lets a click select a byte for the other views.
	/// </summary>
	public class RawMessageViewer : OutputControl
	{
		private VScrollBar vScrollBar1;
		private PictureBox pictureBox1;
		private System.ComponentModel.Container components = null;
		public FunctionWindow m_parentFunctionWindow;
		private Font m_Font;
		private Bitmap m_Bitmap;
		private Graphics m_Graphic;
		private brabevex.I2cApi.DotNet.TracerMessageList m_tmList;
		private int m_StartIndex;
		private int m_EndIndex;
		private Brush m_fgBrush;
		private Brush m_hFgBrush;
		private Brush m_bgBrush;
		private Brush m_bgNackBrush;
		private Brush m_bgHighlightBrush;
		private Brush m_bgHighlightNackBrush;
		private Brush m_AddressBrush;
		private Color m_bgColor;
		private bool m_updateScrollbar;
		private int m_SelectedTraceMessage;
		private int m_row;
		private int m_col;
		private updateViewDelegate m_updateViewStub;
		
		public RawMessageViewer()
		{
			//Laden van de UserControl
			InitializeComponent();

			// variabelen initialiseren
			m_Bitmap = null;
			m_Graphic = null;
			m_tmList = null;
			m_StartIndex = 0;
			m_EndIndex = 0;
			
			// de te gebruiken kleuren goed zetten
			m_fgBrush = new SolidBrush(Color.Black);
			m_hFgBrush = new SolidBrush(Color.White);
			m_bgBrush = new SolidBrush(Color.White);
			m_bgHighlightBrush = new SolidBrush(Color.Blue);
			m_bgNackBrush = new SolidBrush(Color.Tomato);
			m_bgHighlightNackBrush = new SolidBrush(Color.Red);
			m_AddressBrush = new SolidBrush(Color.Gray);
			m_bgColor = Color.White;
			
			// te gebruiken lettertype instellen
			m_Font = new Font("Lucida Console", 9);
			// make the delegate
			m_updateViewStub = new updateViewDelegate(drawPictureBox);
		}


		//Opruimen van de resources die gebruikt worden
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Override-members

		public override void SetHardwareInfo(brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
		{}

		public override void TriggerMessageList()
		{
			//nothing to do here....
		}

		public override void TriggerAdcList()
		{}
		
		public override void SetSelection( SelectionRange range )
		{

		}

		public override void BeginPrint()
		{}

		public override void PrintPage( PrintPageEventArgs event_args )
		{}
		// synchroniseer alle controls
		public override void SynchroniseControls(OutputControl control, int index)
		{
        }
#endregion
		#region  Windows Form Designer generated code 
		//Vereiste methode voor Designer. 
		//Wijzig deze methode niet met de code-editor.
		private void InitializeComponent()
		{
			vScrollBar1 = new System.Windows.Forms.VScrollBar();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// vScrollBar1
			// 
			vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			vScrollBar1.Location = new System.Drawing.Point(368, 0);
			vScrollBar1.Name = "vScrollBar1";
			vScrollBar1.Size = new System.Drawing.Size(16, 320);
			vScrollBar1.TabIndex = 0;
			vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// pictureBox1
			// 
			pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(368, 320);
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			pictureBox1.SizeChanged += new System.EventHandler(this.vPictureBox1_ValueChanged);
			pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
			// 
			// RawMessageViewer
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pictureBox1,
                                                                          this.vScrollBar1});
			this.Name = "RawMessageViewer";
			this.Size = new System.Drawing.Size(384, 320);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Rebuilds the whole bitmap from m_StartIndex to m_EndIndex; it also records in
		/// m_row/m_col the last cell drawn so a click can be clamped to it.
		/// </summary>
		private void drawPictureBox()
		{
			try {
				// Een label genereren dat gebruikt wordt voor het bepalen van de positie waarop elke waarde geplaatst moet worden
				System.Windows.Forms.Label label = new System.Windows.Forms.Label();
				label.AutoSize = true;
				label.Text = "   ";
				label.Font = m_Font;
				
				// Het aantal colommen en rijen berekenen
				int columnCount = pictureBox1.Width / label.Width;
				int rowCount = pictureBox1.Height / label.Height;
                
				// Als there niet genoeg plek is om één waarde neer te zetten dan maar afbreken
				if (columnCount == 0) {
					return;
				}
				// Als we de scrollbar moeten updaten dan doen we dat hier
				if(m_updateScrollbar) {
					m_updateScrollbar = false;
					// Entries alternate data and ACK/NACK, so (End+1-Start)/2 is the byte count,
					// rounded up to whole rows; e.g. 31 entries, 10 columns gives (15+9)/10 = 2
					// rows.
					if(vScrollBar1.Value + rowCount >= ((m_EndIndex + 1 - m_StartIndex)/2 + columnCount-1)/columnCount )
						vScrollBar1.Value = 0;
					vScrollBar1.Maximum = ((m_EndIndex + 1 - m_StartIndex)/2 + columnCount-1)/columnCount;
					vScrollBar1.LargeChange = rowCount;
				}
				
				// Een bitmap maken waarop we hebben we alle data tekenen
				if(m_Bitmap == null) {
					m_Bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
					m_Graphic = Graphics.FromImage(m_Bitmap);
				} else if (m_Bitmap.Width != pictureBox1.Width) {
					m_Bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
					m_Graphic = Graphics.FromImage(m_Bitmap);
				} else if (m_Bitmap.Height != pictureBox1.Height) {
					m_Bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
					m_Graphic = Graphics.FromImage(m_Bitmap);
				}
				
				// Er is niets om te laten zien dus een lege bitmap van maken
				
				if(m_tmList == null || m_StartIndex >= m_EndIndex) {
					vScrollBar1.Value = 0;
					vScrollBar1.LargeChange = 1;
					vScrollBar1.Maximum = 0;
					m_Graphic.Clear(Color.White);
				} else {
					try {
						
						bool start_message_type;
						// A HEADER just before the start means this line opens a new message, so
						// its first byte is an address and is greyed.
						if (m_StartIndex-1 >= m_tmList.FirstElementIndex && m_tmList[m_StartIndex-1].type == brabevex.I2cApi.DotNet.TracerMessageType.HEADER)
							start_message_type = true;
						else
							start_message_type = false;
				
						bool m_lastAck = false;
						bool m_AddressField = false;
						
						if (start_message_type) {
							m_lastAck = false;
							m_AddressField = false;
							if (m_tmList[m_StartIndex].type == brabevex.I2cApi.DotNet.TracerMessageType.SLAVE_ADDRESS) {
								// For an address byte, bit 0 set marks a read; otherwise address
								// values 4 to 7 (after the shift) make a trailing NACK still count
								// as acknowledged.
								if ((m_tmList[m_StartIndex].data & 1) == 1) {
									m_lastAck = true;
								} else {
									if (m_tmList[m_StartIndex].data >> 1 >= 4 && m_tmList[m_StartIndex].data >> 1 <= 7) {
										m_AddressField = true;
									}
								}
							}
						} else {
							m_lastAck = true;
						}
				
				
						// Bitmap legen
						m_Graphic.Clear(Color.White);
                        
						// selectedEntry onthoufen: dit is de te beginnen index in de lijst van trace messages
						int selectedEntry = m_StartIndex + (columnCount * (vScrollBar1.Value * 2));
						int actualentry;
						
						m_row = 0;
						m_col = 0;
						
						// alles gaan werken:
						// Alle data in een lijstje tekenen
						while(selectedEntry <= m_EndIndex && m_row < rowCount) {
							actualentry = selectedEntry;
							
							Brush bgbrush;
							Brush fgbrush;
							
							// Each byte at an even offset is followed by its ACK/NACK entry;
							// anything else is drawn as ERR.
							if(m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.ACK || m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.NACK) {
								if(actualentry == m_SelectedTraceMessage) {
									// A NACK is drawn as normal only when the preceding state
									// allows it; otherwise the cell gets the red or tomato
									// background.
									if (m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.ACK || (m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.NACK && ((actualentry != m_StartIndex && m_lastAck != false) || (actualentry == m_StartIndex && m_AddressField != false)))) {
										bgbrush = m_bgHighlightBrush;
									} else {
										bgbrush = m_bgHighlightNackBrush;
									}
									fgbrush = m_hFgBrush;
								} else {
									if (m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.ACK || (m_tmList[selectedEntry+1].type == brabevex.I2cApi.DotNet.TracerMessageType.NACK && ((actualentry != m_StartIndex && m_lastAck != false) || (actualentry == m_StartIndex && m_AddressField != false)))) {
										bgbrush = m_bgBrush;
										fgbrush = m_fgBrush;
									} else {
										bgbrush = m_bgNackBrush;
										fgbrush = m_hFgBrush;
									}
								}
								if(actualentry == m_StartIndex) {
									if (start_message_type)
										fgbrush = m_AddressBrush;
								} else if (actualentry == m_StartIndex+2) {
									// When the first byte matches 11110xx0 under mask 0xF9, the
									// next byte is drawn grey as well, as a second address byte.
									if (start_message_type && (m_tmList[actualentry-2].data & 0xF9) == 0xF0) {
										fgbrush = m_AddressBrush;
									}
								}
								
								m_Graphic.FillRectangle(bgbrush, m_col * label.Width, m_row * label.Height, label.Width, label.Height);
								m_Graphic.DrawString(((int)(m_tmList[actualentry].data)).ToString("X").PadLeft(2,'0'), m_Font, fgbrush,
									m_col * label.Width, m_row * label.Height);
                                                        	
							} else {
                                                                m_Graphic.DrawString("ERR", m_Font, m_fgBrush,
									m_col * label.Width, m_row * label.Height);
							}
							// nummer van de volgende te bewerken string berekenen
							selectedEntry = selectedEntry + 2;
							
                                                        // column en row aanpassen indien noodzakelijk
							m_col = m_col + 1;
							if(m_col == columnCount) {
                                                               	m_row = m_row + 1;
								m_col = 0;
                                                        }
						}
						
					} catch {
                                                // oeps, we kunnen niet bij de data komen die we nodig hebben. Maar dat komt omdat we een lijst aan het doorlopen zijn
						// dus wellicht passen bij ons aantal lijsten niet bij de echte lijst. We kunnen dit gebruiken om een resynchronisatie te bewerken.
						// Dit is echter niet eenvoudig omdat we moeten bepalen welke m_tmList wel klopt, dus we nemen voor alle eenvoudig de void.
						// Om problemen te voorkomen laten we aan het einde een lege lijst zien.
						vScrollBar1.Value = 0;
						vScrollBar1.LargeChange = 1;
						vScrollBar1.Maximum = 0;
						m_StartIndex = m_EndIndex = 0;
						m_Graphic.Clear(Color.White);
					}
				}
				//de bitmap die we op deze manier gemaakt hebben in de PictureBox weergeven
				pictureBox1.Image = m_Bitmap;
                                // de positie van het laatst getekende element onthouden
                                if (m_col == 0) {
                                        m_row--;
                                        m_col = columnCount-1;
				} else
                                	m_col--;
			} catch {
			}
		}
		#region delegate innerlijke klassen stuk
		private delegate void updateViewDelegate();
		#endregion
		/// <summary>
		/// Selects the part of the list for line linenumber: it starts at the first SLAVE_ADDRESS
		/// and ends on the last ACK/NACK, so every drawn byte has its status entry.
		/// </summary>
		public void setData(brabevex.I2cApi.DotNet.TracerMessageList tmlist, int linenumber)
		{
			
			bool redraw = false;
			
			m_updateScrollbar = true;

			if (tmlist.Count == 0) {
				m_StartIndex = m_EndIndex = 0;
				redraw = true;
			} else {
				try {
					
					m_tmList = tmlist;
					
					int newStartIndex = m_tmList.StartReferences[linenumber];
					int newEndIndex;
					
					// The last line runs to the end of the list, since there is no next start
					// reference.
					if (linenumber + 1 < m_tmList.StartReferences.Count)
						newEndIndex = m_tmList.StartReferences[linenumber+1];
					else
						newEndIndex = m_tmList.LastElementIndex;
					
					while (newStartIndex < newEndIndex && m_tmList[newStartIndex].type != brabevex.I2cApi.DotNet.TracerMessageType.SLAVE_ADDRESS)
						newStartIndex++;
					
					while (newStartIndex < newEndIndex && m_tmList[newEndIndex].type != brabevex.I2cApi.DotNet.TracerMessageType.ACK && m_tmList[newEndIndex].type != brabevex.I2cApi.DotNet.TracerMessageType.NACK)
						newEndIndex--;
					
					if (newStartIndex != m_StartIndex) {
						m_StartIndex = newStartIndex;
						redraw = true;
					}
					
					if (newEndIndex != m_EndIndex) {
						m_EndIndex = newEndIndex;
						redraw = true;
					}
					
				} catch {}
			}
			
			// Redraws on the UI thread and waits in 250 ms steps, so the caller stays blocked
			// until the draw is done or the board thread closes.
			if (redraw) {
				try {
					if(m_parentFunctionWindow.m_boardThread.Closed == false) 
					{
    						// updateview uitvoeren
						IAsyncResult r = BeginInvoke(m_updateViewStub);
						//wait until for 250ms the delegate is ready
						do {
						} while (!r.AsyncWaitHandle.WaitOne(250, true) && m_parentFunctionWindow.m_boardThread.Closed == false);
					} 
				} catch (System.Exception) { 
                				// Ignore this exeption, because it occurs when you close the program in a weird way
				}
			}
		}
		
		/// <summary>
		/// Marks entry index as selected and redraws at once; this is a direct call, so it must
		/// come from the UI thread.
		/// </summary>
		public void setSync(int index)
		{
			m_SelectedTraceMessage = index;
			drawPictureBox();
		}
		#region events
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			drawPictureBox();
		}
		
		/// <summary>
		/// A size change can alter the rows and columns, so the scrollbar range is recalculated on
		/// the next draw.
		/// </summary>
		private void vPictureBox1_ValueChanged(object sender, System.EventArgs e)
		{
			m_updateScrollbar = true;
			drawPictureBox();
		}
		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.AutoSize = true;
			label.Text = "   ";
			label.Font = m_Font;
			
			int r = e.Y / label.Height;
			int c = e.X / label.Width;
			
			// Clicks past the last drawn byte are pulled back to that byte, so the selection never
			// points past the data.
			if (r > m_row || (r == m_row && c > m_col)) {
				r = m_row;
				c = m_col;
			}
			
			int element = ((pictureBox1.Width / label.Width) * (r + vScrollBar1.Value) + c);
			// Converts the cell number into a list index: two entries per byte, counted from
			// m_StartIndex.
			element = (element * 2) + m_StartIndex;
			
			m_SelectedTraceMessage = element;
			try {
				if(m_tmList.Count > 0) {
					m_parentFunctionWindow.SynchroniseControls(this, element);
				}
			} catch {}
			drawPictureBox();
		}
		#endregion
	}
}
