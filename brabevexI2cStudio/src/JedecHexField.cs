/*
 * Shows a subfield's bytes as four rows of 16, each with a read-only address box and an editable
 * data box, and a vertical scrollbar that picks the top row. DisplayCurrentSubfield sizes the
 * scrollbar from FieldLen, hides data boxes for rows the field lacks, and fills every row. Leaving
 * a data box or scrolling writes box text back into the subfield through StoreFieldData, which
 * redisplays the written rows and raises OnCurrentSubfieldChanged. InitiateValues sets the
 * subfield and resets scrolling, and DisplayCurrentSubfield then draws it.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class JedecHexField : JedecBase
    {
        /// <summary>
        /// Top row used as the write offset in StoreFieldData; it is reset to 0 together with the
        /// scrollbar and set to VScrollValue after each store.
        /// </summary>
        private int m_current_scroll_pos;

        public JedecHexField()
        {
            this.m_current_scroll_pos = 0;

            InitializeComponent();
        }

        public int VScrollLargeChange
        {
            set
            {
                m_v_scrollbar.LargeChange = value;
            }
        }

        public int VScrollMaximum
        {
            set
            {
                m_v_scrollbar.Maximum = value;
            }
        }

        public int VScrollMinimum
        {
            set
            {
                m_v_scrollbar.Minimum = value;
            }
        }

        public int VScrollValue
        {
            get
            {
                return m_v_scrollbar.Value;
            }
        }

        public override void InitiateValues(SubField subfield)
        {
            this.m_current_subfield = subfield;
            this.m_current_scroll_pos = 0;

            // The scroll handler returns early while m_prevent_update is set, so resetting the
            // scrollbar here writes no box text into the new subfield.
            m_prevent_update = true;
            m_v_scrollbar.Value = 0;
            m_prevent_update = false;
        }

        public override string DisplayCurrentSubfield()
        {
            if (this.m_current_subfield == null)
            {
                if (Language.IsGerman)
                {
                    return "Objekt im Unterfeld ist ungültig";
                }
                else
                {
                    return "Subfield object is NULL";
                }
            }

            if (!this.m_current_subfield.IsValueValid())
            {
                if (Language.IsGerman)
                {
                    return "Wert des Unterfeldes ist ungültig";
                }
                else
                {
                    return "Subfield value is not valid";
                }
            }

            // One scroll step moves one 16-byte row, and with LargeChange 1 the highest value a
            // user can reach equals Maximum, so scrolling stops at last_top_row.
            VScrollLargeChange = 1;
            VScrollMinimum = 0;

            // last_top_row is rows - 1 - 3, where rows is FieldLen / 16 rounded up. It gives the
            // last top row that still fills four rows. FieldLen 128 gives 8 rows and last_top_row
            // 4; FieldLen 40 gives 3 rows and last_top_row -1, which hides the fourth box.
            int last_top_row = m_current_subfield.FieldLen / 16 - 1;
            
            if ((m_current_subfield.FieldLen % 16) > 0)
            {
                last_top_row++;
            }
            
            last_top_row -= 3;
            
            // Only data boxes are hidden for missing rows. A field of 16 bytes or fewer gives
            // last_top_row -3 and leaves only the first box.
            if (last_top_row <= -1)
            {
                m_txt_data_3.Visible = false;
            }
            else
            {
                m_txt_data_3.Visible = true;
            }
            
            if (last_top_row <= -2)
            {
                m_txt_data_2.Visible = false;
            }
            else
            {
                m_txt_data_2.Visible = true;
            }
            
            if (last_top_row <= -3)
            {
                m_txt_data_1.Visible = false;
            }
            else
            {
                m_txt_data_1.Visible = true;
            }
            
            // Clamping keeps Maximum at 0 for fields of fewer than four rows, so the scrollbar has
            // no range to move through.
            if (last_top_row < 0)
            {
                last_top_row = 0;
            }
            
            VScrollMaximum = last_top_row;

            // Passing -1 redraws all four rows at the current scrollbar value; errors come back as
            // messages, and an empty string means the display succeeded.
            this.DisplayHexDataField(-1);

            return string.Empty;
        }

        /// <summary>
        /// Fills row line (0 to 3), or every row when line is -1, from the scrollbar value: row n
        /// shows offset (value + n) * 16. With value 2 the address boxes read 20, 30, 40 and 50. X2
        /// pads to two hex digits but does not cut, so offset 0x100 shows as 100.
        /// </summary>
        private void DisplayHexDataField(int line)
        {
            if (this.m_current_subfield == null)
            {
                return;
            }

            int scroll_index = m_v_scrollbar.Value;
            int addr = 16 * scroll_index;

            if (line == 0 || line == -1)
            {
                this.m_txt_addr_0.Text = addr.ToString("X2");
                this.m_txt_data_0.Text = m_current_subfield.GetCurrentValue(scroll_index * 16);
            }

            if (line == 1 || line == -1)
            {
                this.m_txt_addr_1.Text = (addr + 16).ToString("X2");
                this.m_txt_data_1.Text = m_current_subfield.GetCurrentValue((1 + scroll_index) * 16);
            }

            if (line == 2 || line == -1)
            {
                this.m_txt_addr_2.Text = (addr + 32).ToString("X2");
                this.m_txt_data_2.Text = m_current_subfield.GetCurrentValue((2 + scroll_index) * 16);
            }

            if (line == 3 || line == -1)
            {
                this.m_txt_addr_3.Text = (addr + 48).ToString("X2");
                this.m_txt_data_3.Text = m_current_subfield.GetCurrentValue((3 + scroll_index) * 16);
            }
        }

        /// <summary>
        /// A data box sender writes and redisplays only its own row, while the scrollbar sender
        /// writes all four. Offsets come from m_current_scroll_pos, the top row recorded at the
        /// previous store, not from the live scrollbar value. Redisplaying a row right after its
        /// write shows the value as the subfield stored it, not the raw typed text.
        /// </summary>
        private void StoreFieldData(object sender)
        {
            if (m_current_subfield == null)
            {
                return;
            }

            if (sender.Equals(this.m_txt_data_0) || sender.Equals(this.m_v_scrollbar))
            {
                m_current_subfield.SetCurrentValue(this.m_current_scroll_pos * 16, this.m_txt_data_0.Text);
                this.DisplayHexDataField(0);
            }
            
            if (sender.Equals(this.m_txt_data_1) || sender.Equals(this.m_v_scrollbar))
            {
                m_current_subfield.SetCurrentValue((this.m_current_scroll_pos + 1) * 16, this.m_txt_data_1.Text);
                this.DisplayHexDataField(1);
            }
            
            if (sender.Equals(this.m_txt_data_2) || sender.Equals(this.m_v_scrollbar))
            {
                m_current_subfield.SetCurrentValue((this.m_current_scroll_pos + 2) * 16, this.m_txt_data_2.Text);
                this.DisplayHexDataField(2);
            }
            
            if (sender.Equals(this.m_txt_data_3) || sender.Equals(this.m_v_scrollbar))
            {
                m_current_subfield.SetCurrentValue((this.m_current_scroll_pos + 3) * 16, this.m_txt_data_3.Text);
                this.DisplayHexDataField(3);
            }

            // Recorded only after the writes, so this store still used the previous top row.
            this.m_current_scroll_pos = this.VScrollValue;
            this.OnCurrentSubfieldChanged();
        }

        /// <summary>
        /// Stores all four boxes at the previous top row, then redraws every row at the scrollbar's
        /// value.
        /// </summary>
        private void m_v_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            if (m_prevent_update)
            {
                return;
            }

            StoreFieldData(sender);
            this.DisplayHexDataField(-1);
        }

        /// <summary>
        /// Each Leave handler passes its own box as sender, which limits StoreFieldData to that
        /// row.
        /// </summary>
        private void m_txt_data_0_Leave(object sender, EventArgs e)
        {
            this.StoreFieldData(sender);
        }

        private void m_txt_data_1_Leave(object sender, EventArgs e)
        {
            this.StoreFieldData(sender);
        }

        private void m_txt_data_2_Leave(object sender, EventArgs e)
        {
            this.StoreFieldData(sender);
        }

        private void m_txt_data_3_Leave(object sender, EventArgs e)
        {
            this.StoreFieldData(sender);
        }
    }
}
