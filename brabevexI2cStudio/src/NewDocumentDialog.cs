using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Reflection.Emit;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using Microsoft.Win32;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Lets the user choose the window type and the I2C interface for a new document.
	/// </summary>
	public class NewDocumentDialog : Form
	{
		/// <summary>
		/// Describes the window type selected by the user.
		/// </summary>
		public class SelectedItem
		{
			/// <summary>
			/// Describes a windows type.
			/// </summary>
			public enum WindowTypeEnum
			{
				MASTER,				///<summary>A "Master" window has been selected.</summary>
				TRACER,				///<summary>A "Tracer" window type has been selected.</summary>
				NEGATIVE_TESTER,	///<summary>A "Negative Tester" window type has been selected.</summary>
				SCRIPT,				///<summary>A "Script" window type has been selected.</summary>
			}

			/// <summary>
			/// Stores the window type.
			/// </summary>
			public WindowTypeEnum WindowType;
			/// <summary>
			/// Stores the selected hardware interface.
			/// </summary>
			public HardwareInfo HardwareInfo;
		}

		/// <summary>
		/// Returns the selected item. The return value is <c>null</c> when the dialog is not shown
		/// or if the <see cref="DialogResult"/> is not <see cref="DialogResult.OK"/>.
		/// </summary>
		public SelectedItem SelectedItemValue { get; private set; }

		/// <summary>
		/// Specifies the window type to be displayed in the New Document list.
		/// </summary>
		public enum DisplayedFunctionWindowTypes
		{
			MASTER,			///<summary>Displays only Master types in the list.</summary>
			TRACER,			///<summary>Displays only Tracer types in the list.</summary>
			NEGATIVE_TESTER,///<summary>Displays only Negative Tester types in the list.</summary>
			SCRIPT,			///<summary>Displays only Scripts in the list.</summary>
			ALL,			///<summary>Displays Master, Tracer, Negative Tester and Scripts in the list.</summary>
		}

		/// <summary>
		/// Specifies which window types are displayed in the list.
		/// </summary>
		public DisplayedFunctionWindowTypes DisplayedFunctionWindow { get; set; }

		/// <summary>
		/// A event that gets fired when the user clicks on one of the links inside the license expired message box.
		/// </summary>
		public EventHandler<LinkClickedEventArgs> LicenseExpiredLinkClicked;

		/// <summary>
		/// This is created in OnLoad and disposed in OnClosed, and it is null outside that span.
		/// </summary>
		private BoardRemote m_board_remote = null;
		private BoardRemote.Schedulers m_scheduler_list = null;

		private static readonly Color m_fg_color_na = System.Drawing.Color.Red;
		private static readonly Color m_bg_color_item = System.Drawing.Color.LightGray;

		private bool m_no_license_shown = false;

		/// <summary>
		/// Creates a new instance of the class <see cref="NewDocumentDialog"/>.
		/// </summary>
		public NewDocumentDialog()
		{
			// The filter must be set before OnLoad, because the tree is built there.
			DisplayedFunctionWindow = DisplayedFunctionWindowTypes.ALL;
			InitializeComponent();
			m_tool_tip.SetToolTip(m_lbl_demo_license, "At least one of the connected I2C interfaces has got a demo license.\r\n" +
				"While the demo license is active, all features of an I2C interface can be used.\r\n" +
				"After the expiration of the demo license only the bought features can be used.");
		}
		#region Events of Parent
		/// <summary>
		/// <see cref="Form.OnLoad"/>
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_board_remote = new BoardRemote();
			m_board_remote.BoardAddedRemoved += new EventHandler(m_board_remote_OnBoardAddedRemoved);
			// A list assigned through SchedulerList before the dialog loads is stored and applied
			// only here.
			if (m_scheduler_list != null)
			{
				m_board_remote.SchedulerList = m_scheduler_list;
			}
			// Read back, so this field holds the list the BoardRemote actually uses, not the
			// instance passed in.
			m_scheduler_list = m_board_remote.SchedulerList;
			// AddItems is called indirectly by the event handler.
			m_board_remote_OnBoardAddedRemoved(null, EventArgs.Empty);
		}

		/// <summary>
		/// <see cref="Form.OnShown"/>
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// OK stays disabled until AfterSelect accepts a node. The license check runs here,
			// once the dialog is visible.
			m_btn_ok.Enabled = false;
			LicenseExpired(m_board_remote.ListOfBoards);
		}

		/// <summary>
		/// <see cref="Form.OnClosed"/>
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			if (m_board_remote != null)
			{
				m_board_remote.Dispose();
				m_board_remote = null;
			}
			// This clears any earlier selection, so SelectedItemValue is non-null only after OK.
			if (DialogResult != DialogResult.OK)
			{
				SelectedItemValue = null;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the list of schedulers whose boards are listed in the dialog.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BoardRemote.Schedulers SchedulerList
		{
			get { return m_scheduler_list; }
			set
			{
				// Before OnLoad there is no BoardRemote, so the value is only kept until load.
				// After OnLoad it is passed on and read back, so the getter matches the list that
				// is in use.
				if (m_board_remote != null)
				{
					m_board_remote.SchedulerList = value;
					m_scheduler_list = m_board_remote.SchedulerList;
				}
				else
				{
					m_scheduler_list = value;
				}
			}
		}
		#endregion
		/// <summary>
		/// Adds an item to the treeview for a specific license state.
		/// </summary>
		/// <param name="parent_node">The parent node of the new item to be added.</param>
		/// <param name="win_type">The window type that has got the license (<paramref name="license"/>).</param>
		/// <param name="license">The associated service contract.</param>
		/// <param name="req_license">The required service contract that is required for using the window type.
		/// When <paramref name="license"/> is smaller than <paramref name="req_license"/>
		/// the link color is set to <see cref="m_fg_color_na"/>.</param>
		private void AddSubSubItem(TreeNode parent_node, SelectedItem.WindowTypeEnum win_type, DateTime license, DateTime req_license)
		{
			// A function without a contract gets no node at all, so the board can end up with no
			// children.
			if (ServiceContracts.IsNotAvailable(license))
			{
				return;
			}
			TreeNode new_sub_item;
			var txt_negative_tester_en = "Negative Tester";
			var txt_negative_tester_de = "Negativ Tester";
			var txt_negative_tester = txt_negative_tester_en;
			var lic_expired_tip_en =
				"This feature cannot be used with this version of brabevex I2C Studio\r\n" +
				"because your service contract has expired. Please contact\r\n" +
				"sales@vendor.example to renew your service contract.";
			var lic_expired_tip_de =
				"Diese Funktion kann mit dieser Version von brabevex I2C Studio nicht genutzt werden,\r\n" +
				"da Ihr Wartungsvertrag abgelaufen ist. Bitte kontaktieren Sie\r\n" +
				"sales@vendor.example, um Ihren Wartungsvertrag zu erneuern.";
			var lic_expired_tip = lic_expired_tip_en;

			if (Language.IsGerman)
			{
				txt_negative_tester = txt_negative_tester_de;
				lic_expired_tip = lic_expired_tip_de;
			}

			new_sub_item = new TreeNode();
			switch (win_type)
			{
				case SelectedItem.WindowTypeEnum.MASTER:
					new_sub_item.Text = "Master";
					break;
				case SelectedItem.WindowTypeEnum.TRACER:
					new_sub_item.Text = "Tracer";
					break;
				case SelectedItem.WindowTypeEnum.NEGATIVE_TESTER:
					new_sub_item.Text = txt_negative_tester;
					break;
			}

			// Store values
			new_sub_item.Tag = win_type;
			// A contract date earlier than the required date keeps the node visible, but
			// IsNodeSelectable rejects it because of its color.
			if (license < req_license)
			{
				new_sub_item.ForeColor = m_fg_color_na;
				new_sub_item.ToolTipText = lic_expired_tip;
			}
			parent_node.Nodes.Add(new_sub_item);
		}

		/// <summary>
		/// Adds an item representing a <see cref="HardwareInfo"/> to the tree views.
		/// </summary>
		/// <param name="hwinfo">Th information about the interface to be added.</param>
		private void AddSubItem(HardwareInfo hwinfo)
		{
			TreeNode new_node;
			new_node = new TreeNode();
			// The board type is padded to 15 characters and the serial is padded to four hex
			// digits, so serial 42 shows as "SN 0x002A".
			new_node.Text = string.Format("{0}    [SN 0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(hwinfo.BoardType).PadRight(15), hwinfo.SerialNumber);
			new_node.Tag = hwinfo;
			// In a single-function mode a board without that contract is left out entirely. SCRIPT
			// lists no boards. ALL adds the board even when none of its three functions are
			// available.
			switch (DisplayedFunctionWindow)
			{
				case DisplayedFunctionWindowTypes.MASTER:
					if (ServiceContracts.IsNotAvailable(hwinfo.ServiceContract.Master))
					{
						return;
					}
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.MASTER, hwinfo.ServiceContract.Master, hwinfo.RequiredServiceContract);
					break;
				case DisplayedFunctionWindowTypes.NEGATIVE_TESTER:
					if (ServiceContracts.IsNotAvailable(hwinfo.ServiceContract.NegativeTester))
					{
						return;
					}
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.NEGATIVE_TESTER, hwinfo.ServiceContract.NegativeTester, hwinfo.RequiredServiceContract);
					break;
				case DisplayedFunctionWindowTypes.TRACER:
					if (ServiceContracts.IsNotAvailable(hwinfo.ServiceContract.Tracer))
					{
						return;
					}
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.TRACER, hwinfo.ServiceContract.Tracer, hwinfo.RequiredServiceContract);
					break;
				case DisplayedFunctionWindowTypes.SCRIPT:
					return;
				case DisplayedFunctionWindowTypes.ALL:
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.MASTER, hwinfo.ServiceContract.Master, hwinfo.RequiredServiceContract);
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.NEGATIVE_TESTER, hwinfo.ServiceContract.NegativeTester, hwinfo.RequiredServiceContract);
					AddSubSubItem(new_node, SelectedItem.WindowTypeEnum.TRACER, hwinfo.ServiceContract.Tracer, hwinfo.RequiredServiceContract);
					break;
			}

			// A board is placed under the first scheduler node whose address resolves to the same
			// first IP as the board. A scheduler whose name fails to resolve is skipped. A board
			// that matches no scheduler is never shown.
			foreach (TreeNode node in m_treeview.Nodes)
			{
				IPAddress[] remote_ip;
				try
				{
					remote_ip = Dns.GetHostAddresses(((BoardRemote.Scheduler)node.Tag).RemoteAddress);
				}
				catch (System.Net.Sockets.SocketException) { continue; }
				if (remote_ip[0].Equals(hwinfo.IpAddress))
				{
					node.Nodes.Add(new_node);
					break;
				}
			}
		}

		/// <summary>
		/// Adds a script item.
		/// </summary>
		private void AddScriptItem()
		{
			TreeNode all_devices_node;
			TreeNode script_node;
			var all_devices_en = "All Devices";
			var all_devices_de = "Alle Geräte";
			var all_devices = all_devices_en;
			var script_en = "Script";
			var script_de = "Skript";
			var script = script_en;

			if (Language.IsGerman)
			{
				all_devices = all_devices_de;
				script = script_de;
			}

			// The script entry is listed only in SCRIPT or ALL mode.
			if (DisplayedFunctionWindow != DisplayedFunctionWindowTypes.SCRIPT &&
				DisplayedFunctionWindow != DisplayedFunctionWindowTypes.ALL)
			{
				return;
			}
			all_devices_node = new TreeNode(all_devices);
			all_devices_node.BackColor = m_bg_color_item;
			script_node = new TreeNode(script);
			script_node.Tag = SelectedItem.WindowTypeEnum.SCRIPT;
			all_devices_node.Nodes.Add(script_node);
			m_treeview.Nodes.Add(all_devices_node);
		}

		/// <summary>
		/// Creates a descriptive text from remote information like the network address and the remote port.
		/// </summary>
		/// <param name="remote_address">The TCP/IP network address in URL or IP format.</param>
		/// <param name="remote_port">The TCP/IP port of the board.</param>
		/// <returns>A string taking the completed information into account.</returns>
		private string CreateSchedulerString(string remote_address, ushort remote_port)
		{
			IPAddress[] ip_addrs;
			IPHostEntry ip_host;
			try
			{
				ip_addrs = Dns.GetHostAddresses(remote_address);
								ip_host = Dns.GetHostEntry(remote_address);
			}
			catch (System.Net.Sockets.SocketException)
			{
				// If name resolution fails, the raw address is shown unchanged.
				return remote_address;
			}
						foreach (var ip_address in ip_addrs)
			{
				// If any resolved address is a loopback address, the text is "Localhost".
				if (IPAddress.IsLoopback(ip_address))
				{
					return "Localhost";
				}
			}
						return string.Format("{0} ({1}/{2})", ip_host.HostName, ip_addrs[0], remote_port);
		}

		/// <summary>
		/// Hide show the label that informs the user about an active demo license.
		/// </summary>
		private void DemoLicense(List<HardwareInfo> hwinfos)
		{
			foreach (HardwareInfo hw_info in hwinfos)
			{
				// One board with a demo license is enough to show the label.
				if (hw_info.DemoLicense)
				{
					m_lbl_demo_license.Visible = true;
					return;
				}
			}
			m_lbl_demo_license.Visible = false;
		}

		/// <summary>
		/// Shows a error message box informing the user that his service contract has expired
		/// and that all interfaces cannot be used until the user renews the service contract.
		/// </summary>
		/// <param name="hwinfos"></param>
		private void LicenseExpired(List<HardwareInfo> hwinfos)
		{
			bool license_expired = false;
			string str_license_expired_en;
			string str_license_expired_de;
			string str_license_expired;
			string title_en;
			string title_de;
			string title;
			foreach (HardwareInfo hw_info in hwinfos)
			{
				// Expired means any available contract date is earlier than
				// RequiredServiceContract. A contract that is not available is never compared.
				if (!ServiceContracts.IsNotAvailable(hw_info.ServiceContract.Adc)
					&& hw_info.ServiceContract.Adc < hw_info.RequiredServiceContract)
				{
					license_expired = true;
					break;
				}
				if (!ServiceContracts.IsNotAvailable(hw_info.ServiceContract.Master)
					&& hw_info.ServiceContract.Master < hw_info.RequiredServiceContract)
				{
					license_expired = true;
					break;
				}
				if (!ServiceContracts.IsNotAvailable(hw_info.ServiceContract.MasterHs)
					&& hw_info.ServiceContract.MasterHs < hw_info.RequiredServiceContract)
				{
					license_expired = true;
					break;
				}
				if (!ServiceContracts.IsNotAvailable(hw_info.ServiceContract.NegativeTester)
					&& hw_info.ServiceContract.NegativeTester < hw_info.RequiredServiceContract)
				{
					license_expired = true;
					break;
				}
				if (!ServiceContracts.IsNotAvailable(hw_info.ServiceContract.Tracer)
					&& hw_info.ServiceContract.Tracer < hw_info.RequiredServiceContract)
				{
					license_expired = true;
					break;
				}
				// A board with none of Master, Tracer or Negative Tester available also counts as
				// expired.
				if (ServiceContracts.IsNotAvailable(hw_info.ServiceContract.Master) &&
					ServiceContracts.IsNotAvailable(hw_info.ServiceContract.Tracer) &&
					ServiceContracts.IsNotAvailable(hw_info.ServiceContract.NegativeTester))
				{
					license_expired = true;
					break;
				}
			}

			if (!license_expired)
			{
				return;
			}
			// The message box appears at most once per dialog instance, even though the check runs
			// again.
			if (m_no_license_shown)
			{
				return;
			}
			m_no_license_shown = true;

			str_license_expired_en =
				"At least one of your I2C interfaces cannot be used with this version of brabevex I2C Studio " +
				"because its service contract has expired. Please contact the sales department of brabevex " +
				"to renew the service contract:\r\n\r\n" +
				"  Example Instruments GmbH\r\n" +
				"  Musterstr. 1\r\n" +
				"  12345 Musterstadt\r\n" +
				"  Germany\r\n\r\n" +
				"  Mail: sales@vendor.example\r\n" +
				"  Phone: +49 00 000000-00\r\n\r\n" +
				"More information about service contracts can be found here:\r\n\r\n" +
				"  https://www.vendor.example/support-policy/ \r\n\r\n" +
				"Otherwise please install a previous version of the brabevex I2C Studio.\r\n" +
				"For more details please refer to:\r\n\r\n" +
				"  https://www.vendor.example/download/i2c-studioframework/";
			str_license_expired_de =
				"Mindestens eines Ihrer I2C Geräte kann mit dieser Version von brabevex I2C Studio nicht betrieben werden, " +
				"da sein Wartungsvertrag abgelaufen ist. Bitte kontaktieren Sie die brabevex Vertriebsabteilung, " +
				"um ihren Wartungsvertrag zu erneuern:\r\n\r\n" +
				"  Example Instruments GmbH\r\n" +
				"  Musterstr. 1\r\n" +
				"  12345 Musterstadt\r\n" +
				"  Germany\r\n\r\n" +
				"  Mail: sales@vendor.example\r\n" +
				"  Telefon: +49 00 000000-00\r\n\r\n" +
				"Mehr Informationen über Wartungsverträge sind zudem unter folgender Adresse zu finden:\r\n\r\n" +
				"  https://www.vendor.example/support-policy/ \r\n\r\n" +
				"Anderenfalls installieren Sie bitte eine frühere Version des brabevex I2C Studios.\r\n" +
				"Mehr informationen finden Sie hier:\r\n\r\n" +
				"  https://www.vendor.example/download/i2c-studioframework/";
			title_en = "New: Service Contract has expired";
			title_de = "Neu: Wartungsvertrag ist abgelaufen";
			str_license_expired = str_license_expired_en;
			title = title_en;

			if (Language.IsGerman)
			{
				str_license_expired = str_license_expired_de;
				title = title_de;
			}
						using (RtfMessageBox msg_box = new RtfMessageBox())
			{
				msg_box.Message = str_license_expired;
				msg_box.Text = title;
				msg_box.LinkClicked += LicenseExpiredMsgBoxLinkClicked;
				msg_box.Width = 550;
				msg_box.Height = 370;
				msg_box.ShowDialog();
			}
		}

		/// <summary>
		/// Occurs when the user clicks a link inside the license expired message box.
		/// </summary>
		private void LicenseExpiredMsgBoxLinkClicked(object sender, LinkClickedEventArgs e)
		{
			if (LicenseExpiredLinkClicked != null)
			{
				LicenseExpiredLinkClicked(this, e);
			}
			// Close dialog.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Compares two <see cref="HardwareInfo"/> objects.
		/// </summary>
		/// <param name="x">The first <see cref="HardwareInfo"/> instance.</param>
		/// <param name="y">The second <see cref="HardwareInfo"/> instance.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative order if the objects being compared.
		/// A less than zero number means x is less than y.
		/// A zero means x equals y.
		/// A greater than zero number means x is greater than y.
		/// Note that BoardType.REMOTE forces to place as last element
		/// in the list.
		/// </returns>
		private int ComparisonHardwareInfo(HardwareInfo x, HardwareInfo y)
		{
			if (x == null)
			{
				if (y == null)
				{
					return 0;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				if (y == null)
				{
					return 1;
				}
				else
				{
					if (x.BoardType != y.BoardType)
					{
						// Move items to the end of the list to make sure not to break remotly connected boards.
						if (x.BoardType == BoardType.REMOTE)
						{
							// REMOTE boards always sort after every other type. The extreme return
							// values still order correctly for List.Sort, but must not be negated,
							// because -int.MinValue overflows.
							return int.MaxValue;
						}
						else if (y.BoardType == BoardType.REMOTE)
						{
							return int.MinValue;
						}
						// Other boards are grouped by the text of their board type, then ordered
						// by ascending serial number. Null entries come first.
						return string.Compare(x.BoardType.ToString(), y.BoardType.ToString());
					}
					if (x.SerialNumber < y.SerialNumber)
					{
						return -1;
					}
					if (x.SerialNumber > y.SerialNumber)
					{
						return 1;
					}
					return 0;
				}
			}
		}

		/// <summary>
		/// Adds all items to the treeview.
		/// </summary>
		private void AddItems()
		{
			List<HardwareInfo> hw_infos;
			TreeNode new_node;
			m_treeview.BeginUpdate();
			m_treeview.Nodes.Clear();
			// Scheduler nodes must exist before AddSubItem runs, because boards are attached to
			// them.
			foreach (BoardRemote.Scheduler scheduler in m_board_remote.SchedulerList)
			{
				new_node = new TreeNode(CreateSchedulerString(scheduler.RemoteAddress, scheduler.RemotePort));
				new_node.BackColor = m_bg_color_item;
				new_node.Tag = scheduler;
				// A scheduler gets a tooltip only when its status differs from "OK".
				if (scheduler.Status != "OK")
				{
					new_node.ToolTipText = scheduler.Status;
				}
				m_treeview.Nodes.Add(new_node);
			}
			hw_infos = m_board_remote.ListOfBoards;
			// Sorting sets the order of boards within each scheduler node. The script item is
			// always added last.
			hw_infos.Sort(ComparisonHardwareInfo);
			foreach (HardwareInfo hw_info in hw_infos)
			{
				AddSubItem(hw_info);
			}
			AddScriptItem();
			m_treeview.EndUpdate();
			// ExpandAll runs after EndUpdate, and BeforeCollapse cancels every collapse, so the
			// tree stays fully expanded.
			m_treeview.ExpandAll();
			DemoLicense(hw_infos);
		}

		/// <summary>
		/// Checks if the current selected tree view node can be selected.
		/// </summary>
		/// <param name="node">The node to be check if it is selected.</param>
		/// <returns>True when the node can be selected, false otherwise.</returns>
		private bool IsNodeSelectable(TreeNode node)
		{
			var script_en = "Script";
			var script_de = "Skript";
			var script = script_en;

			if (Language.IsGerman)
			{
				script = script_de;
			}

			// The script node sits at level 1 and is found only by its text, which must match the
			// text set in AddScriptItem for the current language.
			if (node.Text == script)
			{
				return true;
			}
			// Level 0 holds scheduler nodes and "All Devices", level 1 holds boards, and level 2
			// holds the function nodes.
			if (node.Level != 2)
			{
				return false;
			}
			// The red fore color is the only marker of a function whose service contract is older
			// than the required one, so the check depends on AddSubSubItem setting exactly
			// m_fg_color_na.
			if (node.ForeColor == m_fg_color_na)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Raises dynamically when boards are added or removed to or from the computer.
		/// </summary>
		private void m_board_remote_OnBoardAddedRemoved(object sender, EventArgs e)
		{
			// Board changes can be reported off the UI thread. BeginInvoke queues the rebuild on
			// the UI thread without waiting for it.
			if (this.InvokeRequired)
			{
				BeginInvoke(new EventHandler(m_board_remote_OnBoardAddedRemoved), sender, e);
				return;
			}
			AddItems();
		}

		private void m_treeview_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (IsNodeSelectable(e.Node) == false)
			{
				e.Cancel = true;
			}
		}

		private void m_treeview_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SelectedItemValue = new SelectedItem();
			// For the script node the parent is "All Devices", which has no tag, so HardwareInfo
			// is null. BeforeSelect lets through only nodes whose tag is a WindowTypeEnum, which
			// makes the cast valid.
			SelectedItemValue.HardwareInfo = e.Node.Parent.Tag as HardwareInfo;
			SelectedItemValue.WindowType = (SelectedItem.WindowTypeEnum)e.Node.Tag;
			m_btn_ok.Enabled = true;
		}

		/// <summary>
		/// Occurs when a tree node should collapse.
		/// </summary>
		private void m_treeview_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Occurs when a node in the tree view is double-clicked.
		/// </summary>
		private void m_treeview_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode node = m_treeview.GetNodeAt(e.X, e.Y);
			// A double-click on a non-selectable node neither closes the dialog nor returns a
			// selection.
			if (!IsNodeSelectable(node))
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="NewDocumentDialog"/>
		/// and optionally releases the managed resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDocumentDialog));
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_grp_main = new System.Windows.Forms.GroupBox();
			this.m_treeview = new System.Windows.Forms.TreeView();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_demo_license = new System.Windows.Forms.Label();
			this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
			this.m_grp_main.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_btn_ok
			// 
			resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Name = "m_btn_ok";
			// 
			// m_btn_cancel
			// 
			resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Name = "m_btn_cancel";
			// 
			// m_grp_main
			// 
			resources.ApplyResources(this.m_grp_main, "m_grp_main");
			this.m_tlp_main.SetColumnSpan(this.m_grp_main, 3);
			this.m_grp_main.Controls.Add(this.m_treeview);
			this.m_grp_main.Name = "m_grp_main";
			this.m_grp_main.TabStop = false;
			// 
			// m_treeview
			// 
			resources.ApplyResources(this.m_treeview, "m_treeview");
			this.m_treeview.Name = "m_treeview";
			this.m_treeview.ShowNodeToolTips = true;
			this.m_treeview.ShowRootLines = false;
			this.m_treeview.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeview_BeforeCollapse);
			this.m_treeview.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeview_BeforeSelect);
			this.m_treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeview_AfterSelect);
			this.m_treeview.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_treeview_NodeMouseDoubleClick);
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_btn_cancel, 2, 1);
			this.m_tlp_main.Controls.Add(this.m_grp_main, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_btn_ok, 1, 1);
			this.m_tlp_main.Controls.Add(this.m_lbl_demo_license, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_lbl_demo_license
			// 
			resources.ApplyResources(this.m_lbl_demo_license, "m_lbl_demo_license");
			this.m_lbl_demo_license.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.m_lbl_demo_license.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_lbl_demo_license.Name = "m_lbl_demo_license";
			// 
			// NewDocumentDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.Controls.Add(this.m_tlp_main);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewDocumentDialog";
			this.ShowInTaskbar = false;
			this.m_grp_main.ResumeLayout(false);
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.GroupBox m_grp_main;
		private System.Windows.Forms.TreeView m_treeview;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.Label m_lbl_demo_license;
		private System.Windows.Forms.ToolTip m_tool_tip;
	}
}
