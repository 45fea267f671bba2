/*
 * A user control that edits one DORLENEX master command. Assigning Command checks the command's
 * mapping, takes the DORLENEX info from its parent folder, hands both to the table header and
 * builds one input row per path in the command's selected group. Choosing an entry in the header
 * resets the command's defaults and rebuilds the rows. A handler on the root folder's
 * ConfigurationChanged event pushes the info to the header again, and this handler moves along
 * with the assigned command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  public partial class MasterCommandFormDorlenex : UserControl, IMasterCommandForm
  {
    /// <summary>
    /// Null until Command is given a MasterDataCommandDorlenex; the handlers below read it without
    /// a null check.
    /// </summary>
    private MasterDataCommandDorlenex m_command;
    private MasterDorlenexInfo m_dorlenex_info;


    public MasterCommandFormDorlenex()
    {
      InitializeComponent();
    }


    private void m_uc_dorlenex_table_header_DorlenexCommandSelected( object sender, DorlenexTableHeader.DorlenexCommandSelectArgs e )
    {
      // Any access mode other than GET is set up as a SET command.
      if( e.DorlenexValueAccess == DorlenexAccessMode.GET )
      {
        m_command.SetupDefaultValues( m_dorlenex_info, e.I2cAddress, e.DorlenexValuePath, MasterDataCommandDorlenex.DIRECTION.GET );
      }
      else
      {
        m_command.SetupDefaultValues( m_dorlenex_info, e.I2cAddress, e.DorlenexValuePath, MasterDataCommandDorlenex.DIRECTION.SET );
      }

      SetupGui();
    }


    /// <summary>
    /// Makes the command's SelectedGroup and ValueContents match the full group of its first
    /// selected path, one content per path. It needs SelectedGroup to hold at least one entry.
    /// </summary>
    private List<DorlenexValuePath> AdjustDorlenexValueContent()
    {
      List<DorlenexValuePath> group_values = m_dorlenex_info.GetGroup( m_command.SelectedGroup[ 0 ] );

      MasterDataCommandDorlenex.StringList new_value_contents = new MasterDataCommandDorlenex.StringList();
      for( int i = 0; i < group_values.Count; i++ )
      {
        // Example: group [A,B,C] and old selection [A,X]. At index 0 the paths match, so the old
        // content is kept. At index 1 the paths differ and at index 2 there is no old entry, so
        // both get defaults.
        if( i < m_command.SelectedGroup.Count && group_values[ i ].Equals( m_command.SelectedGroup[ i ] ) )
        {
          new_value_contents.Add( m_command.ValueContents[ i ] );
        }
        // This adds a default only when no content was kept for index i, so the list stays one
        // entry per path.
        if( new_value_contents.Count < i + 1 )
        {
          new_value_contents.Add( m_dorlenex_info.GetDefaultValue( group_values[ i ] ) );
        }
      }
      m_command.SelectedGroup = group_values;
      m_command.ValueContents = new_value_contents;

      return group_values;
    }


    /// <summary>
    /// The first pass finds the widest textbox and the second applies that width to every mask, so
    /// the rows line up. With no masks nothing changes.
    /// </summary>
    private void AdjustTextboxWidth()
    {
      int max_w = 0;
      foreach( Control ctrl in m_tlp_dorlenex_input_mask.Controls )
      {
        if( ( ctrl is DorlenexInputMask ) && max_w < ( ( DorlenexInputMask )ctrl ).TextboxWidth )
        {
          max_w = ( ( DorlenexInputMask )ctrl ).TextboxWidth;
        }
      }

      foreach( Control ctrl in m_tlp_dorlenex_input_mask.Controls )
      {
        if( ctrl is DorlenexInputMask )
        {
          ( ( DorlenexInputMask )ctrl ).TextboxWidth = max_w;
        }
      }
    }


    private void ExecutionContextChanged( object sender, EventArgs e )
    {
      m_uc_dorlenex_table_header.DorlenexInfo = m_dorlenex_info;
    }


    private DorlenexValuePath GetDorlenexValuePath( List<DorlenexValuePath> group_values, int index )
    {
      if( null == group_values )
        return null;

      DorlenexValuePath dorlenex_value_path = group_values[ index ];
      // The command's own path object is used when it equals the group entry at the same index.
      if( index < m_command.SelectedGroup.Count && group_values[ index ].Equals( m_command.SelectedGroup[ index ] ) )
      {
        dorlenex_value_path = m_command.SelectedGroup[ index ];
      }
      if( null == dorlenex_value_path )
      {
        dorlenex_value_path = group_values[ index ];
      }

      return dorlenex_value_path;
    }


    private void SetupGui()
    {
      List<DorlenexValuePath> group_values = AdjustDorlenexValueContent();

      SetupGuiDorlenexInputMask( group_values );
    }


    private void SetupGuiDorlenexInputMask( List<DorlenexValuePath> group_values )
    {
      // Layout is suspended while rows are cleared and rebuilt, so the panel lays out once instead
      // of after each added row.
      m_tlp_dorlenex_input_mask.SuspendLayout();
      m_tlp_dorlenex_input_mask.Controls.Clear();
      m_tlp_dorlenex_input_mask.RowCount = 0;
      m_tlp_dorlenex_input_mask.RowStyles.Clear();

      for( int i = 0; i < group_values.Count; i++ )
      {
        DorlenexInputMask ctrl = new DorlenexInputMask();
        {
          ctrl.AutoSize = true;
          ctrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
          ctrl.Dock = DockStyle.Fill;
          ctrl.Margin = new Padding( 0, 1, 1, 0 );
          ctrl.Padding = new Padding( 0 );
          ctrl.Command = m_command;
          ctrl.DorlenexInfo = m_dorlenex_info;
          ctrl.DorlenexValuePath = GetDorlenexValuePath( group_values, i );

          m_tlp_dorlenex_input_mask.RowCount++;
          m_tlp_dorlenex_input_mask.RowStyles.Add( new RowStyle() );
          // The row index is the current control count, so each mask goes below the one before it.
          m_tlp_dorlenex_input_mask.Controls.Add( ctrl, 0, m_tlp_dorlenex_input_mask.Controls.Count );
        }
      }

      AdjustTextboxWidth();
      m_tlp_dorlenex_input_mask.ResumeLayout();
    }


    #region IMasterCommandForm-Implementierung

    public IMasterDocumentElement Command
    {
      get
      {
        return m_command;
      }
      set
      {
        // The handler is removed from the old root folder first, so a configuration change there
        // no longer updates this control.
        if( null != m_command &&
            null != m_command.RootFolder )
        {
          m_command.RootFolder.ConfigurationChanged -= new EventHandler( ExecutionContextChanged );
        }

        // Any other element type gives null here and disables the control.
        m_command = value as MasterDataCommandDorlenex;

        if( null != m_command &&
            null != m_command.RootFolder )
        {
          m_command.RootFolder.ConfigurationChanged += new EventHandler( ExecutionContextChanged );
        }

        if( null == m_command )
        {
          this.Enabled = false;
        }
        else
        {
          if( m_command.VerifyMapping() )
          {
            this.Enabled = true;
            m_tlp_dorlenex_input_mask.Visible = true;
            m_dorlenex_info = m_command.ParentFolder.DorlenexInfo;
            m_uc_dorlenex_table_header.Command = m_command;
            m_uc_dorlenex_table_header.DorlenexInfo = m_dorlenex_info;

            SetupGui();
          }
          else
          {
            // When the mapping fails, the rows are hidden and the header and DORLENEX info are left
            // unchanged.
            m_tlp_dorlenex_input_mask.Visible = false;
          }
        }
      }
    }


    public bool ReadOnly
    {
      get
      {
        // Only the inner panel is toggled, so the control's own Enabled state still shows whether
        // a usable command is assigned.
        return !m_tlp_main.Enabled;
      }
      set
      {
        m_tlp_main.Enabled = !value;
      }
    }


    public Type SupportedType
    {
      get
      {
        return typeof( MasterDataCommandDorlenex );
      }
    }


    public bool IsTypeAccepted( IMasterDocumentElement tested_element )
    {
      return tested_element is MasterDataCommandDorlenex;
    }
    #endregion
  }
}
