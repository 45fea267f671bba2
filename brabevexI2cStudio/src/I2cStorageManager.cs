/*
 * Defines an error type for XML storage failures, a typed list of I2cAddress values kept in an
 * untyped ArrayList, and a holder for the text, caption, buttons, icon and default button of a
 * Windows Forms message box. The list's methods accept only I2cAddress and the indexer casts on
 * read. The dialog holder fills every setting with a default before any constructor arguments are
 * applied.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using brabevex;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    #region exception handling

    /// <summary>
    /// Adds nothing beyond the message passed to the ApplicationException base.
    /// </summary>
    public class XmlStorageException : ApplicationException
    {
        public XmlStorageException(string s) : base(s)
        {
        }
    }

    #endregion

    public class I2cAddressList
    {
        private ArrayList m_address_list;

        /// <summary>
        /// An index outside 0 to Count() - 1 raises the ArrayList's ArgumentOutOfRangeException.
        /// </summary>
        public I2cAddress this[int index]
        {
            get { return (I2cAddress)m_address_list[index]; }
            set { m_address_list[index] = value; }
        }

        public void Add(I2cAddress address)
        {
            m_address_list.Add(address);
        }

        /// <summary>
        /// A method, not a property, returning the number of stored addresses.
        /// </summary>
        public int Count()
        {
            return m_address_list.Count;
        }
        
        /// <summary>
        /// Removes only the first element equal to the given address, and does nothing if none
        /// matches.
        /// </summary>
        public void Remove(I2cAddress address)
        {
            m_address_list.Remove(address);
        }

        public void RemoveAt(int index)
        {
            m_address_list.RemoveAt(index);
        }

        public void Clear()
        {
            m_address_list.Clear();
        }

        public bool Contains(I2cAddress address)
        {
            return m_address_list.Contains(address);
        }

        public I2cAddressList()
        {
            m_address_list = new ArrayList();
        }
    }

	#region dialog values class definition

	public class DialogValues
	{
		public string text;
		
		public string caption;
		
		public System.Windows.Forms.MessageBoxButtons buttons;
		
		public System.Windows.Forms.MessageBoxIcon icon;
		
		public System.Windows.Forms.MessageBoxDefaultButton defaultButton;

		/// <summary>
		/// Defaults are empty text and caption, an OK button, the asterisk icon and the first
		/// button as default.
		/// </summary>
		public DialogValues()
		{
			text = string.Empty;
			caption = string.Empty;
			buttons = System.Windows.Forms.MessageBoxButtons.OK;
			icon = System.Windows.Forms.MessageBoxIcon.Asterisk;
			defaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button1;
		}

		public DialogValues(string text) : this()
		{
			this.text = text;
		}

		/// <summary>
		/// Chaining to this() keeps the defaults for every field not passed, so a call with text
		/// and caption alone yields an OK box with the asterisk icon.
		/// </summary>
		public DialogValues(string text, string caption) : this()
		{
			this.text = text;
			this.caption = caption; 
		}

		public DialogValues(string text, string caption, 
			System.Windows.Forms.MessageBoxButtons buttons) : this()
		{
			this.text = text;
			this.caption = caption;
			this.buttons = buttons;
		}

		public DialogValues(string text, string caption, 
			System.Windows.Forms.MessageBoxButtons buttons, 
			System.Windows.Forms.MessageBoxIcon icon) :this()
		{
			this.text = text;
			this.caption = caption;
			this.buttons = buttons;
			this.icon = icon;
		}

		public DialogValues(string text, string caption, 
			System.Windows.Forms.MessageBoxButtons buttons, 
			System.Windows.Forms.MessageBoxIcon icon, 
			System.Windows.Forms.MessageBoxDefaultButton defaultButton) : this()
		{
			this.text = text;
			this.caption = caption;
			this.buttons = buttons;
			this.icon = icon;
			this.defaultButton = defaultButton;
		}
	}
	#endregion
}
