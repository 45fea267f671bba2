using System;
using System.Collections;

namespace brabevex.I2cStudio
{
    #region FormattedString Class

    /// <summary>
    /// FormattedString is a helper class to manage seperating out a string into lines.
    /// </summary>
    public class FormattedString
    {
        private string m_base_text = "";
        private int m_allowed_chars_per_line;
        private bool m_update_required = true;
        private int m_longest_line;
        private ArrayList m_working_array;

        /// <summary>
        /// The longest line found in this formatted text.
        /// </summary>
        public int MaxLineLength
        {
            get
            {
                // The lock is re-entrant, so FormatString can take the same lock again from inside
                // this getter.
                lock(this)
                {
                    FormatString();
                    return m_longest_line;
                }
            }
        }

        /// <summary>
        /// Gets or sets the complete text of this formatted string.
        /// </summary>
        public String Text
        {
            get
            {
                return m_base_text;
            }

            set
            {
                // Compared before the null check, so setting null when the text is "" still marks
                // an update; the getter never returns null.
                if (m_base_text != value)
                {
                    m_base_text = value;
                    if (m_base_text == null)
                    {
                        m_base_text = "";
                    }
                    this.m_update_required = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of chars to allow per line.
        /// FormatString will verify that this object has been changed before re-formatting.
        /// </summary>
        public Int32 CharsPerLine
        {
            get
            {
                return m_allowed_chars_per_line;
            }

            set
            {
                if (m_allowed_chars_per_line != value)
                {
                    m_allowed_chars_per_line = value;
                    this.m_update_required = true;
                }
            }
        }
        
        /// <summary>
        /// This takes the text of this string and puts it into an array of 
        /// strings by making sure all strings will be less than the 
        /// indicated number of chars ( approximately ) with no words split between lines.
        /// Formatting is only performed if the base string or the max width has changed.
        /// </summary>
        private void FormatString()
        {
            lock(this)
            {
                // Formatting is lazy; it runs again only after Text or CharsPerLine has changed.
                if(this.m_update_required==false)
                    return;
            
                this.m_update_required = false;

                m_working_array.Clear();

                if (m_allowed_chars_per_line > 0)
                {
                    int lastSpace = -1;
                    int previous = 0;

                    for (int loop = 0; loop < m_base_text.Length; loop++)
                    {
                        // loop tries to find last space before max char limit 
                        // is reach on a given line.
                        if (m_base_text[loop] == ' ')
                        {
                            // Points just after the space, so a break there keeps the space with
                            // the line before.
                            lastSpace = loop + 1;
                        }

                        // A line is cut once it reaches the limit. It breaks at the last space in
                        // range when there is one, and otherwise splits the word at the limit.
                        if ((loop - previous) >= m_allowed_chars_per_line)
                        {
                            if (lastSpace > previous)
                            {
                                String text = m_base_text.Substring(previous, lastSpace - previous);
                                text = text.Trim();

                                if (text.Length != 0)
                                {
                                    m_working_array.Add(text);
                                }
                                // With text "ab cd ef" and a limit of 4, the loop reaches index 4
                                // with lastSpace 3, so it emits "ab" and continues from index 3.
                                previous = lastSpace;
                            }
                            else
                            {
                                String text = m_base_text.Substring(previous, loop - previous);
                                text = text.Trim();

                                if (text.Length != 0)
                                {
                                    m_working_array.Add(text);
                                }
                                // On a hard cut that lands on a space, the space is skipped so the
                                // next line does not start with it.
                                if (m_base_text[loop] == ' ')
                                {
                                    previous = loop + 1;
                                }
                                else
                                {
                                    previous = loop;
                                }
                            }
                        }
                    }

                    // The tail after the last cut becomes the final line; lines that are all
                    // spaces are dropped after trimming.
                    if (previous != m_base_text.Length)
                    {
                        // puts together anything left over
                        String text = m_base_text.Substring(previous, m_base_text.Length - previous);
                        text = text.Trim();

                        if (text.Length != 0)
                        {
                            m_working_array.Add(text);
                        }
                    }
                }
                else
                {
                    // A limit of zero or less turns wrapping off: the whole text becomes a single
                    // line, even when it is empty.
                    m_working_array.Clear();
                    if (m_base_text != null)
                    {
                        m_working_array.Add(m_base_text);
                    }
                }

                // Measured after trimming, so this is the length of the longest stored line, not
                // the wrap limit.
                m_longest_line = 0;
                for (Int32 index = 0; index < m_working_array.Count; index++)
                {
                    if (((string)(m_working_array[index])).Length > m_longest_line)
                    {
                        m_longest_line = ((string)(m_working_array[index])).Length;
                    }
                }
            }
        }


        #region Line Access Members

        /// <summary>
        /// Gets the formatted line at the specified index.
        /// </summary>
        public String this[Int32 index]
        {
            get
            {
                lock(this)
                {
                    this.FormatString();
                    // Throws for an index outside 0..Count-1, the same as ArrayList.
                    return (String)m_working_array[index];
                }
            }
        }
        
        /// <summary>
        /// Gets the number of lines in the formatted string.
        /// </summary>
        public Int32 Count
        {
            get
            {
                lock(this)
                {
                    this.FormatString();
                    return m_working_array.Count;
                }
            }
        }
        #endregion

        /// <summary>
        /// Default constructor for FormattedString.
        /// Default values are zero chars and no string.
        /// </summary>
        public FormattedString()
        {
            m_working_array = new ArrayList();
        }     
    }
    #endregion
}
