/*
 * Edits a list of numbers as text in a RichTextBox. The text is a run of fields, each numDigits
 * digits followed by one space, so field k starts at k * (numDigits + 1), and caret positions are
 * turned into fields by modulo and division. Keys reach processKey through ProcessCmdKey and
 * ProcessDialogKey. Edits change the textBuilder mirror and are written back to Text with
 * bTextUpdate cleared, so the TextChanged handler resyncs the mirror only after other changes. The
 * SelectionChanged handler, gated by bSelUpdate, snaps selections to whole fields and runs
 * checkField when the caret leaves a field. The indexer and DataArray convert fields to and from
 * integers.
 */
namespace brabevex.I2cStudio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Text;

    /// <summary>
    /// Summary description for DataEdit.
    /// </summary>
    public class DataEditControl : RichTextBox
    {
        #region enums

        /// <summary>
        /// Enum.
        /// </summary>
        public enum NumberModes
        {
            /// <summary>
            /// The numeric values matter: checkChar uses them as row indexes into charset, so
            /// reordering the members would change which digits each mode accepts.
            /// </summary>
            NumBin = 0, // Binary
            NumOct = 1, // Octal
            NumDec = 2, // Decimal
            NumHex = 3, // Hexadecimal
        }

        #endregion

        #region delegates

        /// <summary>
        /// Delegate.
        /// </summary>
        public delegate void WarningEventHandler(object sender, WarningEventArgs we);

        #endregion

        #region events

        /// <summary>
        /// Event.
        /// </summary>
        public event WarningEventHandler Warning;

        /// <summary>
        /// OnWarning.
        /// </summary>
        /// <param name="we"></param>
        public void OnWarning(WarningEventArgs we)
        {
            // Raises Warning only when a handler is attached; the control raises it when the item
            // limit is reached on Insert or typing, and when an editable control has no data on
            // validation.
            if (Warning != null)
            {
                Warning(this, we);
            }
        }

        #endregion

        #region classes

        /// <summary>
        /// Class.
        /// </summary>
        public class WarningEventArgs : EventArgs
        {
            private string warning;
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="warning">Warning message</param>
            public WarningEventArgs(string warning)
            {
                this.warning = warning;
            }
            /// <summary>
            /// 
            /// </summary>
            public string WarningMessage 
            {
                set { warning = value; }
                get { return warning; }
            }
        }

        #endregion

        private const int WM_KEYDOWN = 0x0100;      // System defines
        private const int WM_KEYUP = 0x0101;        // System defines
        private const int WM_CHAR = 0x0102;         // System defines
        /// <summary>
        /// Marks a digit not yet entered: Insert and new fields are filled with it, and Backspace
        /// puts it back. Any occurrence makes checkField, ValidateData and the Validating handler
        /// fail.
        /// </summary>
        private const char FILL_CHAR = '_';
        /// <summary>
        /// Number of consecutive failed validations that only beep; the next failure shows a
        /// message box and resets errorCnt.
        /// </summary>
        private const int DEF_ERROR_COUNT = 3;
        private const int DEF_COLS = 8;
        private const int DEF_ROWS = 8;
        private const int DEF_MIN_ELEMENTS = 1;
        private const int DEF_MAX_ELEMENTS = 64;
        /// <summary>
        /// Number of sample fields measured at once; the measured width is divided by it, or scaled
        /// from it, to get the width of a given number of fields.
        /// </summary>
        private const int DEF_TEST_ELEMENTS = 40;
        /// <summary>
        /// Defaults used by the shorter constructors: hex values, no address format and 7-bit
        /// address mode.
        /// </summary>
        private const NumberModes DEF_NUMBER_MODE = NumberModes.NumHex;
        private const AddressFormats DEF_ADDRESS_FORMAT = AddressFormats.AddressNone;
        private const AddressModes DEF_ADDRESS_MODE = AddressModes.Address7Bit;
        private const int MAX_CHAR_INDEX = 17;

        /// <summary>
        /// Mirror of Text that the editing code changes in place before writing it back. It has to
        /// match Text character for character, because offsets taken from SelectionStart are
        /// applied to it directly.
        /// </summary>
        private StringBuilder textBuilder;          // text string
        /// <summary>
        /// Holds DEF_TEST_ELEMENTS copies of one sample field, such as "00 " for two digits; it is
        /// rebuilt whenever numDigits changes.
        /// </summary>
        private StringBuilder testStringBuilder;    // test string for size adaption

        #region enums
        /// <summary>
        /// Enum.
        /// </summary>
        public enum AddressFormats
        {
            /// <summary>
            /// These values index the first dimension of maxCharIndex and maxAddress. AddressNone
            /// is tested for before any lookup, and any other value forces hex through the
            /// AddressFormat setter.
            /// </summary>
            AddressNative = 0,
            Address8Bit = 1,
            AddressNone = 2,
        }

        /// <summary>
        /// Enum.
        /// </summary>
        public enum AddressModes
        {
            /// <summary>
            /// These values index the second dimension of maxCharIndex and maxAddress; with an
            /// address format set, the AddressMode setter gives 7-bit two digits per field and
            /// 10-bit three.
            /// </summary>
            Address7Bit = 0,
            Address10Bit = 1,
        }
        #endregion

        private NumberModes numberMode;
        private AddressFormats addressFormat;
        private AddressModes addressMode;
        /// <summary>
        /// Digits per field. Each field takes numDigits + 1 characters with its separating space,
        /// so this value drives the position arithmetic, MaxLength and charsPerLine.
        /// </summary>
        private byte numDigits;
        /// <summary>
        /// An empty field: numDigits copies of FILL_CHAR plus a space. Insert and typing past the
        /// end add it, and Delete and Backspace compare against it to detect a lone empty field.
        /// </summary>
        private string inputMask;

        /// <summary>
        /// While false, the TextChanged handler leaves textBuilder alone; the code clears it around
        /// each Text assignment from textBuilder, so the mirror is not rebuilt from the text it
        /// just produced.
        /// </summary>
        private bool bTextUpdate;           // used to filter text updates
        /// <summary>
        /// Cleared while key handling or the SelectionChanged handler moves the caret, so those
        /// moves do not re-enter the handler. It must be set again afterwards, or selection
        /// snapping and field checks stop.
        /// </summary>
        private bool bSelUpdate;            // used to filter selection updates
        /// <summary>
        /// When set, checkChar accepts 'x' as a digit, and the indexer reads 'x' as 1 and every
        /// other digit as 0.
        /// </summary>
        private bool bDontCare;             // used as dont care bit indicator

        private int cols;                   // number of columns in window
        private int rows;                   // number of rows in window
        private int minElements;            // minimum number of elements
        private int maxElements;            // maximum number of elements
        /// <summary>
        /// Characters in one visual line, cols * (numDigits + 1); for example, 8 columns of two
        /// digits give 24. trimSelection moves a selection by this amount for Up and Down.
        /// </summary>
        private int charsPerLine;
        /// <summary>
        /// Anchor of a keyboard selection: the field boundary where extending with Shift began,
        /// recorded while the selection is empty.
        /// </summary>
        private int selAbsStart;

        /// <summary>
        /// Caret position accepted by the last selection update. The SelectionChanged handler
        /// measures moves from here and sends the caret back here when the field it left fails
        /// checkField.
        /// </summary>
        private int prevSelectionStart;
        /// <summary>
        /// Count of consecutive failed validations, shared by the Validating handler and
        /// ValidateData.
        /// </summary>
        private int errorCnt;

        #region constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public DataEditControl() : this(DEF_COLS, DEF_ROWS, DEF_MIN_ELEMENTS, DEF_MAX_ELEMENTS, DEF_NUMBER_MODE, DEF_ADDRESS_FORMAT, DEF_ADDRESS_MODE)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataEditControl(int iCols, int iRows, int iMinElements, int iMaxElements, NumberModes iNumberMode, AddressFormats iAddressFormat, AddressModes iAddressMode)
        {
            this.Cursor = Cursors.Default;

            // A minimum above the maximum is reported through Framework.ExceptionHandler, and so
            // is a visible grid larger than the maximum; for example, 8 x 8 = 64 cells passes with
            // 64 elements, but 9 x 8 = 72 does not.
            if (iMinElements > iMaxElements)
            {
                Framework.ExceptionHandler(new ArgumentException("Minimum number of elements is greater than maximum."), "Error", "DataEditControl", "Constructor", Framework.EExceptionPriority.MEDIUM);
            }

            if (iCols * iRows > iMaxElements)
            {
                Framework.ExceptionHandler(new ArgumentException("The product of columns and rows is greater than the maximum number of elements."), "Error", "DataEditControl", "Constructor", Framework.EExceptionPriority.MEDIUM);
            }

            // numDigits is not assigned directly here. It changes only through NumberOfDigits,
            // which the AddressMode setter calls when the mode differs from the stored one and
            // addressFormat is not AddressNone. AddressMode is set before AddressFormat, so that
            // setter sees addressFormat as it is before the next assignment.
            this.NumberMode = iNumberMode;
            this.AddressMode = iAddressMode;
            this.AddressFormat = iAddressFormat;
            cols = iCols;
            rows = iRows;
            minElements = iMinElements;
            MaxElements = iMaxElements;
            // MaxLength caps the text at maxElements whole fields; for example, 64 elements of two
            // digits give 64 * 3 = 192 characters.
            this.MaxLength = (iMaxElements) * (numDigits + 1);
            charsPerLine = iCols * (numDigits + 1);
            selAbsStart = 0;
            // Both update flags start enabled, so caret moves and edits made by the user reach the
            // handlers attached below.
            bTextUpdate = true;
            bSelUpdate = true;
            bDontCare = false;
            errorCnt = 0;
            ResizeRedraw = true;

            // Create initial data string
            textBuilder = new StringBuilder(charsPerLine * rows, maxElements * (numDigits + 1));
            // Seeds minElements fields of zeros, each followed by a separator; for example,
            // minElements 2 and numDigits 2 give "00 00 ".
            int n;
            for (n = 0; n < minElements; n++)
            {
                textBuilder.Append('0', numDigits);
                textBuilder.Append(' ');
            }

            // The same clear, assign, restore pattern is used wherever Text is written from
            // textBuilder, so the TextChanged handler does not rebuild the mirror from the text it
            // was just given.
            bTextUpdate = false;
            Text = textBuilder.ToString();
            bTextUpdate = true;

            // Create test string for width adjustment
            char[] sampleField = new char[numDigits + 1];
            // One sample field is numDigits zeros and a space, repeated DEF_TEST_ELEMENTS times;
            // for example, 40 * 3 = 120 characters for two digits. AdaptWindow and ResizeWindow
            // measure this string.
            for (n = 0; n < numDigits; n++) sampleField[n] = '0';
            sampleField[numDigits] = ' ';
            testStringBuilder = new StringBuilder(numDigits + 1);
            for (n = 0; n < DEF_TEST_ELEMENTS; n++) testStringBuilder.Append(sampleField);

            WordWrap = false;
            this.AutoWordSelection = true;
            this.AcceptsTab = true;
            this.ReadOnly = false;
            // The font is made monospace so that fields of equal length render at equal width. It
            // is set before FontChanged is subscribed, so this change does not run ResizeWindow.
            this.Font = new Font(FontFamily.GenericMonospace, Font.Size, Font.Style);
            this.FontChanged += new EventHandler(DataEditControl_FontChanged);
            this.SelectionChanged += new EventHandler(DataEditControl_SelectionChanged);
            this.TextChanged += new EventHandler(DataEditControl_TextChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(DataEditControl_Validating);
            // Starting reference for the distance test in the SelectionChanged handler.
            prevSelectionStart = SelectionStart > 0 ? SelectionStart : 0;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iCols">Number of columns</param>
        /// <param name="iRows">Number of rows</param>
        /// <param name="iMinElements">Minimum number of data elements</param>
        /// <param name="iMaxElements">Maximum number of data elements</param>
        public DataEditControl(int iCols, int iRows, int iMinElements, int iMaxElements)
            : this(iCols, iRows, iMinElements, iMaxElements, DEF_NUMBER_MODE, DEF_ADDRESS_FORMAT, DEF_ADDRESS_MODE)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iCols">Number of columns</param>
        /// <param name="iRows">Number of rows</param>
        public DataEditControl(int iCols, int iRows)
            : this(iCols, iRows, DEF_MIN_ELEMENTS, DEF_MAX_ELEMENTS, DEF_NUMBER_MODE, DEF_ADDRESS_FORMAT, DEF_ADDRESS_MODE)
        {
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Event handler for pre key processing
        /// </summary>
        /// <param name="msg">Message received.</param>
        /// <param name="keyData">Key stuff.</param>
        /// <returns>true if key was processed.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // We are interested in wm_keydown messages only that use virtual key characters
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_KEYUP)
            {
                // Do not update selection state during key processing
                bSelUpdate = false;

                // Filter control code characters and pass all others to key processing function
                bool lResult = processKey(ref keyData);

                // Enable selection updates again.
                bSelUpdate = true;

                // Cursor position may have changed, so notify window about such event
                this.OnSelectionChanged(EventArgs.Empty);

                // Return if key processing was successful
                return lResult ? true : base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                // Both WM_KEYDOWN and WM_KEYUP reach processKey in the branch above, and the
                // keyData it may rewrite (PageUp and PageDown gain Control) is what the base class
                // then receives. Other messages that arrive here are consumed.
                return true;    // this is done to suppress all other valid key codes generated after a valid keydown
            }
        }

        /// <summary>
        /// Event handler for key processing
        /// </summary>
        /// <param name="keyData">Key stuff.</param>
        /// <returns>true if key was processed.</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // We are interested in key characters only
            switch (keyData)
            {
                // Tab and Backspace go through processKey, and its result is returned as is, with
                // no fall-back to the base class.
                case Keys.Tab:
                case Keys.Back:
                    // Do not update selection state during key processing
                    bSelUpdate = false;

                    // Only allow valid characters and filter all others
                    bool lResult = processKey(ref keyData);

                    // Enable selection updates again.
                    bSelUpdate = true;

                    // Cursor position may have changed, so notify window about such event
                    this.OnSelectionChanged(EventArgs.Empty);
                    return lResult;

                default:
                    // Just pass any other characters to the base class
                    return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Paste some text to the current position (key combination Strg-V)
        /// </summary>
        /// <returns>boolean flag.</returns>
        public bool PasteFormatted()
        {
            string strInput;
            // Offset of the caret inside its field; for example, caret 4 with two digits is offset
            // 1. i keeps the original caret so it can be restored after the paste.
            int fieldOffset = this.SelectionStart % (numDigits + 1);
            int i = this.SelectionStart;

            // Get data from clipboard
            IDataObject iData = Clipboard.GetDataObject();
            // Only text data is pasted; any other clipboard content shows a message and the method
            // returns false.
            if (iData.GetDataPresent(DataFormats.Text))
            {
                strInput = (string)iData.GetData(DataFormats.Text);
                string strTmp;
                // checkFormat returns the values re-padded as fields, or null for text it cannot
                // parse and for binary or octal mode.
                if ((strTmp = checkFormat(strInput)) == null)
                {
                    Framework.MessageBoxShow(this, "Unable to Paste from Clipboard:\nWrong number format in \"" + strInput + "\"", "Clipboard Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // The check is against MaxLength, that is, maxElements whole fields; for
                    // example, 60 fields of three characters plus 5 pasted values (15 characters)
                    // gives 195, which exceeds 192.
                    if (this.TextLength + strTmp.Length > this.MaxLength)
                    {
                        Framework.MessageBoxShow(this, "Unable to Paste from Clipboard:\nMaximum allowed number of data items (" + maxElements + ") would be exceeded.", "Clipboard Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // A caret inside a field is moved to the next field start so that pasted
                        // fields stay aligned; for example, caret 4 with two digits moves by 3 - 1
                        // = 2 to 6.
                        if (fieldOffset > 0) this.SelectionStart += numDigits + 1 - fieldOffset;
                        if (this.SelectionLength > 0)
                        {
                            // Replaces the selected range with the pasted string.
                            textBuilder.Remove(this.SelectionStart, this.SelectionLength);
                            textBuilder.Insert(this.SelectionStart, strTmp);
                        }
                        else
                        {
                            textBuilder.Insert(this.SelectionStart, strTmp);
                        }
                        bTextUpdate = false;
                        this.Text = textBuilder.ToString();
                        bTextUpdate = true;
                        // The caret goes back to where it was before the paste, not to the end of
                        // the pasted data.
                        this.SelectionStart = i;
                        return true;
                    }
                }
            }
            else
            {
                Framework.MessageBoxShow(this, "Cannot copy data from clipboard: wrong format.", "Data Format Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // False means nothing was pasted; each failing branch above has already shown a
            // message.
            return false;
        }
        #endregion

        #region ddP
        /// <summary>
        /// Gets/Sets. 
        /// </summary>
        [DescriptionAttribute("Gets/Sets the numbering system to use.")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public NumberModes NumberMode
        {
            // Only stores the mode; existing text is not converted, so fields already present are
            // read in the new radix.
            set { numberMode = value; }
            get { return numberMode; }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Gets/Sets the address format")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public AddressFormats AddressFormat
        {
            set
            { 
                addressFormat = value;
                // Any address format other than AddressNone switches to hex; only the AddressMode
                // setter changes the digit count.
                if( addressFormat != AddressFormats.AddressNone ) NumberMode = NumberModes.NumHex;
            }
            get { return( addressFormat ); }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Gets/Sets the address mode")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public AddressModes AddressMode
        {
            set 
            { 
                // Acts only on a real change of mode, and changes the digit count only when an
                // address format is set; NumberOfDigits then clears the text.
                if( addressMode != value )
                {
                    addressMode = value;
                    if( addressFormat != AddressFormats.AddressNone )
                    {
                        NumberMode = NumberModes.NumHex;
                        switch (addressMode)
                        {
                            case AddressModes.Address7Bit: 
                                NumberOfDigits = 2; 
                            break;
                            case AddressModes.Address10Bit: 
                                NumberOfDigits = 3; 
                            break;
                        }
                    }
                }
            }
            get { return( addressMode ); }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Gets/Sets the number of digits per element")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public byte NumberOfDigits
        {
            get { return numDigits; }
            set
            {
                // A change of digit count rebuilds every value derived from it and clears all
                // data, because the existing fields have the old width.
                if (numDigits != value)
                {
                    numDigits = value;

                    // create new input mask
                    inputMask = new string(FILL_CHAR, numDigits);
                    // For example, two digits give "__ ".
                    inputMask = inputMask.Insert(numDigits, " ");
                    charsPerLine = cols * (numDigits + 1);
                    MaxLength = maxElements * (numDigits + 1);

                    // Create test string for width adjustment
                    char[] sampleField = new char[numDigits + 1];
                    // The same sample field the constructor builds, at the new width.
                    for (int n = 0; n < numDigits; n++) sampleField[n] = '0';
                    sampleField[numDigits] = ' ';
                    testStringBuilder = new StringBuilder(numDigits + 1);
                    for (int n = 0; n < DEF_TEST_ELEMENTS; n++) testStringBuilder.Append(sampleField);
                    ClearAll();
                }
            }
        }

        /// <summary>
        /// Gets/Sets .
        /// </summary>
        [DescriptionAttribute("Gets/Sets the number of columns in edit window")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int Cols
        {
            get { return cols; }
            set
            {
                // Updates charsPerLine but does not resize the control; ResizeWindow reads the new
                // value on the next font change.
                if (cols != value)
                {
                    cols = value;
                    charsPerLine = cols * (numDigits + 1);
                }
            }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Gets/Sets the number of rows in edit window")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int Rows
        {
            get { return rows; }
            set
            {
                // Only stored; AdaptWindow recomputes it from the control height.
                if (rows != value) rows = value;
            }
        }
        
        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Gets/Sets the maximum number of elements")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int MaxElements
        {
            get { return maxElements; }
            set
            {
                if (maxElements != value)
                {
                    // Keeps MaxLength at whole fields; for example, 10 elements of three digits
                    // allow 40 characters.
                    maxElements = value;
                    MaxLength = value * (numDigits + 1);
                }
            }
        }

        /// <summary>
        /// Gets/Sets .
        /// </summary>
        [DescriptionAttribute("Gets the current number of elements")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int NumberOfElements
        {
            get
            {
                // Integer division counts whole fields only; for example, "0a 1f 2" with two
                // digits gives 7 / 3 = 2.
                return TextLength / (numDigits + 1);
            }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [Browsable(true)]
        [DescriptionAttribute("Gets/Sets a flag indicating which type of values are returned by the class indexer")]
        [CategoryAttribute("Behavior")]
        public bool DontCare
        {
            // Read by the indexer and by checkChar; DataArray does not consult it.
            get { return bDontCare; }
            set { bDontCare = value; }
        }

        /// <summary>
        /// Gets/Sets .
        /// </summary>
        [DescriptionAttribute("DataEdit values to array")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int[] DataArray
        {
            get
            {
                int i = 0, k, n;
                int[] data;
                NumberStyles radix;

                try
                {
                    // Each field is parsed from its fixed offset k * (numDigits + 1); octal and
                    // binary text is parsed in its own radix.
                    n = TextLength / (numDigits + 1);
                    data = new int[n];

                    // Convert data to array
                    switch (numberMode)
                    {
                        // Hex uses NumberStyles.HexNumber and decimal uses NumberStyles.Integer;
                        // binary and octal go through Convert.ToInt32 with a base instead.
                        case NumberModes.NumHex:
                            radix = NumberStyles.HexNumber;
                            break;
                        default:
                            radix = NumberStyles.Integer;
                            break;
                    }
                    // Unlike the indexer, this loop does not replace 'x'. A single field holding
                    // 'x' or FILL_CHAR makes the parse throw FormatException, and the whole getter
                    // then returns null.
                    for (k = 0;  k < n;  k++)
                    {
                        if (numberMode == NumberModes.NumOct || numberMode == NumberModes.NumBin)
                            data[k] = Convert.ToInt32(Text.Substring(i, numDigits), numberMode == NumberModes.NumOct ? 8 : 2);
                        else
                            data[k]  = int.Parse(Text.Substring(i, numDigits), radix);
                        // i steps to the next field start, for example 0, 3, 6 for two digits.
                        i += numDigits + 1;
                    }

                    return data;
                }
                catch (FormatException e)
                {
                    Framework.ExceptionHandler(e, null, "DataEditControl", "DataArray", Framework.EExceptionPriority.LOW);
                    return null;
                }
            }

            set
            {
                try
                {
                    string fmt;
                    int maxVal;
                    // The new text is built from scratch, one field per array element, and
                    // replaces both textBuilder and Text.
                    StringBuilder sb = new StringBuilder(value.Length * (numDigits + 1));
                    
                    // maxVal is the radix raised to numDigits; for example, 16 * 16 = 256 for two
                    // hex digits, or 1000 for three decimal digits.
                    switch (numberMode)
                    {
                        case NumberModes.NumHex:
                            fmt = "x";
                            maxVal = 16;
                            for (int k = 1; k < numDigits; k++) maxVal *= 16;
                            break;
                        case NumberModes.NumOct:
                            // Octal and binary values are written in their own radix below, so
                            // fmt is not used for them.
                            fmt = "d";
                            maxVal = 8;
                            for (int k = 1; k < numDigits; k++) maxVal *= 8;
                            break;
                        case NumberModes.NumBin:
                            fmt = "d";
                            maxVal = 2;
                            for (int k = 1; k < numDigits; k++) maxVal *= 2;
                            break;
                        default:
                            fmt = "d";
                            maxVal = 10;
                            for (int k = 1; k < numDigits; k++) maxVal *= 10;
                            break;

                    }
                    // The format becomes "x2", "d3" and so on, which gives zero-padded fields; for
                    // example, 10 becomes "0a".
                    fmt += numDigits.ToString();
                    for (int k = 0; k < value.Length; k++)
                    {
                        // value / maxVal is positive once value reaches maxVal; for example, 300 /
                        // 256 = 1 for two hex digits, which is reported through
                        // Framework.ExceptionHandler.
                        if (value[k] / maxVal > 0)
                        {
                            Framework.ExceptionHandler(new IndexOutOfRangeException("Invalid Value :" + value[k] + ", Index: " + k), "DataEditControl.DataArray", "DataEditControl", "DataArray", Framework.EExceptionPriority.LOW);
                        }

                        // Binary and octal values are written with Convert.ToString in their base
                        // and left-padded with zeros; for example, 5 in octal with three digits
                        // gives "005".
                        if (numberMode == NumberModes.NumOct || numberMode == NumberModes.NumBin)
                            sb.Append(Convert.ToString(value[k], numberMode == NumberModes.NumOct ? 8 : 2).PadLeft(numDigits, '0') + " ");
                        else
                            sb.Append(value[k].ToString(fmt) + " ");
                    }
                    bTextUpdate = false;
                    textBuilder = sb;
                    Text = textBuilder.ToString();
                    bTextUpdate = true;
                }
                catch (FormatException e)
                {
                    Framework.ExceptionHandler(e, null, "DataEditControl", "DataArray", Framework.EExceptionPriority.LOW);
                }
            }
        }

        /// <summary>
        /// Gets/Sets.
        /// </summary>
        [DescriptionAttribute("Indexer for data items")]
        [Browsable(true)]
        [CategoryAttribute("Behavior")]
        public int this[int i]
        {
            get
            {
                // Field i starts at i * (numDigits + 1).
                int i0 = i * (numDigits + 1);

                // The field must fit entirely inside the text. For example, with text "0a 1f " (6
                // characters, two digits), index 1 starts at 3 and 3 > 6 - 3 is false, so it is
                // read; index 2 starts at 6 and returns -1.
                if (i0 > this.TextLength - (numDigits + 1))
                {
                    Framework.ExceptionHandler(new IndexOutOfRangeException("Attempt to retrieve Data field " + i), "Error", "DataEditControl", "this[...]", Framework.EExceptionPriority.LOW);
                    return -1;
                }

                try
                {
                    StringBuilder sb = new StringBuilder(this.Text.Substring(i0, numDigits));
                    // In don't-care mode the field becomes a mask: each 'x' turns into 1 and each
                    // other digit into 0, read in the current radix. For example, hex "x3" becomes
                    // "10", which is 16.
                    if (bDontCare)
                    {
                        for (i = 0; i < sb.Length; i++)
                        {
                            if (sb[i] == 'x')
                            {
                                sb[i] = '1';
                            }
                            else
                            {
                                sb[i] = '0';
                            }
                        }
                    }
                    else
                    {
                        // Otherwise 'x' counts as 0; for example, hex "x3" reads as 3.
                        sb.Replace('x', '0');
                    }
                    switch (numberMode)
                    {
                        case NumberModes.NumHex:
                            return int.Parse(sb.ToString(), NumberStyles.HexNumber);
                        case NumberModes.NumOct:
                            return Convert.ToInt32(sb.ToString(), 8);
                        case NumberModes.NumBin:
                            return Convert.ToInt32(sb.ToString(), 2);
                        default:
                            return int.Parse(sb.ToString(), NumberStyles.Integer);
                    }
                }
                catch (FormatException)
                {
                    // -1 is also returned when a digit cannot be parsed, for example a field that
                    // still holds FILL_CHAR outside don't-care mode.
                    return -1;
                }
            }
            set
            {
                int i0 = i * (numDigits + 1);

                // A start equal to TextLength appends a new field. For example, with 6 characters
                // and two digits, index 2 appends and index 3 is rejected.
                if (i0 > this.TextLength)
                {
                    Framework.ExceptionHandler(new IndexOutOfRangeException("Attempt to set non-existing data field " + i), "Error", "DataEditControl", "this[...]", Framework.EExceptionPriority.LOW);
                    return;
                }

                try
                {
                    string str;
                    // Formatting follows the mode: hex uses "x" + numDigits, decimal uses "d" +
                    // numDigits, and binary and octal use Convert.ToString padded with zeros.
                    switch (numberMode)
                    {
                        case NumberModes.NumHex:
                            str = value.ToString("x" + numDigits);
                            break;
                        case NumberModes.NumOct:
                        case NumberModes.NumBin:
                            str = Convert.ToString(value, numberMode == NumberModes.NumOct ? 8 : 2).PadLeft(numDigits, '0');
                            break;
                        default:
                            str = value.ToString("d" + numDigits);
                            break;
                    }
                    // A value too wide for the field is reported through
                    // Framework.ExceptionHandler; for example, 300 as two hex digits gives "12c".
                    if (str.Length != numDigits)
                        Framework.ExceptionHandler(new IndexOutOfRangeException("Invalid Value :" + str), "Error", "DataEditControl", "this[]", Framework.EExceptionPriority.LOW);

                    str += " ";
                    // An existing field is replaced whole, separator included, by the new digits
                    // and a space.
                    if (i0 < this.TextLength)
                    {
                        textBuilder.Remove(i0, numDigits + 1);
                        textBuilder.Insert(i0, str);
                    }
                    else
                    {
                        textBuilder.Append(str);
                    }
                    bTextUpdate = false;
                    Text = textBuilder.ToString();
                    bTextUpdate = true;
                }
                catch (FormatException e)
                {
                    Framework.ExceptionHandler(e, "Error", "DataEditControl", "this[...]", Framework.EExceptionPriority.LOW);
                }
            }
        }
        #endregion

        #region eventsP
        /// <summary>
        /// Event handler for font changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void DataEditControl_FontChanged(object sender, EventArgs e)
        {
            // A font change resizes the control so that cols x rows fields fit in the new font.
            this.ResizeWindow();
        }

        /// <summary>
        /// Event handler for selection changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void DataEditControl_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only while bSelUpdate is set, and clears it for its own duration so that the
            // caret and selection changes made below do not call it again.
            if (bSelUpdate) // check if updates should be allowed
            {
                bSelUpdate = false; // inhibit further selection updates

                // A jump of at least numDigits characters counts as leaving the previous field.
                // For example, with two digits, moving from 4 to 6 leaves the field 3..5, which is
                // then checked with checkField.
                if (Math.Abs(SelectionStart - prevSelectionStart) >= numDigits)
                {
                    if (!checkField(prevSelectionStart))
                    {
                        Win32.Beep();
                        // The field left behind still holds FILL_CHAR or an out-of-range address,
                        // so the caret returns to it; bSelUpdate is still false, so this move does
                        // not re-enter the handler.
                        SelectionStart = prevSelectionStart;
                        bSelUpdate = true;
                        return;
                    }
                }
                else
                {
                    // Smaller moves stay near the same field. With no selection, the start of the
                    // caret's field is recorded as selAbsStart, the anchor that trimSelection
                    // extends from.
                    int startOffset = this.SelectionStart % (numDigits + 1);
                    // A non-empty selection is widened to whole fields. For example, with two
                    // digits, start 4 and length 1 give offset 1, so the start becomes 3 and the
                    // length 1 + 3 - 1 = 3, covering field 3..5.
                    if (this.SelectionType != RichTextBoxSelectionTypes.Empty)
                    {
                        int lengthOffset = this.SelectionLength % (numDigits + 1);
                        if (startOffset > 0)
                        {
                            this.SelectionStart -= startOffset;
                            this.SelectionLength += numDigits + 1 - startOffset;
                        }
                        else if (lengthOffset > 0)
                        {
                            // A selection that starts on a boundary but ends mid-field is
                            // lengthened to the next boundary; for example, length 4 with a field
                            // width of 3 becomes 4 + 3 - 1 = 6.
                            this.SelectionLength += numDigits + 1 - lengthOffset;
                        }
                    }
                    else
                        selAbsStart = this.SelectionStart - startOffset;
                }

                // The position after any snapping becomes the reference for the next move.
                prevSelectionStart = SelectionStart;
                bSelUpdate = true;
            }
        }

        /// <summary>
        /// Event handler for text changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void DataEditControl_TextChanged(object sender, EventArgs e)
        {
            // update string builder from rich text, but only if there is a genuine change

            if (bTextUpdate)
            {
                // The second argument is only the initial capacity. The mirror is rebuilt from
                // Text after any change that did not go through textBuilder.
                textBuilder = new StringBuilder(Text, maxElements * (numDigits + 1));
            }
        }

        /// <summary>
        /// Event handler for validation.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void DataEditControl_Validating(object sender, CancelEventArgs e)
        {
            // A FILL_CHAR anywhere means an unfinished digit, so validation is cancelled and focus
            // stays. The first DEF_ERROR_COUNT failures in a row only beep. The next one names the
            // field, for example FILL_CHAR at index 7 with two digits gives 7 / 3 = 2, and resets
            // the count.
            int n = Text.IndexOf(FILL_CHAR);
            if( n >= 0 )
            {
                e.Cancel = true;
                if( ++errorCnt > DEF_ERROR_COUNT )
                {
                    Framework.MessageBoxShow("Invalid data item at position " + (n / (numDigits + 1)) + ".", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    errorCnt = 0;
                }
                else
                {
                    Win32.Beep();
                }
            }
            else
            {
                errorCnt = 0;
            }
            // The no-data warning is raised separately from the FILL_CHAR check, for an editable
            // control that holds no whole field.
            if (NumberOfElements == 0 && !ReadOnly)
            {
                OnWarning(new WarningEventArgs("No data values supplied."));
            }
        }

        #endregion

        #region privateM

        #region restrictionsP
        /// <summary>
        /// Allowed characters for the various number modes and restrictions.
        /// </summary>
        private readonly char[][] charset = {
            new char[]{ 'x',	'0', '1' },
            new char[]{ 'x',	'0', '1', '2', '3', '4', '5', '6', '7'},
            new char[]{ 'x',	'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'},
            new char[]{ 'x',	'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' }
            };
        /// <summary>
        /// Character index restrictions for 7-bit and 10-bit addresses for the various number modes
        /// </summary>
        private readonly int[][][] maxCharIndex = {
                 new int[][]{ new int[]{  8,  8, -1 }, new int[]{ 4,16,16 } },
                 new int[][]{ new int[]{ 15, 15, -1 }, new int[]{ 8,16,15 } }
                 };
        /// <summary>
        /// Address restrictions for 7-bit and 10-bit address formats.
        /// </summary>
        private readonly int[][] maxAddress = {
                new int[]{ 0x77,   1023},
                new int[]{ 0xee,   2046},
                };
        #endregion

        /// <summary>
        /// Checks for allowed digit at position given by index.
        /// </summary>
        /// <param name="ch">Character to check</param>
        /// <param name="pos">Position within data item (byte)</param>
        /// <returns>Success flag</returns>
        private bool checkChar(char ch, int pos)
        {

            // With an address format set, the allowed characters come from
            // maxCharIndex[addressFormat][addressMode][pos], an index into the charset row of the
            // current mode. An entry m admits charset[row][0..m], that is 'x' and the first m
            // digits, and -1 admits the whole row. The charset rows start with 'x', so index k > 0
            // is the digit of value k - 1.
            if (this.AddressFormat != AddressFormats.AddressNone )
            {
                // Inside the text the typed character overwrites an existing field, so the other
                // digits of that field are taken into account.
                if (this.SelectionStart < this.Text.Length)
                {
                    // earlierAtLimit starts true, so at pos 0 the loop does not run and the first
                    // digit is limited.
                    bool earlierAtLimit = true;
                    int fieldStart = this.SelectionStart - this.SelectionStart % (numDigits + 1);

                    // Each earlier digit is compared with the limit character of its own position.
                    // For example, in hex, if position 0 has an entry of 8, its limit character is
                    // charset[3][8], '7', and the next digit is limited only while the first digit
                    // is '7'.
                    for( int k = 0; k < pos; k++ )
                    {
                        int i = maxCharIndex[(int)addressFormat][(int)addressMode][k];
                        if (i < 0) i = charset[(int)NumberMode].GetLength(0) - 1;
                        if (Text[fieldStart + k] != charset[(int)NumberMode][i])
                        {
                            earlierAtLimit = false;
                            break;
                        }
                    }

                    int maxIndex = maxCharIndex[(int)addressFormat][(int)addressMode][pos];
                    if (maxIndex < 0) maxIndex = charset[(int)NumberMode].GetLength(0) - 1;

                    // The limited branches return before the bDontCare test below, so 'x', at
                    // index 0 of every row, passes them whatever DontCare holds. If an earlier
                    // digit is below its limit, control falls through to the general test.
                    if( earlierAtLimit )
                    {
                        for (int k = 0; k <= maxIndex; k++)
                        {
                            if (ch == charset[(int)NumberMode][k]) return(true);
                        }
                        return (false);
                    }
                }
                else
                {
                    // At or past the end, the character starts a new field, and only the limit for
                    // pos is applied.
                    int maxIndex = maxCharIndex[(int)addressFormat][(int)addressMode][pos];
                    if (maxIndex < 0) maxIndex = charset[(int)NumberMode].GetLength(0) - 1;
                    for (int k = 0; k <= maxIndex; k++)
                    {
                        if (ch == charset[(int)NumberMode][k]) return(true);
                    }
                    return(false);
                }
            }
            // 'X' is rejected as well as 'x', although processKey lowers the character before
            // calling.
            if (!bDontCare)
            {
                if (ch == 'x' || ch == 'X') return (false);
            }
            // The general test accepts any character of the mode's charset row, including 'x' once
            // the test above has let it through.
            foreach (char c in charset[(int)NumberMode])
            {
                if (c == ch) return (true);
            }
            return(false);
        }

        /// <summary>
        /// Checks selection for valid format.
        /// </summary>
        /// <param name="strData">Input string</param>
        /// <returns>Converted string</returns>
        private string checkFormat(string strData)
        {
            try
            {
                // Splits on spaces, tabs and line breaks after trimming; for example, "a 1F\t3"
                // with two hex digits becomes "0a 1f 03 ".
                string[] strArray = strData.Trim().Split(new char[] { ' ', '\t', '\n', '\r' });
                NumberStyles lStyle = System.Globalization.NumberStyles.None;
                switch (numberMode)
                {
                    // Binary and octal text is not accepted; the null result makes both paste
                    // paths show the wrong-format message.
                    case NumberModes.NumBin:
                    case NumberModes.NumOct:
                        return( null );
                    case NumberModes.NumDec:
                        lStyle = NumberStyles.Integer;
                        break;
                    case NumberModes.NumHex:
                        lStyle = NumberStyles.HexNumber;
                        break;
                }
                string strResult = "";
                for (int n = 0; n < strArray.Length; n++)
                {
                    // Empty entries come from runs of separators; for example, "a  b" splits into
                    // "a", "" and "b".
                    if (strArray[n].Length == 0) continue;
                    // A token longer than a field is reported and skipped rather than truncated.
                    if (strArray[n].Length > numDigits )
                    {
                        Framework.ExceptionHandler(new FormatException(), "Error", "DataEditControl", "checkFormat()", Framework.EExceptionPriority.LOW);
                        continue;
                    }
                    // int.Parse throws on text that is not a number in the chosen style, such as
                    // "x" or FILL_CHAR; the catch below turns that into null and rejects the whole
                    // paste.
                    int i = int.Parse(strArray[n], lStyle);
                    // Values are rewritten zero-padded in the notation of the current mode.
                    strResult += i.ToString((numberMode == NumberModes.NumHex ? "x" : "d") + numDigits) + ' ';
                }
                // The result ends in a space whenever it holds at least one value, and is empty
                // when no tokens were found.
                return( strResult);
            }
            catch (Exception)
            {
                return (null);
            }
        }
    
        /// <summary>
        /// Checks a field to be valid, going back to its beginning.
        /// </summary>
        /// <param name="pos">Position within field (byte)</param>
        /// <returns>Success flag</returns>
        private bool checkField(int pos)
        {
            // Positions at or past the end of the text pass, so the caret can leave the empty tail
            // freely.
            if (pos < Text.Length)
            {
                // Start of the field holding pos; for example, pos 7 with two digits gives 7 - 1 =
                // 6.
                int fieldStart = pos - pos % (numDigits + 1);

                // check if there are any unstored mask characters
                if (Text.IndexOf(FILL_CHAR, fieldStart, numDigits) >= 0) return (false);

                if (addressFormat != AddressFormats.AddressNone )
                {
                    // The value is read through the indexer with bDontCare cleared, so 'x' counts
                    // as 0 instead of producing a mask; the caller's setting is restored right
                    // after.
                    bool savedDontCare = bDontCare;
                    bDontCare = false;
                    int i = this[fieldStart / (numDigits + 1)];
                    bDontCare = savedDontCare;
                    // maxAddress is indexed like maxCharIndex, [addressFormat][addressMode], and
                    // holds the largest value a field may take; AddressNone never reaches this
                    // lookup. A larger value is reported in hex and keeps the caret in the field.
                    if (i > maxAddress[(int)addressFormat][(int)addressMode])
                    {
                        Framework.MessageBoxShow(this, String.Format("Address out of Range: 0x{0:X}\nMaximum Value: 0x{1:X}", i, maxAddress[(int)addressFormat][(int)addressMode]), "Range Checking Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return (false);
                    }
                }
            }
            return (true);
        }

        /// <summary>
        /// Remove a data field.
        /// </summary>
        /// <returns>Success</returns>
        private bool removeField()
        {
            if (this.SelectionStart < this.Text.Length)
            {
                int fieldStart = this.SelectionStart - this.SelectionStart % (numDigits + 1);
                // Removes the whole field holding the caret, separator included; for example, "0a
                // 1f 22 " with the caret at 4 becomes "0a 22 " with the caret at 3.
                textBuilder.Remove(fieldStart, numDigits + 1);
                bTextUpdate = false;
                this.Text = textBuilder.ToString();
                bTextUpdate = true;
                this.SelectionStart = fieldStart;
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Check & adjust current selection with respect to delete key
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>success flag</returns>
        private bool trimSelection(Keys key)
        {
            // lSelStart is the offset of the selection start in its field. It is recomputed after
            // an empty selection is snapped, and otherwise keeps the original offset.
            int lSelStart = SelectionStart % (numDigits + 1);

            // Selection updates stay off while the selection is rebuilt, and are enabled again
            // before the closing OnSelectionChanged for handled keys.
            bSelUpdate = false;

            // check if selection was not in sync
            if (SelectionType == RichTextBoxSelectionTypes.Empty)
            {
                // An empty selection is first put on a field boundary. For Left and Home, a caret
                // mid-field moves forward to the next field start so that its own field is
                // included; for example, caret 7 with two digits goes to 9.
                if (key == Keys.Left || key == Keys.Home)
                {
                    if (lSelStart > 0)
                    {
                        SelectionStart += numDigits + 1 - lSelStart;
                    }
                    else
                        SelectionStart -= lSelStart;
                }
                else
                {
                    // Other keys snap back to the field start; for example, caret 7 goes to 6.
                    SelectionStart -= lSelStart;
                }
                lSelStart = SelectionStart % (numDigits + 1);
                if (lSelStart != 0)
                    Framework.ExceptionHandler(new ApplicationException("Selection not in sync."), "Error", "DataEditControl", "trimSelection()", Framework.EExceptionPriority.LOW);
                // The snapped position becomes the anchor that the extending keys measure from.
                selAbsStart = SelectionStart;
            }

            // The selection start before this key; Up, Down and Delete use it.
            int startBefore = SelectionStart;

            switch (key)
            {
                // Left grows the selection by one field to the left while it lies before the
                // anchor or is empty, unless the start is within the first field; otherwise it
                // shrinks from the right. For example, caret 7 snapped to 9 gives start 6 and
                // length 3, selecting field 6..8.
                case Keys.Left:
                    if (SelectionStart < selAbsStart || SelectionLength == 0)
                    {
                        if (SelectionStart > numDigits - lSelStart)
                        {
                            SelectionStart -= numDigits + 1 - lSelStart;
                            SelectionLength += numDigits + 1 - lSelStart;
                        }
                    }
                    else
                    {
                        SelectionLength -= numDigits + 1 - lSelStart;
                    }
                    break;
                // Right shrinks a selection lying before the anchor from its left end, and
                // otherwise grows it by one field. For example, caret 7 snapped to 6 gets length
                // 3.
                case Keys.Right:
                    if (SelectionStart < selAbsStart)
                    {
                        SelectionStart += numDigits + 1 - lSelStart;
                        SelectionLength -= numDigits + 1 - lSelStart;
                    }
                    else
                    {
                        SelectionLength += numDigits + 1 - lSelStart;
                    }
                    break;
                // Down works in lines of charsPerLine characters. A selection starting more than a
                // line above the anchor loses its top line; one starting less than a line above
                // flips to start at the anchor; one starting at the anchor grows by a line, or to
                // the end of the text when less than a line remains.
                case Keys.Down:
                    if (SelectionStart < selAbsStart - charsPerLine)
                    {
                        if (SelectionLength >= charsPerLine)
                        {
                            SelectionLength -= charsPerLine;
                        }
                        SelectionStart += charsPerLine;
                    }
                    else if (SelectionStart < selAbsStart)
                    {
                        SelectionStart = selAbsStart;
                        if (TextLength >= startBefore + charsPerLine && (charsPerLine - (selAbsStart - startBefore)) >= 0)
                        {
                            SelectionLength = charsPerLine - (selAbsStart - startBefore);
                        }
                        else if ((TextLength - selAbsStart) >= 0)
                        {
                            SelectionLength = TextLength - selAbsStart;
                        }
                    }
                    else
                    {
                        SelectionStart = selAbsStart;
                        if (TextLength >= selAbsStart + charsPerLine)
                        {
                            SelectionLength += charsPerLine;
                        }
                        else if ((TextLength - selAbsStart) >= 0)
                        {
                            SelectionLength = TextLength - selAbsStart;
                        }
                    }
                    break;
                // A selection longer than a line shrinks by a line if it starts at or after the
                // anchor, or grows upward by a line, clamped at 0, if it starts before it. A
                // shorter one that starts at the anchor flips to end at the anchor, and one
                // starting before the anchor grows upward.
                case Keys.Up:
                    if (SelectionLength > charsPerLine)
                    {
                        if (SelectionStart >= selAbsStart)
                        {
                            SelectionLength -= charsPerLine;
                        }
                        else if (SelectionStart >= charsPerLine)
                        {
                            SelectionStart -= charsPerLine;
                            SelectionLength += charsPerLine;
                        }
                        else
                        {
                            SelectionStart = 0;
                            SelectionLength += startBefore;
                        }
                    }
                    else if (SelectionLength <= charsPerLine)
                    {
                        if (startBefore == selAbsStart)
                        {
                            if (selAbsStart - charsPerLine + SelectionLength > 0)
                            {
                                if (SelectionStart >= charsPerLine - SelectionLength)
                                    SelectionStart -= charsPerLine - SelectionLength;

                                if (selAbsStart - SelectionStart >= 0)
                                    SelectionLength = selAbsStart - SelectionStart;
                            }
                            else
                            {
                                SelectionStart = 0;
                                SelectionLength = selAbsStart;
                            }
                        }
                        else if (startBefore < selAbsStart)
                        {
                            if ((startBefore - charsPerLine) >= 0)
                            {
                                if (SelectionStart >= charsPerLine)
                                {
                                    SelectionStart -= charsPerLine;
                                    SelectionLength += charsPerLine;
                                }
                                else
                                {
                                    SelectionStart = 0;
                                    SelectionLength += startBefore;
                                }
                            }
                            else
                            {
                                SelectionStart = 0;
                                if (SelectionStart >= charsPerLine && (SelectionLength - startBefore) >= 0)
                                    SelectionLength = SelectionLength - startBefore;
                            }
                        }
                    }
                    else
                    {
                        if (SelectionStart >= charsPerLine)
                        {
                            SelectionStart -= charsPerLine;
                            SelectionLength += charsPerLine;
                        }
                        else
                        {
                            SelectionStart = 0;
                            SelectionLength += startBefore;
                        }
                    }
                    break;
                // Home selects from the start of the text up to the anchor.
                case Keys.Home:
                    SelectionStart = 0;
                    SelectionLength = selAbsStart;
                    break;
                // End selects from the anchor to the end of the text.
                case Keys.End:
                    SelectionStart = selAbsStart;
                    if (TextLength >= selAbsStart)
                        SelectionLength = TextLength - selAbsStart;
                    break;
                // Removes the selected characters from the mirror and writes them to Text; for
                // example, "0a 1f 22 " with start 3 and length 3 leaves "0a 22 " with the caret at
                // 3. ClearAll runs within the same span with bTextUpdate off.
                case Keys.Delete:
                    bTextUpdate = false;
                    textBuilder.Remove(SelectionStart, SelectionLength);
                    Text = textBuilder.ToString();
                    SelectionStart = startBefore;
                    // Check if an empty input data field was left. If so, clear all.
                    if (Text.Length <= NumberOfDigits + 1 && Text.Trim().Equals(inputMask.Trim()))
                    {
                        ClearAll();
                    }
                    bTextUpdate = true;
                    break;
                default:
                    return false;
            }
            // The event is raised again with updates enabled, so the SelectionChanged handler
            // snaps the new selection and records prevSelectionStart.
            bSelUpdate = true;
            this.OnSelectionChanged(EventArgs.Empty);
            return (true);
        }
        #endregion

        #region publicM
        /// <summary>
        /// ClearAll
        /// </summary>
        public void ClearAll()
        {
            // The mirror is emptied directly because callers such as Delete, Backspace and
            // NumberOfDigits call this while bTextUpdate is false, when the TextChanged handler
            // does not resync it.
            if (textBuilder != null) textBuilder.Remove(0, textBuilder.Length);
            Clear();
        }

        /// <summary>
        /// Validate data.
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Same test and counting as the Validating handler, sharing errorCnt, but it returns
            // the result instead of cancelling; success resets the count.
            int n = Text.IndexOf(FILL_CHAR);
            if( n >= 0 )
            {
                if( ++errorCnt > DEF_ERROR_COUNT )
                {
                    Framework.MessageBoxShow("Invalid data item at position " + (n / (numDigits + 1)) + ".", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    errorCnt = 0;
                }
                else
                {
                    Win32.Beep();
                }
                return(false);
            }
            errorCnt = 0;
            return(true);
        }

        /// <summary>
        /// Adapt to window size.
        /// </summary>
        public void AdaptWindow()
        {
            Graphics g = this.CreateGraphics();
            int windowWidth;
            int iClW;
            int iClH;
            int indent;
            SizeF strSize;
            double correction;
            
            iClW = ClientSize.Width;
            iClH = ClientSize.Height;

            this.SuspendLayout();

            // The sample string is measured and divided by DEF_TEST_ELEMENTS to get the width of
            // one field; this method derives cols and rows from the size, the reverse of
            // ResizeWindow.
            strSize = g.MeasureString(testStringBuilder.ToString(), Font);
            strSize.Width /= DEF_TEST_ELEMENTS;

            // For example, with a field 21.4 px wide and a client 200 px wide, 200 / floor(21.4) =
            // 9.52, which rounds up to 10 columns.
            cols = (int)Math.Ceiling(iClW / Math.Floor(strSize.Width));

            // 16 / (numDigits + 1) is integer division, giving 5 for two digits; more columns than
            // that add a correction of cols * 0.3 * numDigits - 3 pixels.
            if (cols > 16 / (numDigits + 1))
            {
                correction = cols * 0.3 * numDigits - 3;
            }
            else
            {
                correction = 0;
            }

            windowWidth = (int)Math.Ceiling(cols * strSize.Width + correction);

            // Columns are dropped until the row fits. For example, 10 columns with the correction
            // 3 need ceil(214 + 3) = 217 > 200; 9 columns need ceil(192.6 + 2.4) = 195, which
            // fits.
            while (windowWidth > iClW)
            {
                cols--;
                if( cols > 16 / (numDigits + 1))
                    correction = cols * 0.3 * numDigits - 3;
                else correction = 0;
                windowWidth = (int)Math.Ceiling(cols * strSize.Width + correction);
            } 

            // RightMargin and charsPerLine follow the fitted column count, so Shift+Up and
            // Shift+Down move by the displayed line length.
            RightMargin = windowWidth;
            charsPerLine = cols * (numDigits + 1);

            // indent is computed from the previous rows value; rows then becomes the number of
            // full text lines that fit below it.
            indent = (int)Math.Round((rows * strSize.Height) / 90 + 2);

            rows = (ClientSize.Height - indent) / (int)Math.Ceiling(strSize.Height);

            // iClH starts at the client height, and rows are dropped until rows lines plus their
            // indent fit within the client height less the indent.
            while (iClH > this.ClientSize.Height - indent)
            {
                rows--;
                indent = (int)Math.Round((rows * strSize.Height) / 90 + 2);
                iClH = (int)Math.Ceiling(rows * strSize.Height + indent);
            }

            // At least one row is kept, even if none fits.
            rows = (rows > 0)? rows : 1;

            this.ResumeLayout();
        }

        /// <summary>
        /// Sets the client size from cols and rows in the current font, the reverse of AdaptWindow;
        /// it runs on each font change.
        /// </summary>
        private void ResizeWindow()
        {
            this.SuspendLayout();

            int windowWidth;
            int windowHeight;
            int frame_width;
            int frame_height;
            int id;

            Graphics g = this.CreateGraphics();
            SizeF strSize = g.MeasureString(testStringBuilder.ToString(), Font);
            // The sample width is scaled from DEF_TEST_ELEMENTS fields to cols fields; for
            // example, 856 px * 8 / 40 = 171.2 px.
            strSize.Width *= (cols / (float)DEF_TEST_ELEMENTS);
            double correction;

            // The same correction as AdaptWindow; for example, 8 columns of two digits add 8 * 0.3
            // * 2 - 3 = 1.8, so ceil(173.0) = 173 before 22 is added.
            if (cols > 16/(numDigits + 1))
            {
                correction = ((cols * 0.3) * numDigits) - 3;
            }
            else
            {
                correction = 0;
            }

            windowWidth = (int)Math.Ceiling(strSize.Width + correction);
            windowHeight = (int)Math.Ceiling(strSize.Height * rows);

            windowWidth += 22;

            id = (int)Math.Round((rows * strSize.Height) / 90 + 2); // workaround to adjust for double-buffering
            windowHeight += id;

            // The frame sizes are the outer size minus the client size, with 12 more for the
            // width; they keep the whole control inside the parent's client area.
            frame_width = Width + 12 - ClientSize.Width;
            frame_height = Height - ClientSize.Height;

            if (Parent != null)
            {
                if (windowWidth + frame_width > Parent.ClientSize.Width)
                    windowWidth = Parent.ClientSize.Width - frame_width;
                if (windowHeight + frame_height > Parent.ClientSize.Height)
                    windowHeight = Parent.ClientSize.Height - frame_height;
            }

            // RightMargin leaves out the 22 added above, so it matches the width of the fields.
            RightMargin = windowWidth - 22;
            this.ClientSize = new Size(windowWidth, windowHeight);

            this.ResumeLayout();
        }

        /// <summary>
        /// Process keystroke.
        /// </summary>
        /// <param name="keyData">Key stuff.</param>
        /// <returns>true if key was processed.</returns>
        private bool processKey(ref Keys keyData)
        {
            if (SelectionStart < 0) SelectionStart = 0;

            // The caret's place in its field; for example, caret 7 with two digits is offset 1,
            // the second digit of the field at 6. i keeps the caret for restoring it later.
            int fieldOffset = this.SelectionStart % (numDigits + 1);
            int cur_line = this.GetLineFromCharIndex(this.SelectionStart);
            int i = this.SelectionStart;

            // Only the key code is switched on; modifiers are read from ModifierKeys or keyData
            // inside the cases. Returning false lets ProcessCmdKey hand the key to the base class,
            // and returning true consumes it.
            switch ((int)(keyData & Keys.KeyCode))
            {
                case (int)Keys.Up:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.Up);
                    }
                    else if (checkField(this.SelectionStart))
                    {
                        // Up without Shift is passed on only when the current field passes
                        // checkField and the caret is below the first line; otherwise it beeps and
                        // is consumed.
                        if (cur_line > 0) return (false);
                        else Win32.Beep();
                    }
                    else
                        Win32.Beep();
                    return (true);

                case (int)Keys.Down:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.Down);
                    }
                    else if (checkField(this.SelectionStart))
                    {
                        // Down is passed on only when a full line lies below; for example, caret
                        // 10 with charsPerLine 24 needs at least 34 characters of text.
                        if ((this.SelectionStart + charsPerLine) <= this.Text.Length) return (false);
                        else Win32.Beep();
                    }
                    else
                        Win32.Beep();
                    return (true);

                // PageUp and PageDown gain the Control modifier in keyData, which is passed by
                // reference, so the base class receives them with Control set.
                case (int)Keys.PageUp:
                case (int)Keys.PageDown:
                    keyData |= Keys.Control;
                    return (false);
                    
                case (int)Keys.Left:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.Left);
                    }
                    else
                    {
                        // Left at a field start leaves the field, so the field is validated first;
                        // moves within a field are left to the base class.
                        if (fieldOffset == 0)
                        {
                            if( checkField(this.SelectionStart) ) return (false);
                            Win32.Beep();
                        }
                        else return (false);
                    }
                    return (true);

                case (int)Keys.Right:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.Right);
                    }
                    else
                    {
                        // With two digits, only offset 0 passes straight through; Right from the
                        // last digit or the separator heads for the next field, so the field is
                        // validated first.
                        if (fieldOffset < numDigits - 1)
                        {
                            return (false);
                        }
                        else
                        {
                            if( checkField(this.SelectionStart) ) return (false);
                            Win32.Beep();
                        }
                        return (true);
                    }

                // End without Shift jumps to the end of the text once the current field is valid,
                // with the selection cleared.
                case (int)Keys.End:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.End);
                    }
                    else
                    {
                        if (checkField(this.SelectionStart))
                        {
                            this.SelectionStart = this.Text.Length;
                            this.SelectionLength = 0;
                        }
                        else
                            Win32.Beep();
                    }

                    return (true);

                // Home without Shift jumps to the start once the current field is valid.
                case (int)Keys.Home:
                    if (ModifierKeys == Keys.Shift)
                    {
                        return trimSelection(Keys.Home);
                    }
                    else
                    {
                        if (checkField(this.SelectionStart))
                            this.SelectionStart = 0;
                        else
                            Win32.Beep();
                    }
                    return (true);

                // A read-only control beeps. Shift or an existing selection deletes the selected
                // characters through trimSelection; otherwise the whole field under the caret is
                // removed, with a beep at the end of the text.
                case (int)Keys.Delete:
                    if (ReadOnly)
                    {
                        Win32.Beep();
                        return (true);
                    }
                    if( ModifierKeys == Keys.Shift || this.SelectionType != RichTextBoxSelectionTypes.Empty )
                    {
                        return trimSelection(Keys.Delete);
                    }
                    else
                    {
                        if (!removeField()) Win32.Beep();
                    }
                    return (true);

                case (int)Keys.Back:
                    // Read-only Backspace is consumed silently, unlike Delete, which beeps.
                    if (ReadOnly) return(true);

                    if (ModifierKeys == Keys.Shift || this.SelectionType != RichTextBoxSelectionTypes.Empty )
                    {
                        return trimSelection(Keys.Delete);
                    }
                    bool fieldEmpty = true;
                    if (this.SelectionStart > 0)
                    {
                        // Mid-field, the digit before the caret becomes FILL_CHAR and the caret
                        // moves back one; for example, "0a 1f " with the caret at 5 becomes "0a 1_
                        // " with the caret at 4.
                        if (fieldOffset > 0)
                        {
                            textBuilder[this.SelectionStart - 1] = FILL_CHAR;
                            bTextUpdate = false;
                            Text = textBuilder.ToString();
                            // Check if an empty input data field was left. If so, clear all.
                            if (this.Text.Length <= NumberOfDigits + 1 && this.Text.Trim().Equals(inputMask.Trim()))
                            {
                                ClearAll();
                            }
                            bTextUpdate = true;
                            this.SelectionStart = i - 1;
                        }
                        else
                        {
                            // fieldEmpty stays true when fewer than numDigits characters follow
                            // the caret, as at the end of the text.
                            if (this.SelectionStart + numDigits <= this.Text.Length)
                            {
                                string fieldText = this.Text.Substring(this.SelectionStart, numDigits);
                                for (int l = 0; l < fieldText.Length; l++)
                                {
                                    if (fieldText[l] != FILL_CHAR)
                                    {
                                        fieldEmpty = false;
                                        break;
                                    }
                                }
                            }
                            // An empty field is removed and the last digit of the previous field
                            // is blanked. For example, "0a __ " with the caret at 3 becomes "0_ "
                            // with the caret at 1; at the end of "0a 1f ", removeField finds
                            // nothing and the result is "0a 1_ " with the caret at 4.
                            if (fieldEmpty)
                            {
                                removeField();
                                // After removeField the caret is still at the field start, so the
                                // index two back is the last digit of the previous field, skipping
                                // its separator.
                                textBuilder[this.SelectionStart - 2] = FILL_CHAR;
                                bTextUpdate = false;
                                Text = textBuilder.ToString();
                                bTextUpdate = true;
                                this.SelectionStart = i - 2;
                            }
                            else
                                Win32.Beep();
                        }
                    }
                    else if (this.SelectionStart == 0)
                    {
                        // At the start of the text, Backspace only removes a first field made
                        // entirely of FILL_CHAR; for example, "__ 0a " becomes "0a ".
                        if( this.Text.Length >= numDigits)
                        {
                            string fieldText = this.Text.Substring(this.SelectionStart, numDigits);
                            for (int l = 0; l < fieldText.Length; l++)
                            {
                                if (fieldText[l] != FILL_CHAR)
                                {
                                    fieldEmpty = false;
                                    break;
                                }
                            }
                            if (fieldEmpty)
                            {
                                removeField();
                                bTextUpdate = false;
                                Text = textBuilder.ToString();
                                bTextUpdate = true;
                            }
                            else
                            {
                                Win32.Beep();
                            }
                        }
                        else
                        {
                            Win32.Beep();
                        }
                    }
                    return (true);

                // Tab leaves the field, so it is validated first; a failing field keeps the caret
                // and consumes the key without a beep.
                case (int)Keys.Tab:
                    if( checkField(this.SelectionStart) == false ) return(true);
                    // Shift is read from keyData here. Shift+Tab goes to the start of the current
                    // field when mid-field, otherwise to the previous field start; for example,
                    // with two digits, caret 7 goes to 6, caret 6 goes to 3, and caret 2 beeps.
                    if ((keyData & Keys.Shift) != 0)
                    {
                        if (this.SelectionStart >= numDigits + 1)
                        {
                            if (fieldOffset > 0)
                            {
                                this.SelectionStart -= fieldOffset;
                            }
                            else
                            {
                                this.SelectionStart -= numDigits + 1;
                            }
                        }
                        else
                        {
                            Win32.Beep();
                        }
                    }
                    else
                    {
                        // Tab moves to the next field start while one exists. For example, with
                        // "0a 1f ", caret 3 < 6 - 2 moves to 6, the end of the text where typing
                        // starts a new field, and caret 4 beeps.
                        if (this.SelectionStart < this.Text.Length - numDigits)
                            this.SelectionStart += numDigits + 1 - fieldOffset;
                        else
                            Win32.Beep();
                    }
                    return (true);

                // Insert adds an empty field after validating the current one; read-only controls
                // and invalid fields beep.
                case (int)Keys.Insert:
                    if (this.ReadOnly)
                    {
                        Win32.Beep();
                        return (true);
                    }
                    if (checkField(this.SelectionStart) == false)
                    {
                        Win32.Beep();
                        return (true);
                    }

                    // The limit is maxElements whole fields; for example, with 64 elements of two
                    // digits, text of 190 characters already warns, because another field would
                    // pass 192.
                    if (this.Text.Length + numDigits + 1 > maxElements * (numDigits + 1))
                    {
                        OnWarning(new WarningEventArgs("Maximum allowed number of data items (" + maxElements + ") reached."));
                    }
                    else
                    {
                        // The new field goes on the next field boundary, after the caret's field
                        // when the caret is mid-field; for example, caret 4 with two digits
                        // inserts at 6.
                        if (fieldOffset > 0)
                        {
                            i = this.SelectionStart + numDigits + 1 - fieldOffset;
                        }
                        else
                        {
                            i = this.SelectionStart;
                        }
                        if (i < this.Text.Length)
                        {
                            textBuilder.Insert(i, inputMask); 
                        }
                        else
                        {
                            textBuilder.Append(inputMask); 
                        }
                        // From the insertion point on, '\n' characters in the mirror are turned
                        // into spaces, so the mirror keeps one-character separators.
                        if( i < textBuilder.Length )
                            textBuilder.Replace('\n', ' ', i, textBuilder.Length - i);
                        bTextUpdate = false;
                        this.Text = textBuilder.ToString();
                        bTextUpdate = true;
                        // The caret lands on the first blank digit of the new field.
                        this.SelectionStart = i;
                    }
                    return (true);

                default:
                    char ch;
                    
                    // A read-only control consumes every remaining key; only Ctrl+C acts, copying
                    // the selected text.
                    if (ReadOnly)
                    {
                        ch = (char)(keyData & Keys.KeyCode);
                        if ((keyData & Keys.Modifiers) != 0 && ModifierKeys != Keys.Shift && ModifierKeys == Keys.Control)
                        {
                            switch (ch)
                            {
                                case 'C':
                                case 'c':
                                    Clipboard.SetDataObject(this.SelectedText);
                                    break;
                            }
                        }
                        
                        return true;
                    }
                    // Keys.NumPad0 to NumPad9 are 96 to 105 and Keys.D0 to D9 are 48 to 57, so
                    // subtracting 48 turns a keypad digit into the top-row key whose code is the
                    // character '0' to '9'. Modifier bits raise keyData, so only keypad digits
                    // pressed without modifiers fall in this range.
                    if ((int)keyData >= 96 && (int)keyData <= 105)
                    {
                        keyData -= 48;                        
                    }

                    // The key code is used as the character; letter keys have the codes of 'A' to
                    // 'Z', which are lowered further down.
                    ch = (char)(keyData & Keys.KeyCode);

                    // Combinations with Control or Alt end here. Ctrl+V pastes, and every other
                    // combination returns false so the base class handles it.
                    if ((keyData & Keys.Modifiers) != 0 && ModifierKeys != Keys.Shift)
                    {
                        if (ModifierKeys == Keys.Control)
                        {
                            switch (ch)
                            {
                                case 'V':
                                case 'v':
                                    {
                                        string strInput;
                                        string strTmp;

                                        // Get data from clipboard
                                        IDataObject iData = Clipboard.GetDataObject();
                                        if (iData.GetDataPresent(DataFormats.Text))
                                        {
                                            strInput = ((string)iData.GetData(DataFormats.Text)).Trim();
                                            if ((strTmp = checkFormat(strInput)) == null)
                                            {
                                                Framework.MessageBoxShow(this, "Unable to paste from clipboard:\nWrong number format in \"" + strInput + "\"", "Clipboard Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                            else
                                            {
                                                if (this.TextLength + strTmp.Length > this.MaxLength)
                                                {
                                                    Framework.MessageBoxShow(this, "Unable to paste from clipboard:\nMaximum allowed number of data items (" + maxElements + ") would be exceeded.", "Clipboard Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }
                                                else
                                                {
                                                    // As in PasteFormatted, a caret inside a field moves
                                                    // to the next field start; a trailing space is added
                                                    // if the pasted fields lack one.
                                                    if (fieldOffset > 0) this.SelectionStart += numDigits + 1 - fieldOffset;
                                                    if (strTmp.Length > 0 && strTmp[strTmp.Length - 1] != ' ') strTmp += ' ';
                                                    if (this.SelectionLength > 0)
                                                    {
                                                        textBuilder.Remove(this.SelectionStart, this.SelectionLength);
                                                        textBuilder.Insert(this.SelectionStart, strTmp);
                                                    }
                                                    else
                                                    {
                                                        textBuilder.Insert(this.SelectionStart, strTmp);
                                                    }
                                                    bTextUpdate = false;
                                                    this.Text = textBuilder.ToString();
                                                    bTextUpdate = true;
                                                    // The caret ends past the pasted data, measured from
                                                    // the original caret; for example, caret 3 and
                                                    // pasted "0a 1f " give 9.
                                                    this.SelectionStart = i + strTmp.Length;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Framework.MessageBoxShow(this, "Cannot copy data from clipboard: wrong format.", "Data Format Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                    return (true);
                            }
                        }
                        return (false);
                    }

                    // Lowercase makes 'A' to 'F' match the hex charset and turns 'X' into the
                    // don't-care 'x'.
                    ch = char.ToLower(ch);

                    // Inside the text the typed digit overwrites a position; past the end it
                    // starts a new field.
                    if (this.SelectionStart < textBuilder.Length)
                    {
                        // Only digit positions take input; the separator position, fieldOffset ==
                        // numDigits, beeps for unmodified keys.
                        if (fieldOffset < numDigits)
                        {
                            if( checkChar(ch, fieldOffset) )
                            {
                                // Typing over a selection first deletes it with trimSelection,
                                // which leaves the caret at the selection start, then inserts an
                                // empty field there for the digit to land in.
                                if (this.SelectionLength > 0)
                                {
                                    trimSelection(Keys.Delete);
                                    textBuilder.Insert(this.SelectionStart, inputMask);
                                }
                                textBuilder[this.SelectionStart] = ch;
                                bTextUpdate = false;
                                Text = textBuilder.ToString();
                                bTextUpdate = true;
                                this.SelectionStart = i;
                                // After the last digit of a valid field the caret skips the
                                // separator. For example, with "0a 1f ", typing '2' at 3 gives "0a
                                // 2f " and caret 4; typing '3' at 4 gives "0a 23 " and caret 6.
                                if (fieldOffset == numDigits - 1 && checkField(this.SelectionStart))
                                    i += 2;
                                else
                                    i++;
                                // The caret is clamped to the text length, so skipping past the
                                // last separator stops at the end.
                                if (i > this.Text.Length) i = this.Text.Length;
                                this.SelectionStart = i;
                            }
                            else if( ((int)ModifierKeys & (~((int)Keys.Shift))) == 0 && keyData.ToString().IndexOf("Lock") < 0 && (keyData & Keys.KeyCode) != Keys.ShiftKey )
                            {
                                Win32.Beep();
                            }
                        }
                        else if((int)ModifierKeys == 0 && keyData.ToString().IndexOf("Lock") < 0)
                        {
                            Win32.Beep();
                        }
                    }
                    else
                    {
                        // At or past the end, a new field is only started while another field fits
                        // under maxElements.
                        if (this.Text.Length + numDigits + 1 > maxElements * (numDigits + 1))
                        {
                            OnWarning(new WarningEventArgs("Maximum allowed number of data items (" + maxElements + ") reached."));
                        }
                        else if( checkChar(ch, fieldOffset) )
                        { 
                            if (this.SelectionLength > 0)
                            {
                                trimSelection(Keys.Delete);
                            }
                            // An empty field is appended and the digit is written at the caret;
                            // for example, "0a " with the caret at 3 and 'b' typed gives "0a b_ "
                            // with the caret at 4.
                            textBuilder.Append(inputMask);
                            if( i < textBuilder.Length )
                                textBuilder.Replace('\n', ' ', i, textBuilder.Length - i);
                            textBuilder[i++] = ch;
                            bTextUpdate = false;
                            Text = textBuilder.ToString();
                            bTextUpdate = true;
                            this.SelectionStart = i;
                        }
                        else if((int)ModifierKeys == 0 && keyData.ToString().IndexOf("Lock") < 0)
                        {
                            Win32.Beep();
                        }
                    }
                    return (true);
            }
        }
        #endregion
    }
}
