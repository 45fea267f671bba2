/*
 * Queues message box parameters as DialogValues in first-in, first-out order, and guards every
 * access with a lock so threads can add and take entries concurrently. Each Add overload wraps its
 * arguments in a new DialogValues and appends it at the end. Get removes and returns the oldest
 * entry, or returns null when the queue is empty.
 */
using System;
using System.Collections;
using System.Timers;

namespace brabevex.I2cStudio
{
    public class DialogMessageList
    {
        /// <summary>
        /// The list is also the lock object for every access, so the count check, read and removal
        /// in Get happen as one step.
        /// </summary>
        ArrayList m_list;

        public DialogMessageList()
        {
            m_list = new ArrayList();
        }

        public void Add(String text)
        {
            DialogValues value = new DialogValues(text);
            lock(m_list)
            {
                m_list.Add(value);
            }
        }

        public void Add(String text, string caption)
        {
            DialogValues value = new DialogValues(text, caption);
            lock(m_list)
            {
                m_list.Add(value);
            }
        }
       
        public void Add(String text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
        {
            DialogValues value = new DialogValues(text, caption, buttons);
            lock(m_list)
            {
                m_list.Add(value);
            }
        }

        public void Add(String text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            DialogValues value = new DialogValues(text, caption, buttons , icon);
            lock(m_list)
            {
                m_list.Add(value);
            }
        }

        public void Add(String text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon,System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            DialogValues value = new DialogValues(text, caption, buttons, icon, defaultButton);
            lock(m_list)
            {
                m_list.Add(value);
            }
        }

        /// <summary>
        /// Reading this property consumes the entry, so two reads return two different messages;
        /// null means nothing is queued.
        /// </summary>
        public DialogValues Get
        {
            get
            {
                DialogValues result;

                lock(m_list)
                {
                    if(m_list.Count == 0)
                        return null;
                    result = (DialogValues)m_list[0];
                    m_list.RemoveAt(0);
                    return result;
                }
            }
        }
    }
}
