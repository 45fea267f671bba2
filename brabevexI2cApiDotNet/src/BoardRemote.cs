using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Net;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Remote control of a Brabevex device.
	/// </summary>
	public sealed partial class BoardRemote
	{
		/// <summary>
		/// We know about the scheduler because it has the board attached to it.
		/// We also know its IP address and password.
		/// </summary>
		[Serializable]
		public sealed partial class Scheduler: ICloneable, ISerializable
		{
			public string				remote_address;
			public ushort				remote_port;
			public string				password;
			public bool					enable;

			public Scheduler(SerializationInfo info, StreamingContext context)
			{
				remote_address = info.GetString("ip_address");
				try
				{
					// Data written without a port still loads; it falls back to port 3000.
					remote_port = info.GetUInt16("ip_port");
				}
				catch (SerializationException)
				{
					remote_port = 3000;
				}
				password = info.GetString("password");
				// Enabled is never serialized, so a deserialized scheduler always starts enabled.
				enable = true;
			}

			public Scheduler(string _remote_address, ushort _remote_port, string _password)
			{
				remote_address = (string) _remote_address.Clone();
				remote_port = _remote_port;
				password = (string) _password.Clone();
				enable = true;
			}

			public object Clone()
			{
				// The constructor clones the strings, so the copy shares no string objects; enable
				// is copied separately because the constructor sets it true.
				Scheduler newbie = new Scheduler(remote_address, remote_port, password);
				newbie.enable = enable;
				return newbie;
			}

			public void GetObjectData(SerializationInfo info, StreamingContext context)
			{
				// Pins the assembly name so the data deserializes under this assembly's name.
				info.AssemblyName = "i2capi_dotnet";
				info.AddValue("ip_address", remote_address);
				info.AddValue("ip_port", remote_port);
				info.AddValue("password", password);
			}
		}

		private Schedulers		m_schedulers;

		/// <summary>
		/// Development constructor.
		/// </summary>
		public BoardRemote()
		{
			m_schedulers = new Schedulers();
			m_schedulers.Add(new Scheduler("127.0.0.1", Board.GetSchedulerIpPort(), ""));
		}

		public Schedulers SchedulerList
		{
			get {return m_schedulers;}
			set {SetSchedulerList(value);}
		}

		public void AreBoardsAvailable(ArrayList boards, ArrayList status)
		{
			Board board = null;

			/* Start fresh, in case we fail.
			 */
			status.Clear();

            /* Loop through each board. For each
             * new scheduler IP address, destroy
             * the existing board object and create
             * a new one.
             */
            HardwareInfo info;
            for (int i = 0; i < boards.Count; ++i)
			{
                /* Note if the board is available. */
				bool avail = false;

                /* Get the hardware info of this board. */
                info = boards[i] as HardwareInfo;

                /* If the IP address is different, destroy
                 * the old board object and create a new one.
                 */
                if (board != null)
				{
                    // Compares the address the board was opened with against this entry's address,
                    // so consecutive boards on the same scheduler share one connection; entries on
                    // one scheduler must be adjacent for that reuse.
                    if (String.Compare(info.ip_address, board.SchedulerIpAddress) != 0)
					{
						board.Dispose();
						board = null;
					}
				}

				// A failed connection leaves board null, so this entry and any later ones on the
				// same address each retry the connection and report false.
				try
				{
					if (board == null)
					{
                        board = this.CreateBoard(info.ip_address, info.ip_port, info.dns_name);
					}
				}
				catch (Exception)
				{
				}

				if (board != null)
				{
                    /* Get the board status. */
                    try
                    {
                        avail = board.IsBoardAvailable(info.serial_number, info.board_type);
                    }
                    catch (Exception)
                    {
                    }
				}
				// One entry is always added per board, even on failure, so status lines up index
				// for index with boards.
				status.Add(avail);
			}

			/* Free
			 */
			if (board != null)
			{
				board.Dispose();
			}
		}

		/// <summary>
		/// Test if we're accessing localhost.
		/// If so, do two things:
		///   1. Clear the password, because we don't need it.
		///   2. Set the IP port to the "magic" number.
		/// </summary>
		private void CheckLocalhostEntry(Scheduler scheduler)
		{
			if (String.Compare(scheduler.remote_address, "127.0.0.1") == 0)
			{
				scheduler.password = "";
				scheduler.remote_port = Board.GetSchedulerIpPort();
			}
		}

		/// <summary>
		/// Resolve the host name.
		/// </summary>
		private string DnsResolve(string host_name)
		{
			IPHostEntry host;
			host = Dns.Resolve(host_name);
			// Lowercased so host names compare without regard to case.
			return host.HostName.ToLower();
		}
	}
}
