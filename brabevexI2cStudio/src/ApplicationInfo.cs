/*
 * Builds the plain-text sections of an about or diagnostics report: product name and version, the
 * CLR and referenced assemblies, the operating system, processor architecture, connected boards
 * with their licensed features, and schedulers. Setting RemoteBoard copies the board list and
 * scheduler list from a BoardRemote. GetBoardInfo and GetSchedulerInfo read only those two lists,
 * so RemoteBoard (or ListOfBoards and SchedulerList) must be set first, or they return their
 * "could not be read" text. Each public Get method catches its own exceptions and returns a
 * fallback line instead, so one failed section does not stop the others. The class is a Form only
 * by inheritance; its designer code just sizes and titles it.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for ApplicationInfo.
	/// </summary>
	public class ApplicationInfo : System.Windows.Forms.Form
	{
		#region PRIVATE MEMBERS:

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Kept only so the RemoteBoard getter can return it; the setter fills the two lists below
		/// from it.
		/// </summary>
		private BoardRemote m_board_remote = null;
		/// <summary>
		/// Stays null until assigned; GetBoardInfo treats null as unreadable and returns early.
		/// </summary>
		private System.Collections.Generic.List<HardwareInfo> m_list_of_boards = null;
		private BoardRemote.Schedulers m_scheduler_list = null;
        #endregion

		#region INTERNAL CONSTANTS:
        /// <summary>
        /// Compared against board IP addresses so that a board reached through the loopback address
        /// gets no "Connected To" or "Host" line.
        /// </summary>
        public string LOCAL_HOST = "127.0.0.1";
		public string SEPARATOR_LINE = "------------------------------------------------------------\r\n";
		#endregion

		#region CONSTRUCTOR / DESTRUCTOR:
		public ApplicationInfo()
		{
			InitializeComponent();
		}
		#endregion

		#region FUNCTIONS:
        /// <summary>
        /// Gets general information about the application.
        /// </summary>
		public string GetApplicationInfo()
		{
			string str;

			try
			{
				// Product and company names come from Application, while the version string comes
				// from ToolMethods.GetVersionLong.
				str = "Product Information:\r\n"
					+ "   Product Name: " + Application.ProductName  + "\r\n"
					+ "   Product Version: " + ToolMethods.GetVersionLong() + "\r\n"
					+ "   Company Name: " + Application.CompanyName + "\r\n";
			}
			catch (Exception)
			{
				str = "Unable to read application information.\r\n";
			}

			return str;
		}

        /// <summary>
        /// Gets information about the CLR and other assemblies.
        /// </summary>
		public string GetAssemblyInfo()
		{
			string str;
			try
			{
				str = "Referenced Assemblies Information:\r\n"
					+ "   CLR:  [" + Environment.Version + "]\r\n";
				// Lists the assemblies this executable references, each as "   Name [Version]" on
				// its own CRLF-terminated line, after the CLR version line.
				AssemblyName[] assemblies = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies();
				foreach(AssemblyName asmb in assemblies)
					str += "   " + asmb.Name + " [" + asmb.Version + "]\r\n";
			}		
			catch (Exception)
			{
				str = "Loaded Assemblies information could not be read.\r\n";
			}
			return str;
		}

        /// <summary>
        /// Gets information about connected boards.
        /// </summary>
		public string GetBoardInfo()
		{
			try
			{
                string alternate_b = "   Currently not available.\r\n";
                string b = null;

                // Returns without the "Connected Hardware Information" header when no list has
                // been assigned.
                if (ListOfBoards == null)
                    return "Board information could not be read.\r\n";

                foreach (HardwareInfo hd in ListOfBoards) 
				{
					// Virtual boards are skipped entirely, so a list holding only virtual boards
					// leaves b null and the section prints "Currently not available."
					if(hd.board_type != BoardType.Virtual)
					{
                        string tracer             = "Not available";
						if(hd.tracer) 
							tracer = "Available " + GetServiceContractString(hd, hd.service_contract.tracer);

                        string master             = "Not available";
						if(hd.master) 
							master = "Available " + GetServiceContractString(hd, hd.service_contract.master);

                        string hs_master          = "Not available";
						// High-speed master support is taken from the board offering at least one
						// high-speed sampling rate, not from a flag.
						if(hd.master_sampling_rate_hs.Count > 0) 
							hs_master = "Available " + GetServiceContractString(hd, hd.service_contract.master_hs);

                        string adc                = "Not available";
						if(hd.adc) 
							adc = "Available " + GetServiceContractString(hd, hd.service_contract.adc);

                        string negative           = "Not available";
						if(hd.negative_tester) 
							negative = "Available " + GetServiceContractString(hd, hd.service_contract.negative_tester);

						if(hd.software_licenses.dorlenex)
							string.Concat("Available ", GetServiceContractString(hd, hd.service_contract.dorlenex));

                        string flasher            = "Not available";
						if(hd.software_licenses.flasher) 
							flasher = "Available  " + GetServiceContractString(hd, hd.service_contract.flasher);

                        string labview            = "Not available";
						if(hd.software_licenses.labview) 
							labview = "Available " + GetServiceContractString(hd, hd.service_contract.labview);

                        b = b + hd.board_type.ToString() + "\r\n"
							+ "   Serial number: 0x" + hd.serial_number.ToString("X8") + "\r\n";

						// Talos boards print no internal serial number; every other board prints
						// it padded to 12 hex digits.
						if(hd.board_type != BoardType.Talos)
							b = b + "   Internal serial number: 0x" + hd.internal_serial_number.ToString("X12") + "\r\n";

						System.Collections.IDictionaryEnumerator enumerator;
                        // Every entry's key must be a string and its value a VersionNumber,
                        // otherwise a cast throws and the whole section falls back to the error
                        // text.
                        enumerator = hd.versions.GetEnumerator();
						enumerator.Reset();
                        VersionNumber version_number;
                        String       type;
						while(enumerator.MoveNext()) 
						{
                            version_number = (VersionNumber)enumerator.Value;
                            type           = (string)enumerator.Key;
							// Capitalises the first letter, e.g. "firmware" becomes "Firmware"; a
							// one-character key is left unchanged.
							if( type.Length > 1 ) 
								type = Char.ToUpper( type[0] ) + type.Substring(1, type.Length-1);
							b = b + "   " + type + " version: "
								+ System.Convert.ToString(version_number.major,10) + "."
								+ System.Convert.ToString(version_number.minor,10) + "."
								+ System.Convert.ToString(version_number.build,10)+"\r\n";
						}
						b = b + "   Tracer: " + tracer + "\r\n"
							+ "   ADC: " + adc + "\r\n"
							+ "   Master: " + master + "\r\n"
							+ "   Master High Speed: " + hs_master + "\r\n"
							+ "   Negative Tester: " + negative + "\r\n"
							+ "   I2C Flasher: " + flasher + "\r\n"
							+ "   Labview: " + labview + "\r\n";
						if (hd.demo_license) 
							b = b + "   Demo License: available\r\n";
						// Boards not reached through the loopback address also show the DNS name
						// they were reached through.
						if (hd.ip_address != LOCAL_HOST)
							b += "   Connected To: " + hd.dns_name + "\r\n";
					}
				}

				// b is still null when no non-virtual board was processed, so the default line is
				// kept.
				if (b != null)
					alternate_b  = b;

				return "Connected Hardware Information:\r\n" + alternate_b;
			}				
			catch(Exception)
			{
				return "Board information could not be read.\r\n";
			}
		}

        /// <summary>
        /// Gets information about the operating system.
        /// </summary>
		public string GetOSInfo()
		{
			string osInfo = "";
			try
			{
				// The switch below maps the platform and major/minor version to a name followed by
				// the full version string.
				OperatingSystem osVer=new OperatingSystem(Environment.OSVersion.Platform,Environment.OSVersion.Version);
				Version vers=osVer.Version;
				PlatformID pid=osVer.Platform;

				switch(pid)
				{
					case(PlatformID.Win32Windows):
					{
						// Only major version 4 of this family is named, by minor 0, 10 and 90; any
						// other minor prints "Unknown Windows 32".
						if(vers.Major==4)
						{
							switch(vers.Minor)
							{
								case(0):
                                    osInfo = osInfo + "Windows 95 " + osVer.Version.ToString();
									break;
								case(10):
                                    osInfo = osInfo + "Windows 98 " + osVer.Version.ToString();
									break;
								case(90):
                                    osInfo = osInfo + "Windows ME " + osVer.Version.ToString();
									break;
								default:
                                    osInfo = osInfo + "Unknown Windows 32: " + osVer.Version.ToString();
									break;
							}
						}
						else
						{
							osInfo = osInfo + "Win32 family: " + vers.Major + "." + vers.Minor + " ->" + osVer.VersionString;
						}
						break;
					}

					// NT family is split by major version; e.g. 5.1 gives "Windows XP (x86)" plus
					// the version, while a major such as 10 reaches the default and prints
					// "Win32NT family: 10.0 ->" plus VersionString.
					case(PlatformID.Win32NT):
					{
						switch(vers.Major)
						{
							case(3):
							{
								if(vers.Minor==51)
									osInfo = osInfo + "Windows NT " + osVer.Version.ToString();
								else
									osInfo = osInfo + "Unknown Windows NT: " + osVer.Version.ToString();
								// The service pack suffix is taken from MinorRevision and added
								// only when it is nonzero.
								if(vers.MinorRevision !=0)
									osInfo = osInfo + ", Service Pack " + vers.MinorRevision;
								break;
							}

							case(4):
							{
								if(vers.Minor==0)
									osInfo = osInfo + "Windows NT " + osVer.Version.ToString();
								else
									osInfo = osInfo + "Unknown Windows NT: " + osVer.Version.ToString();
								if(vers.MinorRevision != 0) 
									osInfo = osInfo + ", Service Pack " + vers.MinorRevision;
							
								break;
							}

							case(5):
							{
								switch (vers.Minor)
								{
									case(0):
										osInfo = osInfo + "Windows 2000 " + osVer.Version.ToString();
										break;
									case(1):
										osInfo = osInfo + "Windows XP (x86)" + osVer.Version.ToString();
										break;
									case(2):
										osInfo = osInfo + "Windows XP (x64)/Windows Server 2003 " + osVer.Version.ToString();
										break;
									default:
										osInfo = osInfo + "Unknown Windows NT: " + osVer.Version.ToString();
										break;
								}
					
								// For major version 5 the service pack number is read from
								// MajorRevision instead.
								if(vers.MajorRevision != 0) 
									osInfo = osInfo + ", Service Pack " + vers.MajorRevision;
                                break;
							}
							case (6):
							{
								// Only 6.0 is named here; 6.1 and any later 6.x fall to "Unknown
								// Windows NT".
								switch (vers.Minor)
								{
									case(0):
                                        osInfo = osInfo + "Windows Vista " + osVer.Version.ToString();
										break;
									default:
										osInfo = osInfo + "Unknown Windows NT: " + osVer.Version.ToString();
										break;
								}
								if(vers.MinorRevision!=0) 
									osInfo = osInfo + ", Service Pack " + vers.MinorRevision;
								break;
							}

							default:
							{
								osInfo = osInfo + "Win32NT family: " + vers.Major + "." + vers.Minor + " ->" + osVer.VersionString;
								break;
							}
						}

						break;
					}

					// Platform IDs other than Win32Windows and Win32NT, such as Unix, land here.
					default:
					{
						osInfo = osInfo + "Unknown Windows: " + vers.Major + "." + vers.Minor + " ->" + osVer.VersionString;
						break;
					}
				}
			}
			catch (Exception)
			{
				osInfo = "Operating System informations could not be read.";
			}

			// This section ends with Environment.NewLine rather than a literal CRLF, the error
			// text included.
			return osInfo + Environment.NewLine;
		}

        /// <summary>
        /// Gets information about scheduler.
        /// </summary>
		public string GetSchedulerInfo()
		{
            // Limits each scheduler to one appended block: the inner loop breaks at the first
            // matching board whose scheduler status is "OK".
            bool first_scheduler_entry= true;
            Board board = null;
            string scheduler_info = "";
            string schedulers_info = "";
            string sch_adr = "";
            string sch_dns = "";

            try
			{
				if(SchedulerList == null)
					return "Scheduler information could not be read.\r\n";

                ushort sch_port;
				// A scheduler matches a board when its remote_address equals either the board's IP
				// address or its DNS name.
				for ( int i = 0; i < SchedulerList.Count; i++ )
				{
					for ( int k = 0; k < ListOfBoards.Count; k++ )
					{
                        sch_adr = ListOfBoards[k].ip_address;
                        sch_dns = ListOfBoards[k].dns_name;
						sch_port    = ListOfBoards[k].ip_port;
						if (((SchedulerList[i].remote_address) == sch_adr) || ((SchedulerList[i].remote_address) == sch_dns ))
						{
							if ( board == null )
								board = new Board(sch_adr, sch_port, SchedulerList[i].password);
                            
							// For a scheduler whose status is not "OK", scheduler_info is set but
							// never appended and the search moves on, so such a scheduler adds
							// nothing to the output.
							if (SchedulerList[i].status != "OK" ) 
                            {
								scheduler_info = "\r\n   Currently not available.";
							}
							else
							{
								scheduler_info = "";
								// Version details appear only when the Board reports a scheduler
								// address equal to this board's IP; otherwise an empty block is
								// appended and the scheduler still counts as handled.
								if ( board.SchedulerIpAddress == ListOfBoards[k].ip_address )
								{
									if (sch_adr != LOCAL_HOST)
										scheduler_info = "\r\n   Host: " + sch_dns + " (" + sch_adr + "/" + sch_port + ")\r\n";
									// The minimal contract date is the registration startup date
									// plus RequiredServiceContract months, without the 255 case
									// that GetServiceContractString treats specially.
									DateTime dt = Framework.m_registration_startup_date.AddMonths((int)(board.RequiredServiceContract));
									string month_service_contract = "" + dt.Day.ToString().PadLeft(2, '0')
                                        + "." + dt.Month.ToString().PadLeft(2, '0')
                                        + "." + dt.Year.ToString().PadLeft(4,'0');
									
									scheduler_info = scheduler_info + "   Version: "
										+ System.Convert.ToString(board.SchedulerVersion.major,10) + "."
										+ System.Convert.ToString(board.SchedulerVersion.minor,10) + "."
										+ System.Convert.ToString(board.SchedulerVersion.build,10)+"\r\n"
										+ "   Minimal required service contract: " + month_service_contract;
									// A separating newline follows every scheduler block except
									// the last.
									if ( i < ( SchedulerList.Count-1 ) ) 
										scheduler_info = scheduler_info + "\r\n";
								}
								if ( first_scheduler_entry )
								{
									schedulers_info = schedulers_info + scheduler_info;
									first_scheduler_entry=false;
									break;
								}
							}
						}
					}
					// Reset so the next scheduler can append its own block.
					first_scheduler_entry = true;
					if ( board != null ) 
					{
						// Disposed after each scheduler so the next one opens its own connection
						// with its own password.
						board.Dispose();
						board = null;
					}
				}
				return "Scheduler Information:\r\n" + schedulers_info + "\r\n";
			}
			catch ( Exception )
			{
				return "Scheduler information could not be read.\r\n";
			}
			finally
			{
				// Releases a Board left open when an exception interrupts the loop; errors from
				// Dispose are swallowed so the fallback return value stands.
				try
				{
					if ( board != null ) 
						board.Dispose();
				}
				catch ( Exception )
				{
				}
				finally
				{
					board = null;
				}
			}
		}

        /// <summary>
        /// Gets information about system.
        /// </summary>
		public string GetSystemInfo()
		{
			try
			{
				// The architecture comes from the application identity of the current domain's
				// activation context; any exception from building it yields the fallback line.
				System.Security.Policy.ApplicationSecurityInfo info = new System.Security.Policy.ApplicationSecurityInfo(AppDomain.CurrentDomain.ActivationContext);
				return "Processor architecture :" + info.ApplicationId.ProcessorArchitecture + "\r\n";
			}
			catch (Exception)
			{
				return "Unable to read processor architecture.\r\n";
			}
		}

        /// <summary>
        /// Gets service contract string of a board.
        /// </summary>
        /// <param name="hardware_info">The board the hardware info should belong to.</param>
        /// <param name="months">The service contract period.</param>
		private string GetServiceContractString( HardwareInfo hardware_info, int months )
		{
			string str = null;
			// 255 months means no expiry: "(unlimited)" normally, or "(demo license)" when the
			// board holds a demo license.
			if ( months == 255 && !hardware_info.demo_license )
				str = "(unlimited)";
			else if ( months == 255 && hardware_info.demo_license )
				str = "(demo license)";
			else
			{
				str = "(until ";
				// AddMonths keeps the day but clamps it to the target month's length, e.g. a
				// startup on the 31st of January plus one month gives the last day of February,
				// printed as dd.mm.yyyy.
				DateTime dt = Framework.m_registration_startup_date.AddMonths( months );
                string dt_day   = dt.Day.ToString().PadLeft(2, '0');
				string dt_month = dt.Month.ToString().PadLeft(2, '0');
				string dt_year  = dt.Year.ToString().PadLeft(4,'0');
				str = str + dt_day + "." + dt_month + "." + dt_year;
				str = str + ")";
			}
			return str;
		}
        #endregion

		#region HIDDEN FUNCTIONS:

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on the disposing path; the base Form
			// releases the window.
			if( disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "ApplicationInfo";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		#region PUBLIC FUNCTIONS:
        /// <summary>
        /// Lists all connected boards.
        /// </summary>
        public System.Collections.Generic.List<HardwareInfo> ListOfBoards { get { return m_list_of_boards; } set { m_list_of_boards = value; }}

        /// <summary>
        /// The scheduler list.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList { get { return m_scheduler_list; } set { m_scheduler_list = value; } }

        /// <summary>
        /// The remote board, e.g. TCP/IP board list .
        /// </summary>
        public BoardRemote RemoteBoard
		{
			get
			{
				return m_board_remote;
			}
			set
			{
				m_board_remote = value;
                // Captures the list references current at assignment, and both lists must be read
                // through this one object; assigning null throws here.
                ListOfBoards = m_board_remote.ListOfBoards;
                SchedulerList = m_board_remote.SchedulerList;
			}
        }
        #endregion

		#endregion
	}
}
