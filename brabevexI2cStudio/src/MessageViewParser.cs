using System;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    // Base parser for generation of GUI contents to be displayed in different views.

    internal class MessageViewParser
    {
        /// <summary>
        /// Font is not set here and stays null until assigned.
        /// </summary>
        public MessageViewParser(brabevex.I2cApi.DotNet.HardwareInfo hwinfo,
                                brabevex.I2cApi.DotNet.DorlenexTraceValueList  msgs,
                                brabevex.I2cApi.DotNet.DorlenexMap dorlenex_map,
                                brabevex.I2cApi.DotNet.DorlenexTraceFormatter dorlenex_formatter,
                                Graphics graph)
        {
            HardwareInfo = hwinfo;
            DorlenexTraceValueList = msgs;
            DorlenexMap = dorlenex_map;
            DorlenexTraceFormatter = dorlenex_formatter;
            DummyGraphics = graph; // Dummygraphics is used to avoid to create new graphics all the time - create it and refere to it when needed

            // Init parser settings

            SeparatorLinePen = new Pen(SystemColors.Control);
            Brush = new SolidBrush(Color.Black); // Window forecolor
            ErrorBrush = new SolidBrush(Color.Red);
            this.FontWidthManager = FontWidthManager.FontWidthManagerCreate();
            // false gives colour icons, which matches DrawGdiIconsBlackWhite being left at false.
            GdiDrawingInstance = new IconGdiCollection(false);
            AbsTimeMode = MessageViewerControl.ABS_TIME_MODE.SHORT_MODE;
        }

        public bool DrawGdiIconsBlackWhite
        {
            set
            {
                // This replaces the instance instead of changing it, so anyone holding the
                // previous GdiDrawingInstance keeps the old style.
                GdiDrawingInstance = new IconGdiCollection(value);
            }
        }

        public IconGdiCollection GdiDrawingInstance { 
            get;
            private set;
        }

        public bool AddressAs8Bit
        {
            set
            {
                // The setting is stored in the formatter passed in, so every other user of the
                // same DorlenexTraceFormatter sees the change.
                DorlenexTraceFormatter.I2cAddressesAs8Bit = value;
            }

            get
            {
                return  DorlenexTraceFormatter.I2cAddressesAs8Bit;
            }
        }

        public bool Radix
        {
            set
            {
                // One flag switches both data and addresses to hex (true) or back. The getter
                // reads only DataAsHex, so it can disagree if I2cAddressesAsHex is changed
                // elsewhere on the formatter.
                DorlenexTraceFormatter.DataAsHex = value;
                DorlenexTraceFormatter.I2cAddressesAsHex = value;
            }

            get
            {
                return DorlenexTraceFormatter.DataAsHex;
            }
        }

        public ulong AbsTimeOffset { get; set; }

        public MessageViewerControl.ABS_TIME_MODE AbsTimeMode { get; set; }

        /// <summary cref="MessageViewParser">
        /// Message data 
        /// </summary>

        public HardwareInfo HardwareInfo { get; private set; }

        public DorlenexTraceValueList DorlenexTraceValueList { get; private set; }

        public DorlenexMap DorlenexMap { get; private set; }

        public DorlenexTraceFormatter DorlenexTraceFormatter { get; private set; }

        /// <summary cref="MessageViewParser">
        /// Display attributes.
        /// </summary>

        internal FontWidthManager FontWidthManager { get; private set; }

        public Graphics DummyGraphics { get; private set; }

        public Font Font { get; set; }                        // font used for all text

        public SolidBrush Brush { get; set; }                 // brush used for normal text

        public SolidBrush ErrorBrush { get; set; }            // brush used for error text

        public Color SeparatorColor
        {
            set
            {
                // This changes the pen in place. It is a new Pen rather than one from SystemPens,
                // which would throw on a colour change.
                SeparatorLinePen.Color = value;
            }
            get
            {
                return SeparatorLinePen.Color;
            }
        }

        public Pen SeparatorLinePen { get; private set; }

        /// <summary>
        /// This event handler is called by the advanced lister when it
        /// needs to populate one row with text.
        /// </summary>
        public virtual void RowNeeded(AdvancedLister sender, AdvListerRow row)
        {
            // The AdvancedLister calls this for every row. A derived parser must override it, or
            // the first row request throws.
            throw new System.Exception("The RowNeeded Event is not implemented in this class derived ");
        }

        /// <summary>
        /// This event handler is called when it is time to lock or unlok the view.
        /// </summary>
        public virtual void LockNeeded(AdvancedLister sender, bool lock_needed)
        {
            // Derived parsers must override this as well.
            throw new System.Exception("The LockNeeded Event is not implemented in this class derived ");
        }

        /// <summary>
        /// Returns true if message or signals are completed. 
        /// This is used for message or signal commands that are partially transferred (commands where more data is to be received).
        /// </summary>
        /// <param name="index">Index of a message or signal that can be interpreted by the parser.</param>
        public virtual bool IsRowCompleted(long index)
        {
            // Without an override, every row counts as not completed.
            return false;
        }
    }
}
