using System;
using System.Collections.Generic;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// The scheduler list of BoardRemote and the boards found through it. The only scheduler here
	/// is the local one (127.0.0.1), which serves the simulated board; a remote scheduler is
	/// listed with a status that tells it cannot be reached.
	/// </summary>
	public sealed partial class BoardRemote : IDisposable
	{
		/// <summary>
		/// A list of schedulers; Clone copies each one.
		/// </summary>
		[Serializable]
		public sealed class Schedulers : List<Scheduler>, ICloneable
		{
			public object Clone()
			{
				Schedulers clone = new Schedulers();
				foreach (Scheduler scheduler in this)
				{
					clone.Add((Scheduler)scheduler.Clone());
				}
				return clone;
			}

			/// Index of the scheduler with this remote address, -1 if there is none
			public int FindIndexByRemoteAddress(string remote_address)
			{
				return FindIndex(scheduler => scheduler.RemoteAddress == remote_address);
			}
		}

		public sealed partial class Scheduler
		{
			public string RemoteAddress { get { return remote_address; } set { remote_address = value; } }
			public ushort RemotePort { get { return remote_port; } set { remote_port = value; } }
			public string Password { get { return password; } set { password = value; } }

			/// "Unknown" until the scheduler was asked, then "OK" or what went wrong
			public string Status { get { return m_status ?? "Unknown"; } internal set { m_status = value; } }

			public bool IsRemoteAddressLocalHost { get { return String.Compare(remote_address, "127.0.0.1") == 0; } }

			[NonSerialized]
			private string m_status;
		}

		/// Raised when a board is attached or removed (the simulated board stays attached)
		public event EventHandler BoardAddedRemoved { add {} remove {} }

		/// Raised when the status of a scheduler changes
		public event EventHandler SchedulerStatusChanged;

		public void Dispose()
		{
			m_schedulers = new Schedulers();
		}

		/// <summary>
		/// The boards of all enabled schedulers; a scheduler that cannot be reached gets its error
		/// as status.
		/// </summary>
		public List<HardwareInfo> ListOfBoards
		{
			get
			{
				List<HardwareInfo> list = new List<HardwareInfo>();
				foreach (Scheduler scheduler in m_schedulers)
				{
					if (!scheduler.enable)
					{
						continue;
					}
					string status;
					try
					{
						using (Board board = new Board(scheduler.remote_address, scheduler.remote_port, scheduler.password))
						{
							list.AddRange(board.ListOfBoards);
						}
						status = "OK";
					}
					catch (Exception e)
					{
						status = e.Message;
					}
					if (status != scheduler.Status)
					{
						scheduler.Status = status;
						if (SchedulerStatusChanged != null)
						{
							SchedulerStatusChanged(this, EventArgs.Empty);
						}
					}
				}
				return list;
			}
		}

		/// The hardware info of a board of the list, null if it is not there
		public HardwareInfo GetHardwareInfo(BoardType board_type, ushort serial_number)
		{
			foreach (HardwareInfo info in ListOfBoards)
			{
				if (info.board_type == board_type && info.serial_number == serial_number)
				{
					return info;
				}
			}
			return null;
		}

		/// Creates a board object on the board's scheduler and opens the board
		public Board CreateOpenBoard(HardwareInfo hardware_info)
		{
			Board board = CreateBoard(hardware_info.ip_address, hardware_info.ip_port, hardware_info.dns_name);
			try
			{
				board.Open(hardware_info);
			}
			catch
			{
				board.Dispose();
				throw;
			}
			return board;
		}

		/// The schedulers found on the network: here the local one
		public Schedulers DiscoverSchedulers(int timeout)
		{
			Schedulers found = new Schedulers();
			found.Add(new Scheduler("127.0.0.1", Board.GetSchedulerIpPort(), ""));
			return found;
		}

		/// Creates a board object on the scheduler at ip_address, with that scheduler's password
		public Board CreateBoard(string ip_address, ushort ip_port) { return CreateBoard(ip_address, ip_port, ip_address); }

		/// Creates a board object on the scheduler at ip_address, with that scheduler's password
		private Board CreateBoard(string ip_address, ushort ip_port, string dns_name)
		{
			string password = "";
			foreach (Scheduler scheduler in m_schedulers)
			{
				if (scheduler.remote_address == ip_address || scheduler.remote_address == dns_name)
				{
					password = scheduler.password;
				}
			}
			return new Board(ip_address, ip_port, password);
		}

		/// Takes a copy of the list (the local scheduler is always in it) and tells that the schedulers changed
		private void SetSchedulerList(Schedulers schedulers)
		{
			m_schedulers = (Schedulers)schedulers.Clone();
			bool local = false;
			foreach (Scheduler scheduler in m_schedulers)
			{
				CheckLocalhostEntry(scheduler);
				local = local || scheduler.IsRemoteAddressLocalHost;
			}
			if (!local)
			{
				m_schedulers.Insert(0, new Scheduler("127.0.0.1", Board.GetSchedulerIpPort(), ""));
			}
			if (SchedulerStatusChanged != null)
			{
				SchedulerStatusChanged(this, EventArgs.Empty);
			}
		}
	}
}
