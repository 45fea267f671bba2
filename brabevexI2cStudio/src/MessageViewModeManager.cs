using System;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Shared settings for one message view. It is not abstract, but GetColumnList and ColumnList
    /// throw here, so a usable view mode must derive and override both. The constructor leaves
    /// Parser unset, so DrawGdiIconsBlackWhite and AbsTimeMode need it assigned first.
    /// </summary>
    internal class MessageViewModeManager : IDisposable
    {
        public class ColumnsVisibleStatusEventArgs : EventArgs
        {
            public System.Collections.Generic.List<AdvListerColumn> ColumnList { get; set; }
        }

        public event EventHandler<ColumnsVisibleStatusEventArgs> ColumnsVisibleStatus;

        /// <summary>
        /// Holds a power of ten one digit wider than the last accepted count, used to size the
        /// number column. It starts at an eight-digit value, so the width never drops below eight
        /// digits.
        /// </summary>
        long m_msg_count;

        public MessageViewModeManager(HardwareInfo hwinfo,
                                    DorlenexTraceValueList  msgs,
                                    DorlenexMap dorlenex_map,
                                    DorlenexTraceFormatter dorlenex_formatter,
                                    Graphics graph)
        {
            DummyGraphics = graph; // Dummygraphics is used to avoid to create new graphics all the time - create it and refere to it when needed

            // set some speed enhancing initialisation

            this.FontWidthManager = FontWidthManager.FontWidthManagerCreate();

            // Sett standard color and font
            Font = new Font("Lucida Console", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            AlternatingRowColor = Color.FromArgb(0xd8, 0xe4, 0xf8);

            // define a context menue and set timestamps to visible
            ContextMenue = new MessageViewerBasicContextStrip();
            ContextMenue.IdleTimeEnable = true;
            ContextMenue.MessageTimeEnable = true;

            // init message count
            m_msg_count = 88888888;
        }

        public void Dispose()
        {
            // The Graphics is only dropped here, not disposed; it came from the caller.
            DummyGraphics = null;

            // The null check turns a second Dispose into a no-op.
            if (ContextMenue != null)
            {
                ContextMenue.Dispose();
                ContextMenue = null;
            }
        }

        /// <summary>
        /// This function return a list of visible columns. Each entry is true if the 
        /// corresponding column is included in the result set.
        /// Thw reason why not all columns is included could be the DorlenexMap. That is the DorlenexMap
        /// does not contain any messages on the bus and timestamps is turned off et c.
        /// Sometimes columns needs to be turned off et c with the insertion of a specific messages, i.e. wake up.
        /// </summary>

        virtual public System.Collections.Generic.List<AdvListerColumn> GetColumnList(bool [] columns)
        {
            throw new System.Exception("The GetColumnList method is not implemented in this class derived.");
        }

        public long MessageCount
        {
            get
            {
                return m_msg_count;
            }

            set
            {
                long base_10 = 10;
                // Counts shorter than eight characters leave the width unchanged. Length also
                // counts a minus sign.
                if ((value.ToString().Length) < (((uint)88888888).ToString().Length))
                {
                    return;
                }
                
                // Recompute only when the width changes, since m_msg_count keeps one digit more
                // than the value. Example: 12345678 against the initial 88888888 gives 100000000
                // and raises the event; a later 99999999 then matches and does nothing.
                if ((value.ToString().Length + 1) != (m_msg_count.ToString().Length))
                {
                    m_msg_count = (long)Math.Pow(base_10, value.ToString().Length);
                    // Listeners receive ColumnList, which throws unless a derived class overrides
                    // it.
                    if (ColumnsVisibleStatus != null)
                    {
                        var e = new ColumnsVisibleStatusEventArgs();
                        e.ColumnList = ColumnList;
                        ColumnsVisibleStatus(this, e);
                    }
                }
            }
        }

        public bool DrawGdiIconsBlackWhite
        {
            set
            {
                Parser.DrawGdiIconsBlackWhite = value;
            }
        }

        public ToolStripComboBox AddressFormatComboBox // Provides access to the combobox
        {
            get
            {
                // Found by item name. The string indexer returns null for an unknown name, and
                // these getters fail once Dispose has cleared ContextMenue.
                return (ToolStripComboBox)ContextMenue.Items["m_men_cmb_adr"];
            }
        }

        public ToolStripComboBox RadixFormatComboBox   // Provides access to the combobox
        {
            get
            {
                return (ToolStripComboBox)ContextMenue.Items["m_men_cmb_radix"];
            }
        }

        public MessageViewerBasicContextStrip ContextMenue { get; set; }      // Populate the message view context menue. You can change contents

        public Graphics DummyGraphics { get; private set; }

        public Font Font { get; set; }                        // font used for all text

        public Color AlternatingRowColor { get; set; }       // all but every second line has the color defined here

        internal FontWidthManager FontWidthManager { get; private set; }

        internal MessageViewParser Parser { get; set; }

        public virtual System.Collections.Generic.List<AdvListerColumn> ColumnList
        {
            get
            {
                throw new System.Exception("The ColumnList property is not implemented in this class derived ");
            }
        }

        public MessageViewerControl.ABS_TIME_MODE AbsTimeMode
        {
            set
            {
                Parser.AbsTimeMode = value;
                // The enum's numeric values must follow the item order of AbsTimeCmbItem, because
                // the value is used as its index.
                ContextMenue.AbsTimeCmbItem.SelectedIndex = (int)value;
            }
            get
            { 
                return Parser.AbsTimeMode;
            }
        }

        /// <summary>
        /// Event handler that reacts on the column visibility changes. It delegates the event to listeners
        /// interested in the data in the event args (ColumnList property)
        /// </summary>
        public void m_context_menue_ColumnsVisibleStatus(object sender, MessageViewerBasicContextStrip.ColumnsVisibleStatusEventArgs e)
        {
            // pass along the event to our listeners
            if (ColumnsVisibleStatus != null)
            {
                // New args are built from this mode's ColumnList, so the columns carried in the
                // context menu's args are not passed on.
                var ev = new ColumnsVisibleStatusEventArgs();
                ev.ColumnList = ColumnList;
                ColumnsVisibleStatus(this, ev);
            }
        }
    }

}
