/*
 * Shows and edits one element of the master explorer at a time. MasterFormContainer builds its
 * command forms once, docks them hidden in a scrolling panel and, on each SetCommand, picks the
 * first form whose IsTypeAccepted matches the element. It hands that form the element and the
 * current read-only state, then hides the form shown before. The forms write edits straight back
 * into the element they were given. The I2C form rebuilds all its masks after every add or delete.
 * The pause and testpin forms set an updating flag while they fill their controls, so that filling
 * does not write back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The detail panel of the master explorer: a headline with the icon and name of the selected
    /// element and below it the command form that edits this element type. The forms are made
    /// once and kept; SetCommand shows the one that accepts the element.
    /// </summary>
    public class MasterFormContainer : Panel
    {
        private readonly PictureBox m_pic_type;
        private readonly Label m_lbl_name;
        private readonly Panel m_pnl_header;
        private readonly Panel m_pnl_form;
        /// <summary>
        /// Candidate forms in the order SetCommand tests them. The first form that accepts an
        /// element wins, so the order decides which form is used when more than one would accept
        /// it.
        /// </summary>
        private readonly List<IMasterCommandForm> m_forms;
        /// <summary>
        /// The visible form, or null when no form accepts the shown element. The ReadOnly setter
        /// forwards its value only to this form.
        /// </summary>
        private IMasterCommandForm m_current_form;
        private IMasterDocumentElement m_command;
        private TreeNode m_tree_node;
        /// <summary>
        /// Kept here as well as in the form, so that a form shown later by SetCommand gets the same
        /// state.
        /// </summary>
        private bool m_read_only;

        public MasterFormContainer()
        {
            m_pic_type = new PictureBox();
            m_lbl_name = new Label();
            m_pnl_header = new Panel();
            m_pnl_form = new Panel();

            m_pic_type.Location = new Point(4, 4);
            m_pic_type.Size = new Size(16, 16);
            m_lbl_name.AutoSize = true;
            m_lbl_name.Location = new Point(24, 5);
            // A bold copy of the container's font as it is at construction. Because the label's
            // font is set explicitly, a later font change of the container does not reach the
            // headline.
            m_lbl_name.Font = new Font(Font, FontStyle.Bold);
            m_pnl_header.Dock = DockStyle.Top;
            m_pnl_header.Height = 24;
            m_pnl_header.Controls.Add(m_pic_type);
            m_pnl_header.Controls.Add(m_lbl_name);
            m_pnl_form.Dock = DockStyle.Fill;
            m_pnl_form.AutoScroll = true;
            // The fill panel is added before the top-docked header. WinForms docks in reverse
            // z-order, so the header takes its 24 pixels first and the form panel fills the rest.
            Controls.Add(m_pnl_form);
            Controls.Add(m_pnl_header);

            m_forms = new List<IMasterCommandForm>();
            m_forms.Add(new MasterCommandFormFolder());
            m_forms.Add(new MasterCommandFormI2c());
            m_forms.Add(new MasterCommandFormSmb());
            m_forms.Add(new MasterCommandFormDorlenex());
            m_forms.Add(new MasterCommandFormPause());
            m_forms.Add(new MasterCommandFormOutputTestpins());
            m_forms.Add(new MasterCommandFormTestpinCondition());
            // Every form is docked to the top and hidden. Only the one picked by SetCommand is
            // made visible, so the hidden ones take no space in the scrolling panel.
            foreach (IMasterCommandForm form in m_forms)
            {
                Control control = (Control)form;
                control.Dock = DockStyle.Top;
                control.Visible = false;
                m_pnl_form.Controls.Add(control);
            }
        }

        /// <summary>
        /// The element shown; null if none.
        /// </summary>
        public IMasterDocumentElement Command
        {
            get { return m_command; }
        }

        /// <summary>
        /// The tree node of the element shown.
        /// </summary>
        public TreeNode TreeNodeReference
        {
            get { return m_tree_node; }
        }

        /// <summary>
        /// While the master runs, the element must not be changed.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_read_only; }
            set
            {
                m_read_only = value;
                if (m_current_form != null)
                {
                    m_current_form.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// Shows the element in the form that accepts its type; a null element shows nothing.
        /// </summary>
        public void SetCommand(IMasterDocumentElement element, TreeNode node, Image image)
        {
            // Unsubscribe from the element shown before, so that renaming it later no longer
            // rewrites the headline of another element.
            if (m_command != null)
            {
                m_command.NameChanged -= m_command_NameChanged;
            }
            m_command = element;
            m_tree_node = node;
            m_pic_type.Image = image;

            IMasterCommandForm new_form = null;
            if (element != null)
            {
                // While an element is shown, renaming it updates the headline through this
                // handler.
                element.NameChanged += m_command_NameChanged;
                foreach (IMasterCommandForm form in m_forms)
                {
                    if (form.IsTypeAccepted(element))
                    {
                        new_form = form;
                        break;
                    }
                }
            }
            // Called directly so the headline is right at once: the name and type name of the new
            // element, or empty for a null element.
            m_command_NameChanged(this, EventArgs.Empty);

            // The old form is hidden only when a different form takes over. If the same form
            // accepts the new element, it stays visible and just gets the new Command.
            if (m_current_form != null && m_current_form != new_form)
            {
                ((Control)m_current_form).Visible = false;
            }
            m_current_form = new_form;
            if (m_current_form != null)
            {
                // The form gets the element and the container's read-only state each time it is
                // shown, since ReadOnly may have changed while the form was hidden.
                m_current_form.Command = element;
                m_current_form.ReadOnly = m_read_only;
                ((Control)m_current_form).Visible = true;
            }
        }

        /// <summary>
        /// Shows the sub messages of the I2C command again, after they were changed elsewhere.
        /// </summary>
        public void UpdateSubmessageData()
        {
            // Only the I2C form is refreshed. Reassigning the same element makes it rebuild all
            // masks from the command's current sub message list.
            if (m_current_form is MasterCommandFormI2c)
            {
                m_current_form.Command = m_command;
            }
        }

        private void m_command_NameChanged(object sender, EventArgs e)
        {
            // Example: a command named "Read" whose MessageTypeName is "I2C" gives the headline
            // "Read (I2C)".
            m_lbl_name.Text = (m_command == null) ? string.Empty : string.Format("{0} ({1})", m_command.Name, m_command.MessageTypeName);
        }
    }

    /// <summary>
    /// Edits the sub messages of an I2C command, one I2cInputMask each, plus one mask at the end
    /// that adds a transmit or receive sub message.
    /// </summary>
    public class MasterCommandFormI2c : UserControl, IMasterCommandForm
    {
        private readonly FlowLayoutPanel m_flp_masks;
        private MasterDataCommandI2c m_command;

        public MasterCommandFormI2c()
        {
            m_flp_masks = new FlowLayoutPanel();
            // Top-down without wrapping, so the masks stack in one column in sub message order.
            m_flp_masks.FlowDirection = FlowDirection.TopDown;
            m_flp_masks.WrapContents = false;
            m_flp_masks.AutoSize = true;
            m_flp_masks.Dock = DockStyle.Fill;
            Controls.Add(m_flp_masks);
            AutoSize = true;
        }

        public IMasterDocumentElement Command
        {
            get { return m_command; }
            set
            {
                // Any element that is not an I2C command leaves m_command null, and SetupMasks
                // then shows no mask at all.
                m_command = value as MasterDataCommandI2c;
                SetupMasks();
            }
        }

        public bool ReadOnly
        {
            // Disabling the flow panel disables every mask in it, including the adding mask.
            get { return !m_flp_masks.Enabled; }
            set { m_flp_masks.Enabled = !value; }
        }

        public Type SupportedType
        {
            get { return typeof(MasterDataCommandI2c); }
        }

        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            return tested_element is MasterDataCommandI2c;
        }

        /// <summary>
        /// Rebuilds the whole mask column from CommandList. The old masks are disposed and removed,
        /// then one mask is made per sub message plus a trailing one for adding.
        /// </summary>
        private void SetupMasks()
        {
            m_flp_masks.SuspendLayout();
            foreach (Control control in m_flp_masks.Controls)
            {
                control.Dispose();
            }
            m_flp_masks.Controls.Clear();

            if (m_command != null)
            {
                // The loop runs up to Count inclusive. With 2 sub messages it makes masks 0 and 1
                // for them and mask 2 as the adding mask, which gets no Submessage.
                for (int i = 0; i <= m_command.CommandList.Count; i++)
                {
                    I2cInputMask mask = new I2cInputMask();
                    mask.Width = 420;
                    // The DORLENEX map is given only when the command's root folder has DORLENEX
                    // info.
                    if (m_command.RootFolder != null && m_command.RootFolder.DorlenexInfo != null)
                    {
                        mask.DORLENEXMap = m_command.RootFolder.DorlenexInfo.DorlenexMap;
                    }
                    // the last mask stands for no sub message (ADD) and adds one
                    if (i < m_command.CommandList.Count)
                    {
                        mask.Submessage = m_command.CommandList[i];
                    }
                    // SubmessageIndex is the mask's position in CommandList, and the handlers use
                    // it as the list index. It matches the list only until the list changes and
                    // the masks are rebuilt.
                    mask.SubmessageIndex = i;
                    // Handlers are attached to the fresh masks only; the previous masks were
                    // disposed above.
                    mask.ConfigurationChanged += new EventHandler(mask_ConfigurationChanged);
                    mask.SubmessageAdded += new EventHandler<I2cInputMask.SubmsgArgs>(mask_SubmessageAdded);
                    mask.SubmessageDeleted += new EventHandler(mask_SubmessageDeleted);
                    m_flp_masks.Controls.Add(mask);
                }
            }
            m_flp_masks.ResumeLayout();
        }

        /// <summary>
        /// The mask edits its own copy of the sub message: the copy replaces the command's one.
        /// </summary>
        private void mask_ConfigurationChanged(object sender, EventArgs e)
        {
            I2cInputMask mask = (I2cInputMask)sender;
            // The index check ignores changes from the trailing adding mask: its index equals
            // Count, so the list has no slot for it.
            if (m_command != null && mask.Submessage != null && mask.SubmessageIndex < m_command.CommandList.Count)
            {
                m_command.CommandList[mask.SubmessageIndex] = mask.Submessage;
            }
        }

        private void mask_SubmessageAdded(object sender, I2cInputMask.SubmsgArgs e)
        {
            I2cInputMask mask = (I2cInputMask)sender;
            if (m_command == null)
            {
                return;
            }
            // Example: with 2 sub messages the adding mask has index 2, so its new sub message is
            // inserted at 2, which is the end of the list.
            if (e.InputType == I2cInputType.ADD)
            {
                // the adding mask has become a sub message itself
                m_command.CommandList.Insert(mask.SubmessageIndex, mask.Submessage);
            }
            else
            {
                // Otherwise a new sub message follows the mask's own one at index + 1 and takes
                // over its Address. The first constructor argument is true only for an RX request.
                MasterDataCommandSubmessage reference = m_command.CommandList[mask.SubmessageIndex];
                m_command.CommandList.Insert(mask.SubmessageIndex + 1,
                    new MasterDataCommandSubmessage(e.InputType == I2cInputType.RX, reference.Address));
            }
            // The rebuild is posted with BeginInvoke instead of run here, so the mask raising this
            // event is not disposed while its handler still runs.
            BeginInvoke(new MethodInvoker(SetupMasks));
        }

        private void mask_SubmessageDeleted(object sender, EventArgs e)
        {
            I2cInputMask mask = (I2cInputMask)sender;
            // The adding mask has index Count and is ignored here; a real sub message is removed
            // and the masks are rebuilt afterwards.
            if (m_command != null && mask.SubmessageIndex < m_command.CommandList.Count)
            {
                m_command.CommandList.RemoveAt(mask.SubmessageIndex);
                BeginInvoke(new MethodInvoker(SetupMasks));
            }
        }
    }

    /// <summary>
    /// Edits the length of a pause in seconds.
    /// </summary>
    public class MasterCommandFormPause : UserControl, IMasterCommandForm
    {
        private readonly Label m_lbl_delay;
        private readonly NumericUpDown m_nud_delay;
        private MasterDataCommandPause m_command;
        /// <summary>
        /// Set while Command fills the spin box, so the ValueChanged it raises does not write the
        /// shown value back into the element.
        /// </summary>
        private bool m_updating;

        public MasterCommandFormPause()
        {
            m_lbl_delay = new Label();
            m_nud_delay = new NumericUpDown();
            m_lbl_delay.Text = Language.IsGerman ? "Pause [s]" : "Delay [s]";
            m_lbl_delay.Location = new Point(4, 6);
            m_lbl_delay.AutoSize = true;
            m_nud_delay.Location = new Point(100, 4);
            // Three decimals, with a step and minimum of 0.001, give millisecond resolution over a
            // range of 0.001 s to 3,600,000 s.
            m_nud_delay.DecimalPlaces = 3;
            m_nud_delay.Increment = 0.001m;
            m_nud_delay.Minimum = 0.001m;
            m_nud_delay.Maximum = 3600000m;
            m_nud_delay.ValueChanged += new EventHandler(m_nud_delay_ValueChanged);
            Controls.Add(m_lbl_delay);
            Controls.Add(m_nud_delay);
            Height = 30;
        }

        public IMasterDocumentElement Command
        {
            get { return m_command; }
            set
            {
                m_command = value as MasterDataCommandPause;
                // A non-pause element leaves m_command null and the spin box keeps its last value;
                // edits are then dropped by the handler.
                if (m_command != null)
                {
                    m_updating = true;
                    try
                    {
                        // The stored delay is clamped into the spin box range, since NumericUpDown
                        // throws on values outside Minimum and Maximum. A stored 0 shows as 0.001
                        // and is not written back, because m_updating is set.
                        m_nud_delay.Value = Math.Min(Math.Max(m_command.DelayAsDecimal, m_nud_delay.Minimum), m_nud_delay.Maximum);
                    }
                    finally
                    {
                        m_updating = false;
                    }
                }
            }
        }

        public bool ReadOnly
        {
            get { return !m_nud_delay.Enabled; }
            set { m_nud_delay.Enabled = !value; }
        }

        public Type SupportedType
        {
            get { return typeof(MasterDataCommandPause); }
        }

        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            return tested_element is MasterDataCommandPause;
        }

        private void m_nud_delay_ValueChanged(object sender, EventArgs e)
        {
            if (!m_updating && m_command != null)
            {
                m_command.DelayAsDecimal = m_nud_delay.Value;
            }
        }
    }

    /// <summary>
    /// Edits the level each output testpin of the board gets.
    /// </summary>
    public class MasterCommandFormOutputTestpins : UserControl, IMasterCommandForm
    {
        private readonly TableLayoutPanel m_tlp_pins;
        private MasterDataCommandOutputTestpins m_command;
        private bool m_updating;

        public MasterCommandFormOutputTestpins()
        {
            m_tlp_pins = new TableLayoutPanel();
            // Column 0 holds the pin labels and column 1 the level combos, one row per output
            // testpin.
            m_tlp_pins.ColumnCount = 2;
            m_tlp_pins.AutoSize = true;
            m_tlp_pins.Dock = DockStyle.Fill;
            Controls.Add(m_tlp_pins);
            AutoSize = true;
        }

        public IMasterDocumentElement Command
        {
            get { return m_command; }
            set
            {
                m_command = value as MasterDataCommandOutputTestpins;
                m_updating = true;
                try
                {
                    // The table is cleared first, so a command without a parent folder or hardware
                    // info shows an empty table. The return still runs the finally, which resets
                    // m_updating.
                    m_tlp_pins.Controls.Clear();
                    if (m_command == null || m_command.ParentFolder == null || m_command.ParentFolder.HardwareInfo == null)
                    {
                        return;
                    }
                    // The number of rows comes from the output testpin count of the board known to
                    // the parent folder.
                    int pins = m_command.ParentFolder.HardwareInfo.TestpinsOut;
                    m_tlp_pins.RowCount = pins;
                    for (int i = 0; i < pins; i++)
                    {
                        Label label = new Label();
                        label.Text = string.Format("Testpin {0}", i);
                        label.AutoSize = true;
                        ComboBox combo = new ComboBox();
                        combo.DropDownStyle = ComboBoxStyle.DropDownList;
                        combo.Items.AddRange(new object[] { BitState.HIGH, BitState.LOW, BitState.DONTCARE });
                        // The combo shows the pin's stored state. A value that is not among the
                        // three items leaves nothing selected.
                        combo.SelectedItem = m_command.GetTestpinOut(i);
                        // The pin index is kept in Tag, and the change handler reads it back to
                        // know which pin to set.
                        combo.Tag = i;
                        combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
                        m_tlp_pins.Controls.Add(label, 0, i);
                        m_tlp_pins.Controls.Add(combo, 1, i);
                    }
                }
                finally
                {
                    m_updating = false;
                }
            }
        }

        public bool ReadOnly
        {
            get { return !m_tlp_pins.Enabled; }
            set { m_tlp_pins.Enabled = !value; }
        }

        public Type SupportedType
        {
            get { return typeof(MasterDataCommandOutputTestpins); }
        }

        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            return tested_element is MasterDataCommandOutputTestpins;
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            // A combo with no selection is skipped, so no null is cast to BitState.
            if (!m_updating && m_command != null && combo.SelectedItem != null)
            {
                m_command.SetTestpinOut((int)combo.Tag, (BitState)combo.SelectedItem);
            }
        }
    }
}
