using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// I2cStudioDocList.
    /// This class is a list container for the opened I2cStudio file class.
    /// </summary>
    public class I2cStudioDocList:IDisposable
    {
        #region Constructor
        // ********************************************************************************* //
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public I2cStudioDocList()
        {
            m_doc_list = new List<I2cStudioDoc>();
        }
        #endregion

        #region Implementation of IDisposable
        // ********************************************************************************* //
        /// <summary>
        /// Releasing data.
        /// </summary>
        public void Dispose()
        {   // Dispose I2cStudio file class objects.
            Dispose(true);
        }
        // ********************************************************************************* //
        /// <summary>
        /// Releasing data.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            { // Get rid of managed resources. 
                if (m_doc_list != null)
                {
                    for (int loop = 0; loop < m_doc_list.Count; loop++)
                    {
                        // Each document is disposed, but the list itself is kept and not cleared,
                        // so the entries stay in it after Dispose.
                        this[loop].Dispose();
                    }
                }
            }
        }
        #endregion

        #region Public Properties
        // ********************************************************************************* //
        /// <summary>
        /// Indexer to access each I2cStudio file from the list.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public I2cStudioDoc this[int index]
        {
            get
            {
                // Bounds are checked here so callers get an error that names this class instead of
                // the generic List message.
                if (index >= 0 && index < m_doc_list.Count)
                    return m_doc_list[index];
                else
                    throw new System.ArgumentOutOfRangeException("index", "Index was out of range in class 'I2cStudioDocList'");
            }

            set
            {
                if (index >= 0 && index < m_doc_list.Count)
                    m_doc_list[index] = value;
                else
                    throw new System.ArgumentOutOfRangeException("index", "Index was out of range in class 'I2cStudioDocList'");
            }
        }
        // ********************************************************************************* //
        /// <summary>
        /// Access the number of the files in list.
        /// </summary>
        public int Count
        {
            get
            {
                return m_doc_list.Count;
            }
        }
        #endregion

        #region Public Methods
        // ********************************************************************************* //
        /// <summary>
        /// Seek method to find and object in the list.
        /// </summary>
        /// <param name="fw"></param>
        /// <returns></returns>
        public I2cStudioDoc Seek(FunctionWindow fw)
        {
            if (fw != null)
            {
                for (int loop = 0; loop < m_doc_list.Count; loop++)
                {
                    // Returns the first match only; a window linked to several documents finds
                    // only the earliest.
                    if (this[loop].Window != null && this[loop].Window.Equals(fw))
                        return m_doc_list[loop];
                }
            }
            return null;
        }
        // ********************************************************************************* //
        /// <summary>
        /// Seek method to find and object in the list.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public I2cStudioDoc Seek(TreeNode node)
        {
            if (node != null)
            {
                for (int loop = 0; loop < m_doc_list.Count; loop++)
                {
                    if (this[loop].IsTreeNode != null && this[loop].IsTreeNode.Equals(node))
                        return m_doc_list[loop];
                }
            }
            return null;
        }
        // ********************************************************************************* //
        /// <summary>
        /// Seek method to find and object in the list by filename.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public I2cStudioDoc Seek(string filename)
        {
            if (filename != null)
            {
                // Only the part after the last backslash is compared, so a full path matches a
                // document that stores only its file name. Forward slashes are not stripped.
                if (filename.LastIndexOf('\\') != -1)
                    filename = filename.Substring(filename.LastIndexOf('\\') + 1, filename.Length - filename.LastIndexOf('\\') - 1); 
                for (int loop = 0; loop < m_doc_list.Count; loop++)
                {
                    // The match ignores case through ToLower, which depends on the current
                    // culture.
                    if(this[loop].Filename != null && this[loop].Filename.ToLower().Equals(filename.ToLower()))
                        return m_doc_list[loop];
                }
            }
            return null;
        }
        // ********************************************************************************* //
        /// <summary>
        /// Add a new element in the list.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public int Add(I2cStudioDoc element)
        {
            // Null is rejected with -1; otherwise the returned index holds only until an entry
            // before it is removed.
            if (element != null)
            {
                m_doc_list.Add(element);
                return m_doc_list.Count-1;
            }
            return -1;
        }
        // ********************************************************************************* //
        /// <summary>
        /// Removes an object in the list.
        /// </summary>
        /// <param name="fw"></param>
        public void Remove(FunctionWindow fw)
        {
            if (fw != null)
            {
                for (int loop = 0; loop < m_doc_list.Count; loop++)
                {
                    // Only the first matching document is disposed and removed; removing by
                    // document further down does not dispose it.
                    if (this[loop].Window != null && this[loop].Window.Equals(fw))
                    {
                        this[loop].Dispose();
                        m_doc_list.RemoveAt(loop);
                        return;
                    }
                }
            }
        }
        // ********************************************************************************* //
        /// <summary>
        /// Removes an object in the list.
        /// </summary>
        /// <param name="doc"></param>
        public void Remove(I2cStudioDoc doc)
        {
            if (doc != null)
            {
                for (int loop = 0; loop < m_doc_list.Count; loop++)
                {
                    if (this[loop] != null && this[loop].Equals(doc))
                    {
                        // The document is only taken out of the list, not disposed; the caller
                        // still owns it.
                        m_doc_list.RemoveAt(loop);
                        return;
                    }
                }
            }
        }
        // ********************************************************************************* //
        /// <summary>
        /// Clears the entire list.
        /// </summary>
        public void Clear()
        {
            // Documents are dropped without being disposed, unlike Remove(FunctionWindow).
            m_doc_list.Clear();
        }
        #endregion

        #region Private fields

        private List<I2cStudioDoc> m_doc_list;

        #endregion
    }

    /// <summary>
    /// ValueElementColumns.
    /// </summary>
    public class ValueElementColumns
    {
        #region Constructor
        // ********************************************************************************* //
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public ValueElementColumns()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Clone function to copy the entire class with all values.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Every field is a bool, so these assignments copy values and the clone shares no
            // state with the original.
            ValueElementColumns elementColumns = new ValueElementColumns();
            elementColumns.ElementNumber    = ElementNumber;
            elementColumns.ElementIcons     = ElementIcons;
            elementColumns.ElementAddress   = ElementAddress;
            elementColumns.ElementMsgTime   = ElementMsgTime;
			elementColumns.ElementAbsTime   = ElementAbsTime;
            elementColumns.ElementIdleTime  = ElementIdleTime;
            elementColumns.ElementValueName = ElementValueName;
            elementColumns.ElementData      = ElementData;
            elementColumns.ElementRegisters = ElementRegisters;

            return elementColumns;
        }
        #endregion

        #region Public fields

        /// <summary>
        /// All columns are shown by default.
        /// </summary>
        public bool ElementNumber    = true;
        public bool ElementIcons     = true;
        public bool ElementAddress   = true;
        public bool ElementMsgTime   = true;
		public bool ElementAbsTime   = true;
        public bool ElementIdleTime  = true;
        public bool ElementValueName = true;
        public bool ElementData      = true;
        public bool ElementRegisters = true;

        #endregion
    }
}
