/*
 * Places a WinForms user control inside its parent using virtual coordinates held as long values,
 * so an element can lie partly or wholly outside the parent's visible area. The virtual Y and
 * height are turned into a real Location.Y and Height. VisibleHeight clips the virtual extent to
 * the parent. The VirtualY setter, or SetVirtualY, which does the same without notifying, pins the
 * control at the top or bottom edge once it scrolls out. While Parent is null only the virtual
 * values are stored, so they must be set again after the control is parented.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace brabevex.I2cStudio
{
  public class ListerElement: UserControl
  {
    private int m_index                     = -1;
    private bool m_selected                 = false;
    private int m_minimal_height            = 10;
    private bool m_control_active           = true;

    private long m_virtual_height;
    private long m_virtual_width;
    private long m_virtual_x;
    /// <summary>
    /// Difference between the virtual Y and the Location.Y actually used: the virtual Y itself when
    /// above the top, virtual Y minus parent height when below the bottom, 0 otherwise.
    /// </summary>
    private long m_virtual_y_offset         = 0;
    private long m_virtual_y;

    public delegate void SelectEventHandler( Object sender, SelectEventArgs e );
    public event SelectEventHandler SelectEvent;

    public delegate void DoubleClickEventHandler( Object sender, SelectEventArgs e );
    public event DoubleClickEventHandler DoubleClickEvent;

    public delegate void VirtualLocationChangedHandler( Object sender );
    public event VirtualLocationChangedHandler VirtualLocationChanged;

    public virtual bool ControlActive
    {
      get
      {
        return m_control_active;
      }

      set
      {
        m_control_active = value;
      }
    }

    public int Index
    {
      get
      {
        return m_index;
      }

      set
      {
        m_index = value;
      }
    }

    public int MinimalHeight
    {
      get
      {
        return m_minimal_height;
      }

      set
      {
        m_minimal_height = value;
      }
    }

    public virtual bool Selected
    {
      get
      {
        return m_selected;
      }

      set
      {
        m_selected = value;
      }
    }

    public virtual long VirtualHeight
    {
      get
      {
        return m_virtual_height;
      }

      // The real Height becomes the clipped VisibleHeight, not the virtual value.
      set
      {
        m_virtual_height = value;
        if( Parent == null )
          return;

        Height = VisibleHeight;
      }
    }

    public virtual long VirtualWidth
    {
      get
      {
        return m_virtual_width;
      }

      set
      {
        m_virtual_width = value;
        Width = (int) m_virtual_width;
      }
    }

    public virtual long VirtualX
    {
      get
      {
        return m_virtual_x;
      }

      set
      {
        m_virtual_x = value;
        Location = new Point( (int) m_virtual_x, Location.Y );
      }
    }

    public virtual long VirtualY
    {
      get
      {
        return m_virtual_y;
      }

      set
      {
        m_virtual_y = value;

        // Without a parent nothing is placed and no VirtualLocationChanged is raised.
        if( Parent == null )
          return;

        // Above the top edge the control sits at Y 0 and shrinks to the part still inside, e.g.
        // VirtualY -30, VirtualHeight 100, parent 200 gives Height 70.
        if( m_virtual_y < 0 )
        {
          m_virtual_y_offset = m_virtual_y;
          if( Height != VisibleHeight )
            Height = VisibleHeight;

          if( Location.Y != 0 )
            Location = new Point( Location.X, 0 );
        }
        else
        if( m_virtual_y > Parent.Height )
        {
          // Below the bottom edge Location.Y becomes Parent.Height, and VisibleHeight resolves the
          // height to 0.
          m_virtual_y_offset = m_virtual_y - Parent.Height;

          if( Location.Y != (int) (m_virtual_y - m_virtual_y_offset) )
            Location = new Point( Location.X, (int) (m_virtual_y - m_virtual_y_offset) );

          if( Height != VisibleHeight )
            VirtualHeight = m_virtual_height;
        }
        else
        {
          // Inside the parent the control is placed at the virtual Y, and the VirtualHeight setter
          // reapplies the clipped height.
          m_virtual_y_offset = 0;

          if( Location.Y != (int) m_virtual_y )
            Location = new Point( Location.X, (int) m_virtual_y );

          if( Height != VisibleHeight )
            VirtualHeight = m_virtual_height;
        }

        // Raised after every parented assignment, even when neither Location nor Height changed.
        OnVirtualLocationChanged();
      }
    }

    public virtual int VisibleHeight
    {
      get
      {
        if( Parent == null )
          return 0;

        int parent_height = Parent.Height;
        long bottom = VirtualHeight + VirtualY;

        // Starting at or above the top, the visible part is the bottom edge clamped to 0..parent
        // height, e.g. Y -30 with height 100 in a 200 parent gives 70.
        if( VirtualY <= 0 )
        {
          if( bottom > parent_height )
            return parent_height;
          if( bottom < 0 )
            return 0;

          return (int) bottom;
        }

        // Starting inside, the full height is kept if the element ends inside, else it is cut at
        // the parent's bottom, e.g. Y 150, height 100, parent 200 gives 50.
        if( VirtualY > parent_height )
          return 0;
        if( bottom <= parent_height )
          return (int) VirtualHeight;
        return (int) (parent_height - VirtualY);
      }
    }

    /// <summary>
    /// Number of virtual pixels hidden above the top edge, or 0; int.MinValue marks a control
    /// without a parent.
    /// </summary>
    public virtual long VisibleLocation
    {
      get
      {
        if( Parent == null )
          return int.MinValue;
        
        if( VirtualY < 0 )
          return - VirtualY;

        return 0;
      }
    }

    /// <summary>
    /// Same placement as the VirtualY setter but never raises VirtualLocationChanged.
    /// </summary>
    public virtual void SetVirtualY( long y_location )
    {
      m_virtual_y = y_location;

      if( Parent == null )
        return;

      if( m_virtual_y < 0 )
      {
        m_virtual_y_offset = m_virtual_y;
        if( Height != VisibleHeight )
          Height = VisibleHeight;

        if( Location.Y != 0 )
          Location = new Point( Location.X, 0 );
      }
      else
        if( m_virtual_y > Parent.Height )
        {
          m_virtual_y_offset = m_virtual_y - Parent.Height;

          if( Location.Y != (int) (m_virtual_y - m_virtual_y_offset) )
            Location = new Point( Location.X, (int) (m_virtual_y - m_virtual_y_offset) );

          if( Height != VisibleHeight )
            VirtualHeight = m_virtual_height;
        }
        else
        {
          m_virtual_y_offset = 0;

          if( Location.Y != (int) m_virtual_y )
            Location = new Point( Location.X, (int) m_virtual_y );

          if( Height != VisibleHeight )
            VirtualHeight = m_virtual_height;
        }
    }
    /// <summary>
    /// Raises SelectEvent with this control as sender; nothing happens when no handler is attached.
    /// </summary>
    protected void OnSelectEvent( SelectEventArgs e )
    {
      if( SelectEvent != null )
        SelectEvent( this, e );
    }

    protected void OnDoubleClickEvent( SelectEventArgs e )
    {
      if( DoubleClickEvent != null )
        DoubleClickEvent( this, e );
    }

    /// <summary>
    /// Listeners are only notified while the control has a parent.
    /// </summary>
    protected void OnVirtualLocationChanged()
    {
      if( Parent == null )
        return;

      if( VirtualLocationChanged != null )
        VirtualLocationChanged( this );
    }

    #region Designer_Support ========================================

    private void InitializeComponent() 
    {
      SuspendLayout();
      // 
      // ListerElement
      // 
      Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      Name = "ListerElement";
      ResumeLayout(false);
    }

    #endregion
  }
}
