using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Text;
using System.Drawing.Printing;
using System.Diagnostics;


namespace brabevex.I2cStudio{
	/// <summary>
	/// allows the viewing of sent or read data, either raw or interpreted (DataViewer)
	/// </summary>
	public class DataViewerControl : OutputControl{

        private System.Windows.Forms.TabControl m_tabcontrol;
        private System.Windows.Forms.TabPage m_tabpage_data;
        private System.Windows.Forms.TabPage m_tabpage_plugin;
        private System.Windows.Forms.RichTextBox m_textbox_data;
        private System.Windows.Forms.RichTextBox m_textbox_plugin;
        private System.Windows.Forms.PictureBox m_picturebox_info;
        private System.Windows.Forms.Label m_label_info;
        private System.Windows.Forms.HScrollBar m_hscrollbar_info;
        private System.Windows.Forms.Panel m_panel_info;


        private TracerMessageList m_msgs;
        private ParsedTracerMessageList m_parsed_msgs;
        private PlugInManager m_plugin_manager;

        private bool m_autoscroll;
        private int m_msg_index;
        private bool m_msg_incomplete;
        private bool m_changing_selection;

        private Timer m_trigger_list_timer;

        private IconBitmapCollection m_icons;

        private int m_first_element_index;

        public DataViewerControl(HardwareInfo hwinfo, TracerMessageList msgs, ParsedTracerMessageList parsed_msgs, PlugInManager plugin_manager)
        {
            Name = "DataViewerControl";
            m_parsed_msgs = parsed_msgs;
            m_msgs = msgs;
            m_plugin_manager = plugin_manager;
            m_autoscroll = false;
            m_msg_index = -1;
            m_msg_incomplete = true;
            m_changing_selection = false;
            m_icons = new IconBitmapCollection();

            m_trigger_list_timer = new Timer();
            m_trigger_list_timer.Interval = 500;
            m_trigger_list_timer.Tick += new EventHandler(OnTriggerMessageList);
            m_trigger_list_timer.Enabled = false;


            SuspendLayout();
            ContextMenu = new System.Windows.Forms.ContextMenu();
            CreateControls();
            ResumeLayout();
        }


        /// <summary>
        /// stops the trigger timer and cleans up other resources
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing){
            base.Dispose(disposing);

            //stop and delete timer
            if (disposing && m_trigger_list_timer != null){
                m_trigger_list_timer.Stop();
                m_trigger_list_timer.Dispose();
                m_trigger_list_timer = null;
            }
		}

        /// <summary>
        /// creates the raw data textbox
        /// </summary>
        private void CreateTextBoxData(){
            m_textbox_data = new RichTextBox();
            m_textbox_data.SuspendLayout();
            m_textbox_data.Dock = System.Windows.Forms.DockStyle.Fill;
            m_textbox_data.Multiline = true;
            m_textbox_data.ReadOnly = true;
            m_textbox_data.Font = new Font("Lucida Console", 9);
            m_textbox_data.HideSelection = false;
            m_textbox_data.ContextMenu = ContextMenu;
            m_textbox_data.SelectionChanged += new EventHandler(this.SelectionChangedEventHandler);
            m_textbox_data.ResumeLayout();
        }

        /// <summary>
        /// creates the plugin data textbox
        /// </summary>
        private void CreateTextBoxPlugin()
        {
            m_textbox_plugin = new RichTextBox();
            m_textbox_plugin.SuspendLayout();
            m_textbox_plugin.Dock = System.Windows.Forms.DockStyle.Fill;
            m_textbox_plugin.Multiline = true;
            m_textbox_plugin.ReadOnly = true;
            m_textbox_plugin.Font = new Font("Lucida Console", 9);
            m_textbox_plugin.ContextMenu = ContextMenu;
            m_textbox_plugin.ResumeLayout();
        }

        /// <summary>
        /// creates the data tab page and calls CreateTextBoxData
        /// </summary>
        private void CreateTabPageData()
        {
            CreateTextBoxData();
            
            m_tabpage_data = new TabPage();
            m_tabpage_data.SuspendLayout();
            m_tabpage_data.Text = "Data";
            m_tabpage_data.Controls.Add(m_textbox_data);
            m_tabpage_data.ResumeLayout();
        }

        /// <summary>
        /// creates the plugin tab page and calls CreateTextBoxPlugin
        /// </summary>
        private void CreateTabPagePlugin()
        {
            CreateTextBoxPlugin();

            m_tabpage_plugin = new TabPage();
            m_tabpage_plugin.SuspendLayout();
            m_tabpage_plugin.Text = "Plug-In";
            m_tabpage_plugin.Controls.Add(m_textbox_plugin);
            m_tabpage_plugin.ResumeLayout();
        }


        /// <summary>
        /// creates the tab control and calls CreateTabPageData and CreateTabPagePlugin
        /// </summary>
        private void CreateTabControl(){
            CreateTabPageData();
            CreateTabPagePlugin();

            m_tabcontrol = new TabControl();
            m_tabcontrol.SuspendLayout();
            m_tabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tabcontrol.Controls.Add(m_tabpage_data);
            m_tabcontrol.Controls.Add(m_tabpage_plugin);
            m_tabcontrol.ResumeLayout();
        }

        /// <summary>
        /// creates the picture box (for icons) of the information panel 
        /// </summary>
        private void CreatePictureBoxInfo()
        {
            m_picturebox_info = new PictureBox();
            m_picturebox_info.SuspendLayout();
            m_picturebox_info.Size = new Size(19,16);
            m_picturebox_info.Dock = DockStyle.Left;
            m_picturebox_info.ResumeLayout();
        }

        /// <summary>
        /// creates the label of the information panel
        /// </summary>
        private void CreateLabelInfo(){
            m_label_info = new Label();
            m_label_info.SuspendLayout();
            m_label_info.Dock = DockStyle.Fill;
            m_label_info.ResumeLayout();
        }

        /// <summary>
        /// creates the scrollbar of the information panel
        /// </summary>
        private void CreateHScrollBarInfo(){
            m_hscrollbar_info = new HScrollBar();
            m_hscrollbar_info.SuspendLayout();
            m_hscrollbar_info.Size = new Size(32, 16);
            m_hscrollbar_info.Dock = DockStyle.Right;
            m_hscrollbar_info.Enabled = false;
            m_hscrollbar_info.Scroll += new ScrollEventHandler(this.ScrollBarInfoScrollEvent);
            m_hscrollbar_info.ResumeLayout();
        }
        
        /// <summary>
        /// creates the information panel at the bottom of the control. It contains a scolllbar, an image and a label. 
        /// In the image the pec byte information is shown, the label contains the parsed and translated data.
        /// </summary>
        private void CreatePanelInfo()
        {
            CreatePictureBoxInfo();
            CreateLabelInfo();
            CreateHScrollBarInfo();

            m_panel_info = new Panel();
            m_panel_info.SuspendLayout();
            m_panel_info.Dock = DockStyle.Bottom;
            m_panel_info.Controls.Add(m_label_info);            
            m_panel_info.Controls.Add(m_picturebox_info);
            m_panel_info.Controls.Add(m_hscrollbar_info);
            m_panel_info.Size = m_hscrollbar_info.Size;
            m_panel_info.ResumeLayout();
        }

        /// <summary>
        /// creates the tab control and information panel of the control
        /// </summary>
        private void CreateControls(){
            CreateTabControl();
            CreatePanelInfo();

            Controls.Add(m_tabcontrol);
            Controls.Add(m_panel_info);
        }


        /// <summary>
        /// shows raw data inside the raw data textbox; shows all data of the actual message
        /// </summary>
        /// <param name="index">index of the message to show</param>
        private void FillMessageRaw(int index){
            // caps the number of bytes written to the textbox; longer messages are cut and end
            // with "..." in black
            int limit = 500000;

            m_textbox_data.Clear();

            if (index < 0 || index >= m_parsed_msgs.Count){
                return;
            }

            ParsedTraceData ptd = m_parsed_msgs[index] as ParsedTraceData;

            if (ptd == null){
                return;
            }


            ArrayListByte data = ptd.data;
            int data_to_print = Math.Min(data.Count, limit);
            int nack_pos_index = 0;
            StringBuilder sb = new StringBuilder();

            // starting from the textbox's current colour, so the first byte flushes the empty
            // buffer and sets red or black explicitly
            Color actual_color = m_textbox_data.SelectionColor;

            for(int i=0; i<data_to_print; i++){

                // nack_pos is walked with a single cursor, so its positions must be ascending for
                // every unacknowledged byte to be found; a position at or past the print limit is
                // never reached
                if(nack_pos_index < ptd.nack_pos.Count && i == (int)ptd.nack_pos[nack_pos_index]){
                    if(actual_color != Color.Red){
                        // text is buffered and written in one run per colour change, since each
                        // SelectedText write inserts at the caret with the current SelectionColor
                        m_textbox_data.SelectedText = sb.ToString();
                        sb.Length = 0;
                        m_textbox_data.SelectionColor = Color.Red;
                        actual_color = Color.Red;
                    }
                    nack_pos_index++;
                }
                else{
                    if(actual_color != Color.Black){
                        m_textbox_data.SelectedText = sb.ToString();
                        sb.Length = 0;
                        m_textbox_data.SelectionColor = Color.Black;
                        actual_color = Color.Black;
                    }
                }

                // every byte takes three characters ("3F "), which SetSelection and
                // SelectionChangedEventHandler depend on to map a caret position to a byte index
                sb.Append(data[i].ToString("X2"));
                sb.Append(" ");
            }

            if(sb.Length > 0){
                m_textbox_data.SelectedText = sb.ToString();
            }

            if(data.Count > limit){
                m_textbox_data.SelectionColor = Color.Black;
                m_textbox_data.SelectedText = "...";
            }

            // the last message may still be growing, so it is marked incomplete and the timer
            // refills it on each tick; older messages are not redrawn
            if(m_msg_index == m_parsed_msgs.Count-1){
                m_msg_incomplete = true;
            }
            else{
                m_msg_incomplete = false;
            }
        }

        /// <summary>
        /// shows plugin data (standard interpretation of the data) inside the plugin data textbox; shows all data of the actual message
        /// </summary>
        /// <param name="index">index of the message to show</param>
        private void FillMessagePlugIn(int index){
            m_textbox_plugin.Clear();


            if (index < 0 || index >= m_parsed_msgs.Count){
                return;
            }

            // the plug-in returns RTF or null; null leaves the tab empty
            string rtf = m_plugin_manager.InterpretData(index);
            if (rtf != null){
                m_textbox_plugin.SelectedRtf = rtf;
            }            
        }

        /// <summary>
        /// fills the information panel
        /// </summary>
        /// <param name="index">index of the message to show</param>
        private void FillInfo(int index){
            //clear
            m_picturebox_info.Image = null;
            m_label_info.Text = "";

            if (index < 0 || index >= m_parsed_msgs.Count){
                return;
            }


            ParsedTraceData ptd = m_parsed_msgs[index] as ParsedTraceData;

            if (ptd == null){
                return;
            }


            //am I a SMBus message?
            SmbTracerMessage smbtrace = m_plugin_manager.InterpretSmbData(index);

			//show address
			if(ptd.i2c_address_status != ParsedTraceData.I2cAddressStatus.INVALID){
				PlugInManager.Device device_info = m_plugin_manager.get_DeviceInfo(ptd.i2c_address);
				string text = device_info != null ? device_info.m_device_name : "Unknown";
				text += " (0x";
				// a 7-bit address prints as two hex digits and a 10-bit one as three, e.g. 0x2A or
				// 0x31C
				if(!ptd.i2c_address.IsTenBitAddress){
					text += ptd.i2c_address.Address.ToString("X2");
				}
				else{
					if(ptd.i2c_address_status != ParsedTraceData.I2cAddressStatus.INCOMPLETE_10B){
						text += ptd.i2c_address.Address.ToString("X3");
					}
					else{
						// when the second address byte is missing only the top digit is known,
						// e.g. 0x3XX
						text += ptd.i2c_address.Address.ToString("X3")[0] + "XX";
					}
				}
				text += ")";
                // shows m_msg_index rather than the index argument; every caller passes
                // m_msg_index, so they agree
                text += " - No. " + m_msg_index;

				m_label_info.Text = text;
			}

            if(smbtrace != null){
                switch(smbtrace.pec){
                    case SmbTracerMessage.Pec.Correct:
                        m_picturebox_info.Image = m_icons.PecOk;
                        break;
                    case SmbTracerMessage.Pec.Incorrect:
                        m_picturebox_info.Image = m_icons.PecError;
                        break;
                    // a missing checksum shows the same icon as a wrong one
                    case SmbTracerMessage.Pec.NotAvailable:
                        m_picturebox_info.Image = m_icons.PecError;
                        break;
                    default:
                        break;
                }

            }

        }


        /// <summary>
        /// fills all textboxes
        /// </summary>
        /// <param name="index">index of the message to show</param>
        private void FillMessage(int index){
            FillMessageRaw(index);
            FillMessagePlugIn(index);
            FillInfo(index);
        }

        /// <summary>
        /// gets export control, not supported
        /// </summary>
        /// <returns>null</returns>
        public override ExportControl GetExportControl(){
            return null;
        }

        /// <summary>
        /// updates the displayed data after a set time
        /// </summary>
        public override void TriggerMessageList(){
            // nothing is scheduled while hidden; OnVisibleChanged starts the timer again when the
            // control is shown
            if (!Visible){
                return;
            }

            if (Disposing){
                return;
            }

            if (m_trigger_list_timer == null){
                return;
            }

            // repeated calls within the interval collapse into a single update, at most one every
            // 500 ms
            m_trigger_list_timer.Enabled = true;
        }

        /// <summary>
        /// called when tigger timer passed, updates messages
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void OnTriggerMessageList(Object obj, EventArgs args){
            if (m_trigger_list_timer == null){
                return;
            }
            
            // one-shot: disabled on each tick and only re-enabled by TriggerMessageList or
            // OnVisibleChanged
            m_trigger_list_timer.Enabled = false;

            if (Disposing){
                return;
            }

            m_parsed_msgs.MutexEnter();

            try{
                //array empty?
                if (m_parsed_msgs.Count == 0 || m_first_element_index != m_msgs.FirstElementIndex){
                    m_msg_index = -1;
                    m_msg_incomplete = true;
                    m_textbox_data.Clear();
                    m_textbox_plugin.Clear();
                    m_hscrollbar_info.Enabled = false;
                    m_label_info.Text = "";
                }
                else if (m_msg_index == -1){
                    // the first message to arrive becomes the shown one and enables the arrow
                    // buttons
                    m_hscrollbar_info.Enabled = true;
                    m_msg_index = 0;
                }

                m_first_element_index = m_msgs.FirstElementIndex;

                //autoscroll?
                if (m_autoscroll){
                    m_msg_index = m_parsed_msgs.Count - 1;
                }


                //do not update the old element, update only the new one
                if (m_autoscroll || (m_msg_incomplete && m_msg_index != -1)){
                    FillMessage(m_msg_index);
                }
            }
            catch (Exception){ }
            finally{
                m_parsed_msgs.MutexExit();
            }
        }

        /// <summary>
        /// not used, does nothing
        /// </summary>
        public override void TriggerAdcList(){
        }

        /// <summary>
        /// not used, does nothing
        /// </summary>
        public override void TriggerInputTestpins(){
        }

        /// <summary>
        /// not used, does nothing
        /// </summary>
        public override brabevex.I2cApi.DotNet.Board.BusTypes BusType{
            set{
            }
        }

        /// <summary>
        /// handles selection events of other views
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event hadling class</param>
        public override void SetSelection(object sender, SelectionEventArgs e){
            
            //do not handle events fired by my sub-controls
            if(e.GetSelectionType() == SelectionEventArgs.SelectionType.SYNC && e.GetSelectionSender() == SelectionEventArgs.SelectionSender.DATA_VIEWER){
                return;
            }

            // the early return below calls MutexExit itself; otherwise the finally block releases it
            m_parsed_msgs.MutexEnter();

            //array empty?
            if (m_parsed_msgs.Count == 0){
                m_parsed_msgs.MutexExit();
                return;
            }



            // suppresses SelectionChangedEventHandler while the caret is moved below, so the
            // selection is not echoed back as a new event
            m_changing_selection = true;

            try{
            Debug.Assert(m_msg_index >= 0 && m_msg_index < m_parsed_msgs.Count);

            //update view
            int old_msg_index = m_msg_index;
            m_msg_index = m_parsed_msgs.GetIndexByTimestamp(e.Timestamp, false);
            if (old_msg_index != m_msg_index){
                FillMessage(m_msg_index);
            }


            //get data index
            int index;
            ParsedTraceData ptd = m_parsed_msgs[m_msg_index] as ParsedTraceData;
            if (ptd == null){
                index = -1;
            }
            else{
				// converts the global byte index of the timestamp into an offset within this
				// message, clamped to its last byte
				index = m_msgs.get_IndexByTimestamp(e.Timestamp) - ptd.first_data_byte_index;
				index = Math.Min(index, ptd.data.Count-1);
            }
			
            if (index >= 0){
                //select
                m_textbox_data.SelectionStart = index*3;
                m_textbox_data.SelectionLength = 2;
            }
            else{
                //cancel selection
                m_textbox_data.SelectionStart = 0;
                m_textbox_data.SelectionLength = 0;
            }

            }
            finally{
                m_parsed_msgs.MutexExit();

                m_changing_selection = false;
            }
        }

        /// <summary>
        /// called when selection changes
        /// </summary>
        /// <remarks>fires an event if selection types and lengts fit the requirements</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SelectionChangedEventHandler(Object sender, EventArgs e){

            int index = 0;

            if (m_changing_selection){
                return;
            }

            m_parsed_msgs.MutexEnter();

            //array empty?
            if(m_parsed_msgs.Count == 0){
                m_parsed_msgs.MutexExit();
                return;
            }


            m_changing_selection = true;


            //if the scroll to one selected byte, fire a new event
            if (m_textbox_data.SelectionStart%3 == 0 && m_textbox_data.SelectionLength == 3){

                Debug.Assert(m_msg_index >= 0 && m_msg_index < m_parsed_msgs.Count);

                ParsedTraceData ptd = m_parsed_msgs[m_msg_index] as ParsedTraceData;

                if(ptd != null){
                    index = ptd.first_data_byte_index + m_textbox_data.SelectionStart/3;
                }

                // the mutex is released before firing so handlers in other views can take it
                // themselves
                m_parsed_msgs.MutexExit();

                if(ptd != null){
                    OnSelectionEvent(new SelectionEventArgs(SelectionEventArgs.SelectionSender.DATA_VIEWER, SelectionEventArgs.SelectionType.SYNC, m_msgs.get_Item(index).timestamp));
                }
            }
            else{
                m_parsed_msgs.MutexExit();
            }

            m_changing_selection = false;
        }

        /// <summary>
        /// switches the timer off if form is not visible
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e){
            // visibility changes before the handle exists are dropped entirely, including the base
            // handler
            if (!Created){
                return;
            }

            base.OnVisibleChanged(e);

            //start timer
            if(Visible && m_trigger_list_timer != null){
                m_trigger_list_timer.Enabled = true;
            }
        }

        /// <summary>
        /// called when scroll bar is used, shows previous or next message
        /// </summary>
        /// <remarks>fires an event</remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollBarInfoScrollEvent(object sender, ScrollEventArgs e){

            //only if the arrows have been clicked
            if(e.Type != ScrollEventType.SmallIncrement && e.Type != ScrollEventType.SmallDecrement){
                return;
            }

            m_parsed_msgs.MutexEnter();

            //array empty?
            if(m_msgs.Count == 0){
                m_parsed_msgs.MutexExit();
                return;
            }

            int derived_index, iteration, new_msg_index;

            //iteration is used to select indexes because messages have different sizes
            iteration = m_msg_index;

            //differentiate SMBus and I2C
            if(m_tabcontrol.SelectedIndex == 1){
                // map the message index to its start byte, then find its position in the combined
                // list
                derived_index = m_msgs.StartReferences[m_msg_index];
                iteration = m_msgs.CombinedStartReferences.GetLowerBound(derived_index);

                //get index
                switch(e.Type){
                    case ScrollEventType.SmallIncrement:
                        iteration = Math.Min(iteration + 1, m_msgs.CombinedStartReferences.Count-1);
                        derived_index = m_msgs.CombinedStartReferences[iteration];
                        new_msg_index = m_msgs.StartReferences.GetLowerBound(derived_index); //with lower bound because room for SMBus messages has been reserved
                        break;

                    case ScrollEventType.SmallDecrement:
                        iteration = Math.Max(iteration - 1, 0);
                        derived_index = m_msgs.CombinedStartReferences[iteration];
                        new_msg_index = m_msgs.StartReferences.GetLowerBound(derived_index);
                        break;

                    default:
                        new_msg_index = m_msg_index;
                        break;
                }
            }
            else{
                //get index
                switch(e.Type){
                    case ScrollEventType.SmallIncrement:
                        // clamped at both ends, so arrows at the first or last message leave the
                        // index unchanged
                        new_msg_index = Math.Min(m_msg_index+1, m_msgs.StartReferences.Count-1);
                        break;

                    case ScrollEventType.SmallDecrement:
                        new_msg_index = Math.Max(m_msg_index-1, 0);
                        break;

                    default:
                        new_msg_index = iteration;
                        break;
                }
            }

            //something changed? update
            if(new_msg_index != m_msg_index){
                m_msg_index = new_msg_index;
                FillMessage(m_msg_index);
            }

            m_parsed_msgs.MutexExit();

            //fire event
            OnSelectionEvent(new SelectionEventArgs(SelectionEventArgs.SelectionSender.DATA_VIEWER, SelectionEventArgs.SelectionType.CURRENT_POS, m_parsed_msgs[m_msg_index].start_timestamp));
        }

        /// <summary>
        /// for general explanation see OutputControl
        /// </summary>
        public override bool ScrollAutomatically{
            get{
                return m_autoscroll;
            }
            set{
                m_autoscroll = value;
            }
        }

        /// <summary>
        /// for general explanation see OutputControl
        /// </summary>
        public override OutputControl.Serialization SerializationInfo{
            get{
                return new Serialization();
            }
            set{
            }
        }



		public override Hashtable CalcPrint(Hashtable param){
			return new Hashtable();
		}

		public override void BeginPrint(Hashtable param){
		}

		public override void PrintPage(PrintPageEventArgs event_args){
			//not supported
			event_args.Cancel = true;
		}

	}
}
