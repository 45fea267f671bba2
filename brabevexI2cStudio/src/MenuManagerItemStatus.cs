/*
 * Holds three independent flags, visible, enabled and checked, as plain get/set properties with no
 * logic or change notification.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class MenuManagerItemStatus
    {
        private bool m_visible;
        private bool m_enabled;
        private bool m_check;

        public bool Check
        {
            get { return m_check; }
            set { m_check = value; }
        }
        
        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }
        
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }
        
        /// <summary>
        /// All three flags start false, the default for bool fields.
        /// </summary>
        public MenuManagerItemStatus()
        {
        }
    }
}
