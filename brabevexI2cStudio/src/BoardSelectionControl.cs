using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Innerhalb dieser Usercontrol kann der gewünschte I2C-Controller ausgewählt werden.
	/// Wird die Selektionsbox dann nicht benötigt, kann das Userelement wieder ausgeblendet werden.
	/// </summary>
	public partial class BoardSelectionControl : UserControl
	{
		#region Members
		/// <summary>
		/// Synchronisiert Zugriff auf die statischen Membervariablen
		/// </summary>
		readonly object m_lock;

		/// <summary>
		/// Remote-Objekt auf dem I2C-Scheduler
		/// </summary>
		BoardRemote m_board_r;

		/// <summary>
		/// If true, this Element supports Dummy, but only if nothing else would appear.
		/// This flag has a higher relevance than the "SupportsDummy" flag.
		/// </summary>
		bool m_supports_dummy_backup_only;

		/// <summary>
		/// Gibt an, ob das BoardSelectionElement nur Boards mit der Master-Capability zulassen soll
		/// </summary>
		bool m_requires_master;

		/// <summary>
		/// Gibt an, ob das BoardSelectionElement nur Boards mit der Tracer-Capability zulassen soll
		/// </summary>
		bool m_requires_tracer;

		/// <summary>
		/// Gibt an, ob das BoardSelectionElement nur Boards mit der ADC-Capability zulassen soll
		/// </summary>
		bool m_requires_adc;

		/// <summary>
		/// All board types are accepted by default. Each flag only narrows what ShowBoard lets
		/// through.
		/// </summary>
		bool m_supports_dummy = true;
		bool m_supports_connii = true;
		bool m_supports_connii_mm = true;
		bool m_supports_connii_mm2 = true;

		bool m_supports_tracii_xl = true;
		bool m_supports_tracii_xl2 = true;

		/// <summary>
		/// Diese Liste enthält eine Kopie von HardwareInfo Objekten, um anzuzeigen, welche Boards aktuell zur Auswahl vorhanden sind.
		/// Zugriff auf diese Struktur muss immer geschützt werde, via m_lock.
		/// </summary>
		List<HardwareInfo> m_hwinfo_list;

		/// <summary>
		/// Enthält die HardwareInfo des ausgewählten Elements in der m_hwinfo_list
		/// Zugriff auf diese Struktur muss immer geschützt werde, via m_lock.
		/// </summary>
		HardwareInfo m_selected_hwinfo;

		public event EventHandler SelectionIndexChanged;
		#endregion


		public BoardSelectionControl()
		{
			// Lock Object initialisieren
			m_lock = new object();

			// Visual Components innerhalb der UserControl initialisieren.
			InitializeComponent();

			// Remote Objekt für die Connection-mit-i2cScheduler-Aufgabe erstellen
			m_board_r = new BoardRemote();

			// Listen initialisieren
			m_hwinfo_list = new List<HardwareInfo>();
			m_selected_hwinfo = null;

			// Remotes
			m_board_r.BoardAddedRemoved += new EventHandler(m_board_r_OnBoardAddedRemoved);


			// Only the filtered list is built here. The combo box is filled later, once the
			// control is created and visible.
			UpdateListOfBoards();
		}

		#region Eigene Events

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// UI für die Boardauswahl anpassen.
			UpdateListOfBoardsGui();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			UpdateListOfBoardsGui();
		}
		#endregion



		#region Properties


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BoardRemote.Schedulers SchedulerList
		{
			get { return m_board_r.SchedulerList; }
			// Unlike the flag setters, this always rebuilds the list, even when the same value is
			// assigned again.
			set
			{
				m_board_r.SchedulerList = value;
				UpdateListOfBoards();
				UpdateListOfBoardsGui();
			}
		}


		public bool SupportsDummy
		{
			// Every filter setter rebuilds the filtered list first and then the combo box. Both
			// steps are skipped when the value is unchanged.
			get { return m_supports_dummy; }
			set
			{
				if (m_supports_dummy != value)
				{
					m_supports_dummy = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}

		public bool SupportsDummyBackupOnly
		{
			get { return m_supports_dummy_backup_only; }
			set
			{
				if (m_supports_dummy_backup_only != value)
				{
					m_supports_dummy_backup_only = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}

		public bool SupportsConnii
		{
			get { return m_supports_connii; }
			set
			{
				if (m_supports_connii != value)
				{
					m_supports_connii = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}

		public bool SupportsConniiMm
		{
			get { return m_supports_connii_mm; }
			set
			{
				if (m_supports_connii_mm != value)
				{
					m_supports_connii_mm = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}


		public bool SupportsConniiMm2
		{
			get { return m_supports_connii_mm2; }
			set
			{
				if (m_supports_connii_mm2 != value)
				{
					m_supports_connii_mm2 = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}


		public bool SupportsTraciiXl
		{
			get { return m_supports_tracii_xl; }
			set
			{
				if (m_supports_tracii_xl != value)
				{
					m_supports_tracii_xl = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}


		public bool SupportsTraciiXl2
		{
			get { return m_supports_tracii_xl2; }
			set
			{
				if (m_supports_tracii_xl2 != value)
				{
					m_supports_tracii_xl2 = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}

		public bool RequiresMaster
		{
			get { return m_requires_master; }
			set
			{
				if (m_requires_master != value)
				{
					m_requires_master = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}


		public bool RequiresTracer
		{
			get { return m_requires_tracer; }
			set
			{
				if (m_requires_tracer != value)
				{
					m_requires_tracer = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}

		public bool RequiresAdc
		{
			get { return m_requires_adc; }
			set
			{
				if (m_requires_adc != value)
				{
					m_requires_adc = value;
					UpdateListOfBoards();
					UpdateListOfBoardsGui();
				}
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int NumberOfBoards
		{
			get
			{
				lock (m_lock)
				{
					// This counts the filtered list, so it includes a Dummy that was added as a
					// backup.
					return m_hwinfo_list.Count;
				}
			}
		}
		#endregion

		#region Board Discovery
		/// <summary>
		/// Checks if the specified HardwareInfos board type is supported and if the board has all required capabilities.
		/// </summary>
		/// <param name="hwinfo"></param>
		/// <returns></returns>
		bool ShowBoard(HardwareInfo hwinfo, bool show_dummy)
		{
			// There is no default case. A board type not named here is always accepted by type,
			// and only the capability checks below can reject it.
			switch (hwinfo.BoardType)
			{
				case BoardType.DUMMY:
					if (show_dummy == false)
					{	// Only Show Dummy if explicitly wanted. Only used for Backup case.
						return false;
					}
					if (m_supports_dummy == false)
					{
						return false;
					}
					break;

				case BoardType.CONNII:
					if (m_supports_connii == false)
					{
						return false;
					}
					break;

				case BoardType.CONNII_MM:
					if (m_supports_connii_mm == false)
					{
						return false;
					}
					break;

				case BoardType.CONNII_MM2:
					if (m_supports_connii_mm2 == false)
					{
						return false;
					}
					break;

				case BoardType.TRACII_XL:
					if (m_supports_tracii_xl == false)
					{
						return false;
					}
					break;

				case BoardType.TRACII_XL2:
					if (m_supports_tracii_xl2 == false)
					{
						return false;
					}
					break;
			}

			if (m_requires_master  &&  (hwinfo.Master == false))
			{
				return false;
			}

			if (m_requires_tracer  &&  (hwinfo.Tracer == false))
			{
				return false;
			}

			if (m_requires_adc  &&  (hwinfo.Adc == false))
			{
				return false;
			}

			return true;
		}

		string CreateBoardString(HardwareInfo hwinfo)
		{
			// Pads the type name to 13 characters so the serial columns line up in the drop-down.
			// X4 gives at least four hex digits, so type Connii with serial 42 shows as "Connii
			// [SN 0x002A]".
			string board_string = String.Format("{0} [SN 0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(hwinfo.BoardType).PadRight(13, ' '), hwinfo.SerialNumber);
			// Local boards get no location suffix. Remote boards get " @ " followed by the DNS
			// host name, or the IP address when no name is known.
			if (System.Net.IPAddress.IsLoopback(hwinfo.IpAddress) == false)
			{	// external boards
				board_string += " @ ";

				if (hwinfo.DnsName.Length == 0)
				{	// Keine DNS Info verfügbar
					board_string += hwinfo.IpAddress;
				}
				else
				{	// DNS Info verfügbar
					int first_dot_pos = hwinfo.DnsName.IndexOf('.');
					// Only the part before the first dot is shown, so "host.example.org" becomes
					// "host". A name that starts with a dot is shown in full.
					if (first_dot_pos > 0)
					{	// Die DNS Info soll nur bis zum ersten Dot angezeigt werden.
						board_string += hwinfo.DnsName.Substring(0, first_dot_pos);
					}
					else
					{
						board_string += hwinfo.DnsName;
					}
				}
			}

			return board_string;
		}


		void UpdateListOfBoards()
		{
			List<HardwareInfo> all_boards = null;
			try
			{
				// Any failure reading the board list is treated like an empty list. The visible
				// list then empties and the selection falls back to none.
				all_boards = m_board_r.ListOfBoards;
			}
			catch (Exception)
			{
			}

			if (all_boards == null)
			{	// Keine Boardliste verfügbar
				all_boards = new List<HardwareInfo>();
			}

			lock (m_lock)
			{
				m_hwinfo_list.Clear();
				foreach (var board in all_boards)
				{
					// In backup-only mode the first pass never admits dummies. For example, a
					// Connii and a Dummy are both present and only the Connii is listed. Unplug
					// the Connii and the second pass below lists the Dummy.
					if (m_supports_dummy_backup_only == true)
					{
						if (ShowBoard(board, false) == true)
						{	// Board wird ohne Dummies angezeigt.
						}
						else
						{	// Wir überspringen genau dieses Board.
							continue;
						}
					}
					else
					{
						if (ShowBoard(board, true) == true)
						{	// Board wird angezeigt.
						}
						else
						{	// Wir überspringen genau dieses Board.
							continue;
						}
					}

					m_hwinfo_list.Add(board);
				}

				// Es wurden keine Boards gefunden. Falls dieses Element Backup-Dummies akzeptiert, wird dass nun aktiviert.
				if ((m_hwinfo_list.Count == 0) && (m_supports_dummy_backup_only == true))
				{	// Erneutes Scannen. Diesmal inkl. der Dummies.
					foreach (var board in all_boards)
					{
						if (ShowBoard(board, true) == true)
						{
							m_hwinfo_list.Add(board);
						}
					}
				}
			}// END lock (m_lock)
		}

		/// <summary>
		/// Diese Funktion bedient die Visuellen Elemente auf Usercontrolebene. Die statischen Listen, etc.. müssen vorher neu eingelesen sein.
		/// </summary>
		void UpdateListOfBoardsGui()
		{
			// Without a handle the refresh is skipped. OnCreateControl and OnVisibleChanged call
			// it again once the control can be drawn.
			if (this.Created == false)
			{	// Bevor das Handle für das UserControl nicht erstellt wurde, darf auf keines der visiblen Elemente zugegriffen werden
				return;
			}

			if (this.Visible == false)
			{	// Wenn das ganze Usercontrol aber nicht sichtbar ist, würde kein Control auf dieses Usercontrol gezeichnet, wenn man es konstant direkt updated.
				// Deshalb wird durch die "VisibleChanged" Prozedur bei einer Änderung des Visibility auch immer diese Update-Funktion aufgerufen.
				return;
			}

			m_gui_list.Items.Clear();

			// Liste aktualisieren
			lock (m_lock)
			{
				foreach (HardwareInfo info in m_hwinfo_list)
				{
					m_gui_list.Items.Add(CreateBoardString(info));
				}

			// Wenn in der m_hwinfo_list kein Listenelement vorhanden ist, sollte die GUI-ListBox auch disabled werden.
			if (m_hwinfo_list.Count == 0)
			{
				m_gui_list.Enabled = false;
			}
			else
			{
				m_gui_list.Enabled = true;
			}

			// Anzuzeigendes Element auswählen
			if (m_hwinfo_list.Count == 0)
			{	// Keine Boards verfügbar, deshalb keine Selektion erlaubt.
				SelectBoard((HardwareInfo)null);
			}
			else
			{

				if (m_selected_hwinfo == null)
				{	// Es gibt zwar Boards, aber das aktuelle Board ist "kein" Board.
					SelectBoard(m_hwinfo_list[0]);
				}
				else
				{   // Es war bereits ein Board ausgewählt. Das versuchen wir nun wieder mit zu berücksichtigen
					try
					{
						SelectBoard(m_selected_hwinfo);
					}
					catch (ArgumentException)
					{
						// The earlier board is no longer listed, so the first entry becomes the
						// selection.
						SelectBoard(m_hwinfo_list[0]);
					}
				}
			}
			}// END lock (m_lock)
		}

		/// <summary>
		/// Dieses Event tritt auf, wenn der remote i2cScheduler feststellt, dass ein Board ab dem System entfernt oder hinzugefügt wird.
		/// </summary>
		void m_board_r_OnBoardAddedRemoved(object sender, EventArgs e)
		{
			UpdateListOfBoards();

			if (this.Created == true)
			{
				// The board list is rebuilt under m_lock on the thread that raised the event. The
				// combo box update is queued onto the control's own thread. BeginInvoke needs a
				// window handle, hence the Created check.
				this.BeginInvoke(new Action(UpdateListOfBoardsGui));
			}
		}

		#endregion

		#region Akzeptieren der Auswahl

		/// <summary>
		/// This function returns<br> 
		/// -- a valid Board object -> when a board is selected and the connection could be established<br>
		/// -- <i>null</i> -> when no board is selected.<br>
		/// <br>
		/// If this function fails to connect to the selected board, a <see cref="BoardException"/> exception is raised.
		/// </summary>
		/// <exception cref="BoardException">The I2cApi Driver for this board cannot be opened. Either you have no installed or another software is using the I²C interface.</exception>
		/// <returns>Open Board or <i>null</i></returns>
		public Board CreateBoard()
		{
			lock (m_lock)
			{
				if (m_selected_hwinfo == null)
				{
					return null;
				}


				if (System.Net.IPAddress.IsLoopback(m_selected_hwinfo.IpAddress) == true)
				{	// Use internal loopback mode -> to use the scheduler on its own port
					// This writes into the entry that is also held in m_hwinfo_list, so the port
					// change persists for that board.
					m_selected_hwinfo.IpPort = Board.GetSchedulerIpPort();
				}

				return m_board_r.CreateOpenBoard(m_selected_hwinfo);
			}
		}

		/// <summary>
		/// This function returns<br> 
		/// -- a valid HardwareInfo object -> when a board is selected<br> 
		/// -- <i>null</i> -> when no board is selected.
		/// </summary>
		/// <returns>HardwareInfo for Selected Board or <i>null</i></returns>
		public HardwareInfo GetHardwareInfo()
		{
			lock (m_lock)
			{
				if (m_selected_hwinfo == null)
				{
					return null;
				}

				// A clone is returned so callers cannot alter the stored selection.
				return (HardwareInfo)m_selected_hwinfo.Clone();
			}
		}

		public void SelectBoard(BoardType type, ushort snr)
		{
			// Only type and serial are filled in because SelectBoard matches on nothing else.
			HardwareInfo p = new HardwareInfo();
			p.BoardType = type;
			p.SerialNumber = snr;
			SelectBoard(p);
		}

		public void SelectBoard(HardwareInfo hwinfo)
		{
			lock (m_lock)
			{
			if (hwinfo == null)
			{	// Spezialfall: Wenn kein Element ausgewählt werden soll, muss lediglich der Index auf -1 gesetzt werden.
				// A request to clear the selection is ignored while boards are listed.
				if (m_hwinfo_list.Count == 0)
				{
					m_gui_list.SelectedIndex = -1;

					// The handler is called directly because setting an index that is already -1
					// may not raise the event, and m_selected_hwinfo must still be cleared.
					m_gui_list_SelectedIndexChanged(this, EventArgs.Empty);						
				}
				return;
			}
				

			HardwareInfo curr_hwinfo;
			int hwinfo_list_index = -1;
			for (int idx = 0; idx < m_hwinfo_list.Count; idx++)
			{
				curr_hwinfo = m_hwinfo_list[idx];

				// Boards are matched by type and serial number only. IP address, port and DNS name
				// are ignored.
				if ((curr_hwinfo.BoardType == hwinfo.BoardType) && (curr_hwinfo.SerialNumber == hwinfo.SerialNumber))
				{
					hwinfo_list_index = idx;
					break;
				}
			}

			// Das Device hat nicht in der Hardwarelist gelistet werden können
			if (hwinfo_list_index == -1)
			{
				// UpdateListOfBoardsGui relies on this exception to detect that the previously
				// selected board has disappeared.
				throw new ArgumentException("Cannot select the specified I2C interface, because it cannot be found.");
			}

			// Wenneine Listenitem(HW Device) ausgewählt wurde und das Usercontrol auch dargestellt wird, dann muss dies im GUI zusätzlich angezeigt werden.
			if ((this.Created == true) && (this.Visible == true))
			{
				m_gui_list.SelectedIndex = hwinfo_list_index;
			}
			else // Es muss auf jedenfall auch mindestens die Memebervariable für die Index-Selektionsbox angepasst werden
			{
				// The list entry is stored, not the argument, so a lookup built from type and
				// serial alone still leaves the full HardwareInfo selected.
				m_selected_hwinfo = m_hwinfo_list[hwinfo_list_index];
			}
			}// END lock (m_lock)
		}


		private void m_gui_list_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Die Hardwareselection hat sich geändert. Diese muss entsprechend gesetzt werden.
			HardwareInfo selected_hwinfo;
			bool bSelectionChanged;

			lock (m_lock)
			{
				if (m_gui_list.SelectedIndex != -1)
				{
					selected_hwinfo = m_hwinfo_list[m_gui_list.SelectedIndex];
				}
				else
				{	// When this event is called, and there are no elements to select currently selected in the gui box
					selected_hwinfo = null;
				}

				if (m_selected_hwinfo == null)
				{	// Old HW is no HW
					// Boards count as the same when type and serial number agree, which matches
					// the rule used by SelectBoard.
					bSelectionChanged = (selected_hwinfo == null) ? false : true;
				}
				else
				{	// Old HW is HW
					if (selected_hwinfo == null)
					{	// New HW is no HW
						bSelectionChanged = true;
					}
					else
					{	// new and old HW is HW
						if ((m_selected_hwinfo.BoardType == selected_hwinfo.BoardType) && (m_selected_hwinfo.SerialNumber == selected_hwinfo.SerialNumber))
						{	// Identical HW
							bSelectionChanged = false;
						}
						else
						{	// Different HW
							bSelectionChanged = true;
						}
					}
				}

				m_selected_hwinfo = selected_hwinfo;
			}// END lock (m_lock)

			// Wenn ein Board gewechselt wurde, muss auch der Event entsprechend aufgerufen werden
			if (this.SelectionIndexChanged != null)
			{
				if (bSelectionChanged == true)
				{	// Only when the board selection changed, this event should be reported to the application.
					SelectionIndexChanged(this, e);
				}
			}
		}
		#endregion



	}// END class BoardSelectionControl
}
