using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class LicenseDialog : Form
    {
        string m_license_text = "";
        const string m_license_text_e = "This version of brabevex I2C Studio requires a service contract until at least:";
        const string m_license_text_g = "Diese Version des brabevex I2C Studios benötigt einen Wartungsvertrag bis zum:";

        /// <summary>
        /// These values index m_license_type_e and m_license_type_g. All three must stay in the
        /// same order.
        /// </summary>
        enum m_license_enum {  DEMO, UNLIMIT, NOT_AVAIL};
        string[] m_license_type = null;
        string[] m_license_type_e = {"Demo license", "Unlimited", "Feature not available"};
        string[] m_license_type_g = {"Demo Lizenz", "Unbegrenzt", "Eigenschaft nicht verfügbar"};

        string m_item_toolTipText = "";
        const string m_item_toolTip_e = "This feature cannot be used with this version of brabevex I2C Studio\r" +
                                        "\nbecause your service contract has expired. Please contact\r" +
                                        "\nsales@vendor.example to renew your service contract.";
        const string m_item_toolTip_g = "Diese Eigenschaft kann mit dieser Version von brabevex I2C Studio\r" +
                                        "\nnicht genutzt werden, da der Wartungsvertrag abgelaufen ist. Bitte wenden\r" +
                                        "\nSie Sich an sales@vendor.example um den Wartungsvertrag zu erneuern.";

        static bool m_no_update = false;
        string m_formated_licence_code;

        public LicenseDialog()
        {
            this.InitializeComponent();

            // The language is chosen once, here. Texts do not follow a language change while the
            // dialog is open.
            if (Language.IsGerman)
            {
                m_license_text = m_license_text_g;
                m_license_type = m_license_type_g;
                m_item_toolTipText = m_item_toolTip_g;
            } else
            {
                m_license_text = m_license_text_e;
                m_license_type = m_license_type_e;
                m_item_toolTipText = m_item_toolTip_e;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            String required_service_contract;
            // This Board is opened only to read the contract date this software version needs. It
            // is disposed right away.
            using (brabevex.I2cApi.DotNet.Board board = new brabevex.I2cApi.DotNet.Board())
            {
                required_service_contract = board.RequiredServiceContract.ToShortDateString();
            }

            m_lbl_req_license.Text = String.Format(m_license_text + " {0}.", required_service_contract);
        }

        /// <summary>
        /// Set the list of available devices for 
        /// For each device in this list the license can be set
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public brabevex.I2cApi.DotNet.BoardRemote.Schedulers SchedulerList
        {
            set { m_select_board.SchedulerList = value; }
            get { return m_select_board.SchedulerList; }
        }

        /// <summary>
        /// Text from the license type in case of a demo license or unlimited
        /// </summary>
        /// <param name="months">contract</param>
        /// <param name="demo_license">flag, if device supports license </param>
        /// <returns></returns>
        string GetServiceContractString(DateTime months, bool demo_license)
        {
            // The demo flag is checked before the date, so a demo device always shows the demo
            // text, whatever its date.
            if (demo_license)
                return m_license_type[(int)m_license_enum.DEMO];
            else if (brabevex.I2cApi.DotNet.ServiceContracts.IsUnlimited(months))
                return m_license_type[(int)m_license_enum.UNLIMIT];
            else if (brabevex.I2cApi.DotNet.ServiceContracts.IsNotAvailable(months))
                return m_license_type[(int)m_license_enum.NOT_AVAIL];
            else return months.ToShortDateString();
        }

        void AddItemToListView(String name, DateTime months, brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
        {
            ListViewItem itm = new ListViewItem();

            // A feature counts as usable when its date is on or after the date the hardware
            // requires. Equal dates count as available.
            if (months >= hwinfo.RequiredServiceContract)
            {
                // Key names must match the ones given to m_imagelist_licenses. The item text stays
                // empty, so the first column shows only the icon.
                itm.ImageKey = "available";
                itm.ToolTipText = ""; // empty string means do not display tooltip
            }
            else
            {
                itm.ImageKey = "not_available";
                itm.ToolTipText = m_item_toolTipText;
            }

            itm.SubItems.Add(name);
            itm.SubItems.Add(this.GetServiceContractString(months, hwinfo.DemoLicense));

            m_listview_licenses.Items.Add(itm);
        }

        /// <summary>
        /// Adds the available licenses to the list while the highest license is shown at the top
        /// </summary>
        /// <param name="hwinfo"></param>
        void FillListView(brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
        {
            m_listview_licenses.Items.Clear();

            // With no device, the list is left empty and disabled.
            if (hwinfo == null)
            {
                m_listview_licenses.Enabled = false;
                return;
            }
            else m_listview_licenses.Enabled = true;

            // The rows are listed in a fixed order for each board type. A type not listed here
            // gives an empty list that is still enabled.
            switch (hwinfo.BoardType)
            {
                case brabevex.I2cApi.DotNet.BoardType.CONNII:
                    this.AddItemToListView("Master", hwinfo.ServiceContract.Master, hwinfo);
                    this.AddItemToListView("Labview", hwinfo.ServiceContract.Labview, hwinfo);
                    break;
                case brabevex.I2cApi.DotNet.BoardType.CONNII_MM:
                    this.AddItemToListView("Master", hwinfo.ServiceContract.Master, hwinfo);
                    this.AddItemToListView("Tracer", hwinfo.ServiceContract.Tracer, hwinfo);
                    this.AddItemToListView("Labview", hwinfo.ServiceContract.Labview, hwinfo);
                    break;
                case brabevex.I2cApi.DotNet.BoardType.TRACII_XL:
                    this.AddItemToListView("Master", hwinfo.ServiceContract.Master, hwinfo);
                    this.AddItemToListView("Tracer", hwinfo.ServiceContract.Tracer, hwinfo);
                    this.AddItemToListView("Labview", hwinfo.ServiceContract.Labview, hwinfo);
                    break;
                case brabevex.I2cApi.DotNet.BoardType.CONNII_MM2:
                    this.AddItemToListView("Master", hwinfo.ServiceContract.Master, hwinfo);
                    this.AddItemToListView("Master High-Speed", hwinfo.ServiceContract.MasterHs, hwinfo);
                    this.AddItemToListView("Tracer", hwinfo.ServiceContract.Tracer, hwinfo);
                    this.AddItemToListView("ADC", hwinfo.ServiceContract.Adc, hwinfo);
                    this.AddItemToListView("Labview", hwinfo.ServiceContract.Labview, hwinfo);
                    break;
                case brabevex.I2cApi.DotNet.BoardType.DUMMY:
                    this.AddItemToListView("Master", hwinfo.ServiceContract.Master, hwinfo);
                    this.AddItemToListView("Master High-Speed", hwinfo.ServiceContract.MasterHs, hwinfo);
                    this.AddItemToListView("Tracer", hwinfo.ServiceContract.Tracer, hwinfo);
                    this.AddItemToListView("ADC", hwinfo.ServiceContract.Adc, hwinfo);
                    this.AddItemToListView("Negative Tester", hwinfo.ServiceContract.NegativeTester, hwinfo);
                    this.AddItemToListView("Labview", hwinfo.ServiceContract.Labview, hwinfo);
                    break;
            }
        }

        /// <summary>
        /// Converts the string containing the part license code into
        /// a byte array
        /// </summary>
        /// <param name="str">license string</param>
        /// <returns>license as byte array</returns>
        byte[] ConvertStringToByteArray(string str)
        {
            // Split() with no arguments splits on any whitespace, so line breaks separate bytes
            // too. Empty tokens, non-hex tokens and values above FF fail TryParse and are dropped
            // without notice.
            string[] parts = str.Trim().Split();
            List<byte> byte_list = new List<byte>();

            foreach (string byte_str in parts)
            {
                byte byte_value;
                if (Byte.TryParse(byte_str, System.Globalization.NumberStyles.HexNumber, null, out byte_value))
                {
                    byte_list.Add(byte_value);
                }
            }

            return byte_list.ToArray();
        }

        /// <summary>
        /// Is the license format valid ?
        /// </summary>
        /// <param name="str">license code</param>
        /// <param name="hwinfo">identification info of the selected device</param>
        /// <returns>true = valid, false = invalid</returns>
        bool IsValidCode(string str, brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
        {
            if (hwinfo == null)  return false;

            ConvertStringToByteArray(str);

            int line_len = GetLicenceCodeLength(hwinfo);

            // A line is valid only when it parses to exactly the device's number of bytes.
            // Example: 9 for the CONNII family, so 8 or 10 bytes are rejected.
            if (ConvertStringToByteArray(str).Length == line_len)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// How many hex values are on one code line depends on the connected device
        /// </summary>
        /// <param name="hwinfo">identification info of the selected device</param>
        /// <returns>Number of bytes</returns>
        int GetLicenceCodeLength(brabevex.I2cApi.DotNet.HardwareInfo hwinfo)
        {
            // 15 bytes is the default for a null device and for every type not listed below, such
            // as TRACII_XL and DUMMY.
            int line_len = 15;

            if (hwinfo != null)
            {
                switch (hwinfo.BoardType)
                {
                    case brabevex.I2cApi.DotNet.BoardType.CONNII:
                    case brabevex.I2cApi.DotNet.BoardType.CONNII_MM:
                    case brabevex.I2cApi.DotNet.BoardType.CONNII_MM2:
                        line_len = 9;
                        break; 
                }
            } 
          
            return line_len;
        }

        /// <summary>
        /// The selected devices type has been changed
        /// </summary>
        private void m_select_board_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                brabevex.I2cApi.DotNet.HardwareInfo hwinfo = m_select_board.GetHardwareInfo();

                this.FillListView(hwinfo);

                if (hwinfo == null)
                {
                    m_textbox_licenses.Enabled = false;
                    m_button_paste.Enabled = false;
                }
                else
                {
                    m_textbox_licenses.Enabled = true;
                    m_button_paste.Enabled = true;
                }

                // The line length depends on the board type, so the current text is reformatted
                // for the new device.
                m_textbox_licenses_TextChanged(this, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG);
            }
        }

        /// <summary>
        /// Set button has been pressed
        /// </summary>
        private void m_button_set_Click(object sender, EventArgs e)
        {
            UInt16 serial_number = 0;
            brabevex.I2cApi.DotNet.BoardType type;

            // Disabling the form blocks a second click and any edits while writing. The finally
            // block always re-enables it.
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                string[] str_array_of_licences = m_textbox_licenses.Lines;
                List<byte[]> licence_list = new List<byte[]>();

                // get a list of all valid licenses from the text 
                using (brabevex.I2cApi.DotNet.Board board = m_select_board.CreateBoard())
                {
                    // Lines that do not parse to the right byte count are skipped without a
                    // message. If no line is valid, nothing is written to the device.
                    foreach (string licence_id in str_array_of_licences)
                    {
                        if (IsValidCode(licence_id, board.HardwareInfoOfOpenBoard))
                        {
                            licence_list.Add(ConvertStringToByteArray(licence_id));
                        }
                    }

                    // write all licenses to the device
                    for (int i = 0; i < licence_list.Count; i++)
                    {
                        bool last;

                        // Only the final code is stored with last = true.
                        if (i + 1 == licence_list.Count) last = true;
                        else last = false;

                        board.StoreLicenseData(licence_list[i], last);
                    }

                    // Type and serial number are read while the board is still open. The list is
                    // then refreshed through a separate BoardRemote after this board is disposed.
                    type = board.HardwareInfoOfOpenBoard.BoardType;
                    serial_number = board.HardwareInfoOfOpenBoard.SerialNumber;
                }

                // We have to read back the Master license, that is not a part license, but indicates the device 
                // licensing state. The information will be shown in the License List Dialog.
                using (brabevex.I2cApi.DotNet.BoardRemote brd = new brabevex.I2cApi.DotNet.BoardRemote())
                {
                    // With an unknown type or a zero serial number, the list is not refreshed and
                    // the entered text is kept.
                    if ((Enum.IsDefined(typeof(brabevex.I2cApi.DotNet.BoardType), type)) && (serial_number != 0))
                    {
                        brabevex.I2cApi.DotNet.HardwareInfo hw_info = brd.GetHardwareInfo(type, serial_number);
                        this.FillListView(hw_info);
                        m_textbox_licenses.Clear();
                    }
                }
            }
            catch (brabevex.I2cApi.DotNet.ExceptionLicenseData ex_ld)
            {
                ExceptionHandling.HandleException(ex_ld, ExceptionHandling.OutputMode.SHOW);
            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
 
        /// <summary>
        /// Paste license from clipboard
        /// </summary>
        private void m_button_paste_Click(object sender, EventArgs e)
        {
            try
            {
                string clipboard = Clipboard.GetText();
                if (clipboard == null)
                {
                    m_textbox_licenses.Clear();
                }
                else
                {
                    // Blank lines in the clipboard text are dropped.
                    string[] lines = clipboard.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    m_textbox_licenses.Lines = lines;
                    // correct the text into a valid format while pasting
                    m_textbox_licenses_Leave(this, EventArgs.Empty);
                }

            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        /// <summary>
        /// The licence text has been modified
        /// </summary>
        private void m_textbox_licenses_TextChanged(object sender, EventArgs e)
        {
            ChangedLicenceId();
        }

        /// <summary>
        /// The licence text has been existed
        /// </summary>
        private void m_textbox_licenses_Leave(object sender, EventArgs e)
        {
            try
            {
                // set the cursor to the end of the text after a change
                int text_len = m_textbox_licenses.Text.Length;
                m_textbox_licenses.SelectionStart = text_len;
                ChangedLicenceId();
            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG);
            }

        }

        /// <summary>
        /// The license id has been changed and the format has to be corrected
        /// Additionally it is checked, if the license is valid
        /// </summary>
        private void ChangedLicenceId()
        {
            try
            {
               if (m_no_update == false)
                {
                    // Writing Text below raises TextChanged, which comes back here. The flag makes
                    // that nested call do nothing. Being static, it is shared by every instance of
                    // the dialog.
                    m_no_update = true;

                    brabevex.I2cApi.DotNet.HardwareInfo hwinfo = m_select_board.GetHardwareInfo();
                    int position;
                    // When no device is selected, the default line length is used.
                    int line_length = GetLicenceCodeLength(null);
                    if (hwinfo != null)
                    {
                        line_length = GetLicenceCodeLength(hwinfo);
                    }

                    string licence_code = m_textbox_licenses.Text;
                    position = m_textbox_licenses.SelectionStart;

                    string licence_code_new = CheckFormatLicenceCode(licence_code, line_length);
                    
                    if (licence_code.CompareTo(licence_code_new) != 0)
                    {
                        m_formated_licence_code = licence_code_new;
                        // only if the end of the text has been changed, set the cursor at the end
                        if (position == licence_code.Length)
                        {
                            // overwrite the text in the box
                            m_textbox_licenses.Text = licence_code_new;
                            m_textbox_licenses.SelectionStart = licence_code_new.Length;
                            m_textbox_licenses.SelectionLength = 0;
                        }
                    }
                    // check for vaild entries in the line
                    string[] licences = licence_code.Split('\r');
                    hwinfo = m_select_board.GetHardwareInfo();
                    if (hwinfo != null)
                    {
                        foreach (string line in licences)
                        {
                            IsValidCode(line, hwinfo);
                        }
                    }
                    m_no_update = false;
                }
            }
            catch (Exception exc)
            {
                ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.LOG);
                // Cleared here too, so that one failed pass does not stop all later formatting.
                m_no_update = false;
            }
        }

        /// <summary>
        /// The format of the license code has to be checked and corrected
        /// </summary>
        /// <param name="str">the text in the licence box</param>
        /// <param name="line_len">line length</param>
        /// <returns>string with corrected format</returns>
        /// 
        private string CheckFormatLicenceCode(string str, int line_len)
        {
            // Keeps only hex digits, upper-cased, and regroups them into two-digit bytes with
            // line_len bytes per line. Example: "ab-c" becomes "AB C". A trailing single digit
            // stays on its own, so the next keystroke can complete it ("AB CD").
            char char_value;
            string str_return = "";
            string str_input = "";
            char[] arr = str.ToCharArray();

            // find and copy all valid characters
            foreach (char new_char in str)
            {
                char_value = Char.ToUpper(new_char);
                if (((char_value >= '0') && (char_value <= '9')) || ((char_value >= 'A') && (char_value <= 'F')))
                {
                    str_input += char_value;
                }
            }

            while (str_input.Length >= 1)
            {
                // insert empty space if the byte fragment contains a single character
                if (str_input.Length == 1)
                    str_input += " ";

                // copy and add valid characters from str_input to str_return
                str_return = AddElementToLincenceString(str_return, str_input.Substring(0, 2), line_len);

                // remove the inserted bytes
                str_input = str_input.Substring(2, str_input.Length - 2);
            }

            return str_return;
        }

        /// <summary>
        /// Add new valid character or new line to the licence string
        /// </summary>
        /// <param name="str">source string</param>
        /// <param name="new_element">a single byte fragment</param>
        /// <param name="line_len">line length</param>
        /// <returns></returns>
        string AddElementToLincenceString(string str, string new_element, int line_len)
        {
            // Appends one byte to the formatted text. A space goes in only when the last two
            // characters are both non-space, meaning a whole byte ends the string.
            string str_return = str;
            new_element = new_element.Trim();

            char[] arr = str.ToCharArray();
            int end_of_str = arr.Length - 1;

            // add a space between the bytes
            if ((arr.Length >= 2) && (arr[end_of_str] != ' '))
            {
                if ((arr[end_of_str - 1] != ' ') && (arr[end_of_str - 1] != '\x10'))
                {
                    str_return += " ";
                }
            }

            // after the line length has been reached add a new line
            if (((str.Replace("\r\n", " ").Split(' ').Length % line_len) == 0) && (arr[end_of_str - 2] == ' '))
            {
                str_return = str_return.Trim();
                str_return += "\r\n";
            }

            str_return += new_element;

            return str_return;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (m_select_board != null)
            {
                // The field is set to null so that a second Dispose call skips it.
                m_select_board.Dispose();
                m_select_board = null;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
