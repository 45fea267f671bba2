/*
 * Keeps a scrolling panel of SubmessageForm rows in step with the submessages of a
 * MasterDataCommandI2c, binding row i to submessage i. The insert, remove and move methods change
 * the command's data first and then rebind every row by position through AssignControls. Rows
 * taken out of the panel are parked in a free list and reused before new ones are created. Row
 * edits recompute which rows are enabled and are passed on as SubmessageChanged, and focus changes
 * in the panel are passed on as SubmessageSelectionChanged.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class I2cSubmessageFormController : ISubmessageFormController
    {
        private ScrollFormController m_controller;
        /// <summary>
        /// Rows removed from the panel, kept here for reuse.
        /// </summary>
        private ArrayList m_free_rows;
        private MasterDataCommandI2c m_command;

        #region events

        public event SubmessageChangedEvent SubmessageChanged;
        public event SubmessageSelectionChangedEvent SubmessageSelectionChanged;

        #endregion

        #region overlapping functions

        /// <summary>
        /// Disposes only the parked rows, and rows still shown in the panel are not touched here.
        /// Each pass removes element 0 before disposing it, so the loop ends even when a row is
        /// already disposed.
        /// </summary>
        public void Dispose()
        {
            // clean up free rows collection
            try
            {
                while (m_free_rows.Count > 0)
                {
                    Control c = (Control)m_free_rows[0];

                    // remove control from collection
                    m_free_rows.Remove(c);

                    // dispose control
                    if (c.IsDisposed == false)
                    {
                        c.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Disposing failed.", 
                    this.GetType().FullName,
                    "public void Dispose ()",
                    Framework.EExceptionPriority.HIGH);
            }
        }

        private void OnSubmessageChanged(MasterDataCommandSubmessage message)
        {
            if (SubmessageChanged != null)
            {
                SubmessageChanged(message);
            }
        }

        private void OnSelectionChanged()
        {
            if (SubmessageSelectionChanged != null)
            {
                SubmessageSelectionChanged();
            }
        }

        #endregion

        #region special controller interface

        public I2cSubmessageFormController(Panel panel)
        {
            m_free_rows = new ArrayList();
            // Focus changes inside any row reach this controller through the scroll controller's
            // event.
            m_controller = new ScrollFormController(panel);
            m_controller.RowElementReceivedFocus +=
                new ScrollFormController.RowElementReceivedFocusEvent(m_controller_RowElementReceivedFocus);
        }

        /// <summary>
        /// Assumes the panel holds no more rows than the command has submessages. Each row gets its
        /// message and its position, which the row later reports back as Index.
        /// </summary>
        private void AssignControls()
        {
            for (int i = 0; i < m_controller.Count; i++)
            {
                SubmessageForm form = (SubmessageForm)m_controller[i];
                form.SetSubmessage(m_command[i], i);
            }
        }

        /// <summary>
        /// The new form is appended at the end of the panel rather than at index, and rebinding by
        /// position then shifts the messages. For rows a, b, c and index 1, the data becomes a,
        /// new, b, c, a fourth row is added, and rows 1 to 3 are rebound to new, b and c.
        /// </summary>
        public void InsertSubmessageAt(int index)
        {
            MasterDataCommandSubmessage message = new MasterDataCommandSubmessage(
                false, m_command.GetAddressForNewSubmessage(index));

            m_command.insertSubmessage(message, index);

            SubmessageForm form = null;

            if (m_free_rows.Count == 0)
            {
                form = new SubmessageForm();
                form.RowContentChanged += new SubmessageForm.RowContentChangedEvent(
                    row_RowContentChanged);
            }
            else
            {
                // A reused row still carries the RowContentChanged handler from when it was
                // created, so it is not subscribed again.
                form = (SubmessageForm)m_free_rows[0];
                m_free_rows.Remove(form);
            }

            m_controller.Add(form);

            AssignControls();

            form.Focus();
        }

        /// <summary>
        /// The row at index leaves the panel and is parked. The rows after it move up, and
        /// AssignControls rebinds them to the shifted data.
        /// </summary>
        public void RemoveSubmessageAt(int index)
        {
            m_command.removeSubmessage(index);

            Control c = m_controller[index];
            m_controller.Remove(index);

            m_free_rows.Add(c);

            AssignControls();
        }

        /// <summary>
        /// Only the data moves, with the message at index reinserted one place earlier. For index 2
        /// it goes to 1 and the old message at 1 moves to 2, and rebinding shows the new order
        /// without moving any row.
        /// </summary>
        public void MoveSubmessageUp(int index)
        {
            MasterDataCommandSubmessage message = m_command[index];

            m_command.removeSubmessage(index);

            index--;

            m_command.insertSubmessage(message, index);

            AssignControls();
        }

        public MasterDataCommandI2c Command
        {
            get { return m_command; }

            // Setting the command already shown keeps its rows; otherwise every row is unbound and
            // parked first, so a null command leaves the panel empty.
            set
            {
                if (value != null && m_command == value)
                {
                    return;
                }

                // put all wrong forms out of panel
                while (m_controller.Count > 0)
                {
                    SubmessageForm form = (SubmessageForm)m_controller[0];

                    // Unbinding before parking keeps a reused row from showing the old command's
                    // message.
                    form.SetSubmessage(null, 0);
                    m_controller.Remove(0);

                    m_free_rows.Add(form);
                }

                if (value == null)
                {
                    m_command = null;
                    
                    return;
                }

                // The current command is already handled before the panel is emptied.
                if (m_command == value)
                {
                    return;
                }

                m_command = value;

                // Grows the panel to one row per submessage, taking parked rows first.
                while (m_controller.Count < m_command.Count)
                {
                    SubmessageForm sub = null;

                    if (m_free_rows.Count == 0)
                    {
                        sub = new SubmessageForm();
                        sub.RowContentChanged +=
                            new SubmessageForm.RowContentChangedEvent(row_RowContentChanged);
                    }
                    else
                    {
                        sub = (SubmessageForm)m_free_rows[0];        
                        m_free_rows.Remove(sub);
                    }

                    m_controller.Add(sub);
                }

                AssignControls();

                EnableRows();
            }
        }

        /// <summary>
        /// When the command and every row are valid, all rows are enabled. Otherwise a row stays
        /// enabled only if its submessage has an error, its form reports an error, or it holds the
        /// focus, and every other row is disabled.
        /// </summary>
        private void EnableRows()
        {
            bool command_valid = m_command.IsValid;
            bool all_forms_valid = true;

            for (int i = 0; i < m_controller.Count; i++)
            {
                all_forms_valid = all_forms_valid &&
                    ((SubmessageForm)this.m_controller[i]).FormError.Length == 0;
            }

            if (command_valid && all_forms_valid)
            {
                for (int i = 0; i < m_controller.Count; i++)
                {
                    m_controller[i].Enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < m_controller.Count; i++)
                {
                    SubmessageForm form = (SubmessageForm)m_controller[i];

                    if (m_command[i].ErrorMessage.Length > 0)
                    {
                        form.Enabled = true;
                    }
                    else if (form.FormError.Length > 0)
                    {
                        form.Enabled = true;
                    }
                    else if (form.ContainsFocus)
                    {
                        form.Enabled = true;
                    }
                    else
                    {
                        form.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Exceptions from recomputing or notifying go to the framework handler rather than out of
        /// the row's event.
        /// </summary>
        private void row_RowContentChanged(SubmessageForm sender)
        {
            try
            {
                EnableRows();

                if (this.SubmessageChanged != null)
                {
                    int i = sender.Index;

                    // The sender's index is checked against the command's count before it is used
                    // to read a submessage.
                    if (i >= 0 && i < m_command.Count)
                    {
                        SubmessageChanged(m_command[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Form may contain invalid data.",
                    this.GetType().FullName,
                    "private void row_RowContentChanged(SubmessageForm sender)", 
                    Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// The focused row number from the scroll controller, which matches the submessage index
        /// because rows are bound by position.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_controller.FocusedRow; }
            set { m_controller.FocusedRow = value; }
        }

        /// <summary>
        /// The command's own error takes precedence. Otherwise the first row error in panel order
        /// is returned, and an empty string when there is no command or no error.
        /// </summary>
        public string SubmessageError
        {
            get
            {
                if (m_command == null)
                {
                    return "";
                }

                if (m_command.ErrorMessage.Length > 0)
                {
                    return m_command.ErrorMessage;
                }

                for (int i = 0; i < m_controller.Count; i++)
                {
                    SubmessageForm form = (SubmessageForm)m_controller[i];

                    if (form.FormError.Length > 0)
                    {
                        return form.FormError;
                    }
                }

                return "";
            }
        }

        private void m_controller_RowElementReceivedFocus(int index)
        {
            try
            {
                OnSelectionChanged();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Focusing failed", 
                    this.GetType().FullName,
                    "private void m_controller_RowElementReceivedFocus(int index)", 
                    Framework.EExceptionPriority.HIGH);
            }
        }

        #endregion
    }
}
