namespace brabevex.I2cStudio
{
    using System;

    /// <summary>
    /// Class used to provide arguments for the windows layout types
    /// </summary>
    public class ToolbarChangeEventArgs : EventArgs 
    {
        private ToolBarControl.ETfwLayout m_type_layout;

        /// <summary>
        /// Access to the new layout type.
        /// </summary>
        public ToolBarControl.ETfwLayout TypeLayout
        {
            get
            {
                return m_type_layout;
            }
        }

        /// <summary>
        /// Constructor to create a new object.
        /// </summary>
        /// <param name="type_layout"></param>
        public ToolbarChangeEventArgs(ToolBarControl.ETfwLayout type_layout)
        {
            this.m_type_layout = type_layout;
        }
    } // class ToolbarChangeEventArgs. 
}
