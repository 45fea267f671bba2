/*
 * Stacks a MenuControl above a six-button ToolStrip and keeps the buttons in step with the menu's
 * item states. Setting either configuration property passes it to the menu and then calls
 * UpdateToolbar, which enables each button and picks its normal or disabled image from the
 * matching menu item. A button click becomes a PerformGlobalItemClick or PerformLocalItemClick on
 * the menu. Events the menu raises are raised again by this control with itself as sender. Start,
 * Stop and Clear always act on the top menu that ActiveTopMenu picks at the moment of the update
 * or the click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The main window's menu (MenuControl) with a toolbar below it. A toolbar button is routed
	/// through the menu item of the same meaning, so it raises the menu's events and follows the
	/// menu item's state.
	/// </summary>
	public class ToolbarMenuControl : UserControl
	{
		private MenuControl m_menu_control;
		private ToolStrip m_toolstrip;
		private ToolStripButton m_tsb_new;
		private ToolStripButton m_tsb_open;
		private ToolStripButton m_tsb_save;
		private ToolStripButton m_tsb_start;
		private ToolStripButton m_tsb_stop;
		private ToolStripButton m_tsb_clear;

		/// <summary>
		/// Raised with this control as sender, from the menu's own events, for both menu clicks and
		/// the toolbar clicks routed through the menu.
		/// </summary>
		public event EventHandler<GlobalItemClickedEventArgs> GlobalMenuItemClicked;
		public event EventHandler<LocalItemClickedEventArgs> LocalMenuItemClicked;

		public ToolbarMenuControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent because the buttons must exist. If the local
			// configuration is still null here, ActiveTopMenu returns null and Start, Stop and
			// Clear start disabled.
			UpdateToolbar();
		}

		/// <summary>
		/// The state of the menu items that belong to the framework.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GlobalMenuItemStatus GlobalMenuItemList
		{
			get { return m_menu_control.GlobalMenuItemConfiguration; }
			set
			{
				m_menu_control.GlobalMenuItemConfiguration = value;
				// Only these setters refresh the toolbar. Changing the contents of the object
				// returned by the getter leaves the buttons stale until a configuration is
				// assigned again.
				UpdateToolbar();
			}
		}

		/// <summary>
		/// The state of the menu items that belong to the active function window.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LocalMenuItemStatus LocalMenuItemList
		{
			get { return m_menu_control.LocalMenuItemConfiguration; }
			set
			{
				m_menu_control.LocalMenuItemConfiguration = value;
				UpdateToolbar();
			}
		}

		/// <summary>
		/// The top menu of the active function window that Start, Stop and Clear act on: the first
		/// one of tracer, master, script and negative tester that can be used.
		/// </summary>
		private LocalMenuItemStatus.TopMenuItems? ActiveTopMenu()
		{
			LocalMenuItemStatus status = m_menu_control.LocalMenuItemConfiguration;
			if (status == null)
			{
				return null;
			}
			// The array order is a priority. If both TRACER and SCRIPT are usable, TRACER wins.
			// ContainsKey skips a top menu that has no entry instead of indexing a missing key.
			foreach (LocalMenuItemStatus.TopMenuItems top in new LocalMenuItemStatus.TopMenuItems[] {
				LocalMenuItemStatus.TopMenuItems.TRACER, LocalMenuItemStatus.TopMenuItems.MASTER,
				LocalMenuItemStatus.TopMenuItems.SCRIPT, LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER })
			{
				if (status.m_top_menu_items.ContainsKey(top) && IsUsable(status.m_top_menu_items[top]))
				{
					return top;
				}
			}
			return null;
		}

		/// <summary>
		/// The menu item (a boxed LocalMenuItemStatus enum) for START, STOP or CLEAR under top;
		/// null if that top menu has none.
		/// </summary>
		private static object LocalItem(LocalMenuItemStatus.TopMenuItems top, string name)
		{
			Type item_type;
			switch (top)
			{
				case LocalMenuItemStatus.TopMenuItems.TRACER: item_type = typeof(LocalMenuItemStatus.TracerMenuItems); break;
				case LocalMenuItemStatus.TopMenuItems.MASTER: item_type = typeof(LocalMenuItemStatus.MasterMenuItems); break;
				case LocalMenuItemStatus.TopMenuItems.SCRIPT: item_type = typeof(LocalMenuItemStatus.ScriptMenuItems); break;
				case LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER: item_type = typeof(LocalMenuItemStatus.NegTesterMenuItems); break;
				default: return null;
			}
			// The lookup is by exact, case-sensitive name. A top-menu enum with no member such as
			// STOP yields null here instead of making Enum.Parse throw.
			if (!Enum.IsDefined(item_type, name))
			{
				return null;
			}
			return Enum.Parse(item_type, name);
		}

		private static bool IsUsable(MenuItemStatus status)
		{
			// Only ENABLED and ACTIVE count as usable. Any other state, or a missing status,
			// disables the button.
			return (status != null) && ((status.ItemState == MenuItemStatus.EnableState.ENABLED) ||
				(status.ItemState == MenuItemStatus.EnableState.ACTIVE));
		}

		private bool IsLocalItemUsable(LocalMenuItemStatus.TopMenuItems top, object item)
		{
			LocalMenuItemStatus status = m_menu_control.LocalMenuItemConfiguration;
			// Item must be a value that LocalItem returned for the same top, because the cast
			// below expects that enum type. Status is not null-checked: callers only get here
			// after ActiveTopMenu has found a non-null configuration.
			switch (top)
			{
				case LocalMenuItemStatus.TopMenuItems.TRACER:
					return IsUsable(status.m_tracer_menu_items[(LocalMenuItemStatus.TracerMenuItems) item]);
				case LocalMenuItemStatus.TopMenuItems.MASTER:
					return IsUsable(status.m_master_menu_items[(LocalMenuItemStatus.MasterMenuItems) item]);
				case LocalMenuItemStatus.TopMenuItems.SCRIPT:
					return IsUsable(status.m_script_menu_items[(LocalMenuItemStatus.ScriptMenuItems) item]);
				case LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER:
					return IsUsable(status.m_neg_tester_menu_items[(LocalMenuItemStatus.NegTesterMenuItems) item]);
			}
			return false;
		}

		/// <summary>
		/// Enables each toolbar button as its menu item is.
		/// </summary>
		private void UpdateToolbar()
		{
			GlobalMenuItemStatus global = m_menu_control.GlobalMenuItemConfiguration;
			if (global != null)
			{
				// With a null global configuration these calls are skipped, so New, Open and Save
				// keep whatever Enabled state and image they had before.
				SetButton(m_tsb_new, IsUsable(global.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.NEW]),
					Properties.Resources.toolbar__new24, Properties.Resources.toolbar__new_disabled24);
				SetButton(m_tsb_open, IsUsable(global.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.OPEN]),
					Properties.Resources.toolbar__open24, Properties.Resources.toolbar__open_disabled24);
				SetButton(m_tsb_save, IsUsable(global.m_file_menu_items[GlobalMenuItemStatus.FileMenuItems.SAVE]),
					Properties.Resources.toolbar__save24, Properties.Resources.toolbar__save_disabled24);
			}
			LocalMenuItemStatus.TopMenuItems? top = ActiveTopMenu();
			object start = (top == null) ? null : LocalItem(top.Value, "START");
			object stop = (top == null) ? null : LocalItem(top.Value, "STOP");
			object clear = (top == null) ? null : LocalItem(top.Value, "CLEAR");
			// Short-circuiting matters: top.Value is read only when start is non-null, which
			// implies top has a value.
			SetButton(m_tsb_start, (start != null) && IsLocalItemUsable(top.Value, start),
				Properties.Resources.toolbar__start24, Properties.Resources.toolbar__start_disabled24);
			SetButton(m_tsb_stop, (stop != null) && IsLocalItemUsable(top.Value, stop),
				Properties.Resources.toolbar__stop24, Properties.Resources.toolbar__stop_disabled24);
			SetButton(m_tsb_clear, (clear != null) && IsLocalItemUsable(top.Value, clear),
				Properties.Resources.toolbar__clear24, Properties.Resources.toolbar__clear_disabled24);
		}

		private static void SetButton(ToolStripButton button, bool enabled, Image image, Image image_disabled)
		{
			button.Enabled = enabled;
			// The image is swapped by hand, so each state shows its own artwork from the
			// resources.
			button.Image = enabled ? image : image_disabled;
		}

		private void m_tsb_Click(object sender, EventArgs e)
		{
			try
			{
				// Buttons are told apart by reference. Any sender that is not New, Open or Save
				// takes the local branch.
				if (sender == m_tsb_new)
				{
					m_menu_control.PerformGlobalItemClick(new GlobalItemClickedEventArgs(
						GlobalMenuItemStatus.FileMenuItems.NEW, GlobalMenuItemStatus.TopMenuItems.FILE));
				}
				else if (sender == m_tsb_open)
				{
					m_menu_control.PerformGlobalItemClick(new GlobalItemClickedEventArgs(
						GlobalMenuItemStatus.FileMenuItems.OPEN, GlobalMenuItemStatus.TopMenuItems.FILE));
				}
				else if (sender == m_tsb_save)
				{
					m_menu_control.PerformGlobalItemClick(new GlobalItemClickedEventArgs(
						GlobalMenuItemStatus.FileMenuItems.SAVE, GlobalMenuItemStatus.TopMenuItems.FILE));
				}
				else
				{
					// Re-evaluated at click time, so the click goes to the top menu that is usable
					// now, even if that changed since the last UpdateToolbar.
					LocalMenuItemStatus.TopMenuItems? top = ActiveTopMenu();
					if (top == null)
					{
						return;
					}
					// Any sender that is neither Start nor Stop is treated as Clear.
					string name = (sender == m_tsb_start) ? "START" : (sender == m_tsb_stop) ? "STOP" : "CLEAR";
					object item = LocalItem(top.Value, name);
					if (item != null)
					{
						m_menu_control.PerformLocalItemClick(new LocalItemClickedEventArgs(item, top.Value));
					}
				}
			}
			catch (Exception ex)
			{
				// Failures from the routed click are logged and shown here instead of escaping the
				// button's Click handler.
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
		}

		private void m_menu_control_GlobalMenuItemClicked(object sender, GlobalItemClickedEventArgs e)
		{
			// With no subscribers the event is simply dropped.
			if (GlobalMenuItemClicked != null)
			{
				GlobalMenuItemClicked(this, e);
			}
		}

		private void m_menu_control_LocalMenuItemClicked(object sender, LocalItemClickedEventArgs e)
		{
			if (LocalMenuItemClicked != null)
			{
				LocalMenuItemClicked(this, e);
			}
		}

		/// <summary>
		/// Builds the controls in code. The toolbar keeps its 24x24 image size because each
		/// button's ImageScaling is set to None.
		/// </summary>
		private void InitializeComponent()
		{
			m_menu_control = new MenuControl();
			m_toolstrip = new ToolStrip();
			m_tsb_new = new ToolStripButton();
			m_tsb_open = new ToolStripButton();
			m_tsb_save = new ToolStripButton();
			m_tsb_start = new ToolStripButton();
			m_tsb_stop = new ToolStripButton();
			m_tsb_clear = new ToolStripButton();
			SuspendLayout();

			m_toolstrip.Dock = DockStyle.Top;
			m_toolstrip.GripStyle = ToolStripGripStyle.Hidden;
			m_toolstrip.ImageScalingSize = new Size(24, 24);
			m_toolstrip.Name = "m_toolstrip";
			m_toolstrip.Items.AddRange(new ToolStripItem[] {
				m_tsb_new, m_tsb_open, m_tsb_save, new ToolStripSeparator(), m_tsb_start, m_tsb_stop, m_tsb_clear });
			SetupButton(m_tsb_new, "m_tsb_new", Language.IsGerman ? "Neu" : "New");
			SetupButton(m_tsb_open, "m_tsb_open", Language.IsGerman ? "Öffnen" : "Open");
			SetupButton(m_tsb_save, "m_tsb_save", Language.IsGerman ? "Speichern" : "Save");
			SetupButton(m_tsb_start, "m_tsb_start", "Start");
			SetupButton(m_tsb_stop, "m_tsb_stop", "Stop");
			SetupButton(m_tsb_clear, "m_tsb_clear", Language.IsGerman ? "Löschen" : "Clear");

			m_menu_control.Dock = DockStyle.Top;
			m_menu_control.AutoSize = true;
			m_menu_control.Name = "m_menu_control";
			m_menu_control.GlobalMenuItemClicked += m_menu_control_GlobalMenuItemClicked;
			m_menu_control.LocalMenuItemClicked += m_menu_control_LocalMenuItemClicked;

			// Added in reverse: the menu docks above the toolbar.
			Controls.Add(m_toolstrip);
			Controls.Add(m_menu_control);
			Name = "ToolbarMenuControl";
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Each button shows only its image, so text is seen only as the tooltip. Its language is
		/// fixed once when the control is built. All six buttons share m_tsb_Click.
		/// </summary>
		private void SetupButton(ToolStripButton button, string name, string text)
		{
			button.Name = name;
			button.DisplayStyle = ToolStripItemDisplayStyle.Image;
			button.ImageScaling = ToolStripItemImageScaling.None;
			button.Text = text;
			button.ToolTipText = text;
			button.Click += m_tsb_Click;
		}
	}
}
