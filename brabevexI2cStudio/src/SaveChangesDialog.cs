using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Dialog to see which files can be saved and allows different actions by the user.
    /// </summary>
    public partial class SaveChangesDialog : Form
    {
        /// <summary>
        /// Creates a <see cref="SaveChangesDialog"/> object.
        /// </summary>
        public SaveChangesDialog()
        {
            // Starts as an empty array so SaveFiles is never null before FileNames is set.
            SaveFiles = new bool[0];
            InitializeComponent();
            // The cancel button is visible unless the caller hides it.
            ShowCancelButton = true;
        }

        /// <summary>
        /// Gets or sets a list of file names.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> FileNames
        {
            get
            {
                // Returns a new list on every call, so changing it does not change the dialog.
                List<string> names = new List<string>();
                for(int i = 0; i < m_listview_files.Items.Count;++i)
                {
                    names.Add(m_listview_files.Items[i].Text);
                }
                return names;
            }
            set
            {
                foreach( string file in value )
                {
                    m_listview_files.Items.Add( file );
                }
                // SaveFiles must be sized before items are checked, because setting Checked raises
                // ItemCheck, which writes SaveFiles[e.Index].
                SaveFiles = new bool[value.Count];
                for( int i = 0; i < SaveFiles.Length; ++i )
                {
                    SaveFiles[i] = true;
                }
                for( int i = 0; i < m_listview_files.Items.Count; ++i )
                {
                    m_listview_files.Items[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// An array which defines which file should be saved.
        /// </summary>
        public bool[] SaveFiles
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the state of a specific file.
        /// </summary>
        public bool IsFileNameChecked( string file_name )
        {
            // For duplicate names, the first match decides. An unknown name returns false.
            List<string> list = FileNames;
            for(int i = 0; i < list.Count;i++)
            {
                if( list[i] == file_name )
                {
                    return SaveFiles[i];
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a value if the list view has check boxes for its items.
        /// </summary>
        public bool ShowCheckBoxes
        {
            // Without check boxes, the user cannot change SaveFiles, so every file stays marked
            // for saving.
            get { return m_listview_files.CheckBoxes; }
            set { m_listview_files.CheckBoxes = value; }
        }

        /// <summary>
        /// Gets a value if the cancel button is visible.
        /// </summary>
        public bool ShowCancelButton
        {
            get { return m_button_cancel.Visible; }
            set { m_button_cancel.Visible = value; }
        }

        private void m_listview_files_ItemCheck( object sender, ItemCheckEventArgs e )
        {
            // e.Index matches the file's position in FileNames and SaveFiles.
            SaveFiles[e.Index] = e.NewValue == CheckState.Checked;
        }
    }
}
