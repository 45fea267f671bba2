/*
 * Shows a subfield's current index as a column of checkboxes, one per bit, so the user can switch
 * each bit on or off. InitiateValues stores the subfield and builds the rows from its available
 * values. DisplayCurrentSubfield copies the index bits onto the checkboxes. The ItemCheck handler
 * writes each toggle back as a new index and raises OnCurrentSubfieldChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
    //#################################################################################
    //#################################################################################
    public partial class JedecListView : JedecBase
    {
        //#################################################################################
        //#################################################################################
        public JedecListView(): base()
        {
            //do not call initiatevalues in the constructor virtual functions do not work in constructors 
            m_current_subfield = null;
            InitializeComponent();
        }
        //#################################################################################
        //#################################################################################
        public override void InitiateValues(SubField subfield)
        {
            // Store the subfield first: UpdateControl reads m_current_subfield, not its parameter.
            m_current_subfield = subfield;
            UpdateControl(subfield);
        }
        //#################################################################################
        //#################################################################################
        public override string DisplayCurrentSubfield()
        {
            string errortext = string.Empty;

            // An empty return means success; a null subfield yields a localized message instead.
            if (m_current_subfield == null)
            {
                if(Language.IsGerman)
                    return "Objekt im Unterfeld ist NULL";
                else
                    return "Subfield object is NULL";
            }

            int curr_index = m_current_subfield.GetCurrentIndex();

            for (int i=0;i<m_listview.Items.Count;i++ )
            {
                // Item i mirrors bit i of the index, e.g. index 5 (binary 101) checks items 0 and
                // 2. Changing Checked raises ItemCheck, so each change is also written back
                // through the handler.
                int bit = 1 << i;
                if ((curr_index & bit) > 0)
                    m_listview.Items[i].Checked = true;
                else
                    m_listview.Items[i].Checked = false;
            }
            return errortext;
        }

        //#################################################################################
        //#################################################################################
        private void UpdateControl(SubField value)
        {
            // On a null or invalid subfield the earlier rows stay unchanged.
            if (m_current_subfield == null)
                return;

            if (!m_current_subfield.IsValueValid())
                return;

            List<string> maplist = new List<string>();
            m_current_subfield.GetAvailableValues(ref maplist);

            m_listview.BeginUpdate();

            m_listview.Columns.Clear();
            ColumnHeader col_header = new ColumnHeader();
            col_header.Text = string.Empty;
            col_header.Width = 20;
            m_listview.Columns.Add(col_header);
    
            col_header = new ColumnHeader();
            col_header.Text = string.Empty;
            // With the default width of 308 the label column gets 308 - 3*20 = 248.
            col_header.Width = m_listview.Width - (3 * m_listview.Columns[0].Width);

            m_listview.Columns.Add(col_header);

            m_listview.Items.Clear();


            // Only single-bit positions of the value list become rows. With 16 values, i runs 1,
            // 2, 4, 8, giving four rows labelled maplist[1], maplist[2], maplist[4] and
            // maplist[8].
            for (int i = 1; i <= maplist.Count/2; i *= 2)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems.Add(maplist[i] + " "+m_current_subfield.Unit);
                m_listview.Items.Add(item);
            }
            m_listview.EndUpdate();
        }


        private void m_listview_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_current_subfield == null)
                return;

            int index = e.Index;
            int curr_i2c_index = m_current_subfield.GetCurrentIndex();

            // The mask clears this item's bit; the 0xFF step also clears any index bits above bit
            // 7.
            int o_mask = 1 << index;

            o_mask = ~o_mask;
            o_mask &= 0xFF;
            
            curr_i2c_index &= o_mask;

            // CurrentValue is the state before the click, so Unchecked means the box is being
            // checked. Example: index 6 with item 0 checked gives 6 & ~1 = 6, then 6 | 1 = 7.
            if (e.CurrentValue==CheckState.Unchecked)
            {
                o_mask = 1 << index;
                curr_i2c_index |= o_mask;
            }
           
            m_current_subfield.SetCurrentIndex(curr_i2c_index);
            OnCurrentSubfieldChanged();
             
        }
    }
}
