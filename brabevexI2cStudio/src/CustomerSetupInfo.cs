/*
 * Builds a plain-text diagnostic report covering the host, the application and the connected I2C
 * hardware. ToString assembles it from six section properties separated by dashed lines.
 * Operating-system details come from Environment.OSVersion, corrected by a registry read. CPU and
 * memory come from WMI queries, product and assembly data from the running assembly, and scheduler
 * and board data from BoardRemote connections. SchedulerList is the only shared state:
 * SchedulerInfo and HardwareInfo each pass it to a new BoardRemote when it is set and then store
 * the remote's list back, so whichever runs first fills it and the other reuses it. Most sections
 * catch their own errors, log them through ExceptionHandling and substitute an "unable to
 * determine" text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds no state besides SchedulerList. Each property getter recomputes its text, so reading a
    /// property twice queries WMI, the registry or the boards again.
    /// </summary>
    class CustomerSetupInfo
    {
        #region Constants

        /// <summary>
        /// ToString writes this before the first section and after every section, so each section
        /// is framed by dashed lines.
        /// </summary>
        private const string SEPARATOR_LINE = "------------------------------------------------------------";

        #endregion

        #region Properties

        /// <summary>
        /// Scheduler endpoints to query. When null, the next SchedulerInfo or HardwareInfo call
        /// takes BoardRemote's own list and stores it here. When set, this list is pushed into the
        /// remote instead, so a caller can choose in advance which schedulers are reported.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList { get; set; }

        #endregion

        #region WindowsInfo

        /// <summary>
        /// Rebuilds the Windows version from HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion as
        /// major.minor.build.revision, with the CSD text worked into the revision. Any failure,
        /// such as a missing key or an unparsable value, yields new Version(), i.e. 0.0. If
        /// WindowsInfo uses that value, it reports it through its unknown-Windows branch.
        /// </summary>
        private Version CurrentVersionFromRegistry
        {
            get
            {
                string installation_version;
                string installation_build;
                int? installation_major;
                int? installation_minor;
                string installation_service_pack_level;
                Version version;

                try
                {
                    // OpenSubKey returns null when the key is absent. The GetValue calls then
                    // throw, and the catch below turns that into 0.0.
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion"))
                    {
                        installation_version = (string)key.GetValue("CurrentVersion");
                        installation_build = (string)key.GetValue("CurrentBuildNumber");
                        // The numeric values are DWORDs and come back boxed as int. When they are
                        // absent, GetValue returns null and the nullable cast keeps the null,
                        // which selects the string fallback below.
                        installation_major = (int?)key.GetValue("CurrentMajorVersionNumber");
                        installation_minor = (int?)key.GetValue("CurrentMinorVersionNumber");
                        installation_service_pack_level = (string)key.GetValue("CSDVersion");
                    }

                    // Both numeric values are needed. If either one is missing, the dotted
                    // CurrentVersion string is parsed instead.
                    if (!installation_major.HasValue ||
                        !installation_minor.HasValue)
                    {
                        version = new Version(installation_version); // e.g. 5.2 or 6.1
                    }
                    else
                    {
                        // Example: major 10 and minor 0 with CurrentBuildNumber 19045 give
                        // 10.0.19045.0 once the build is added below.
                        version = new Version(installation_major.Value,
                                              installation_minor.Value);
                    }

                    // update build and revision
                    version = new Version(version.Major,
                                          version.Minor,
                                          int.Parse(installation_build),
                                          0);

                    // When CSDVersion is missing, the revision stays 0. Otherwise only the text
                    // after its last space is parsed, and a value that contains no space is left
                    // out.
                    if (installation_service_pack_level != null)
                    {
                        int idx = installation_service_pack_level.LastIndexOf(' ');
                        if (idx != -1)
                        {
                            installation_service_pack_level = installation_service_pack_level.Substring(idx);
                            version = new Version(version.Major,
                                                  version.Minor,
                                                  version.Build,
                                                  int.Parse(installation_service_pack_level) + 65535);
                        }
                    }
                }
                catch
                {
                    version = new Version();
                }

                return version;
            }
        }

        /// <summary>
        /// Produces a human-readable OS line. The name is chosen from the major and minor version,
        /// the full four-part version is appended, and a service-pack suffix and an x64 marker
        /// follow when they apply. Any exception is logged and replaced by a fixed message.
        /// </summary>
        public string WindowsInfo
        {
            get
            {
                string info;

                // operating system
                try
                {
                    OperatingSystem os = Environment.OSVersion;
                    Version vs = os.Version;
                    // This is read on every call, even when the Environment value ends up being
                    // used. A registry failure costs nothing here because the property swallows it
                    // and returns 0.0.
                    Version readFromRegistry = CurrentVersionFromRegistry; // workaround for .NET 4.0

                    // Windows can report 6.2 to processes that are not declared compatible with
                    // later releases. So from 6.2 upward the registry version replaces the
                    // Environment one; for example, a reported 6.2 can become 10.0.19045.0 and
                    // select the case 10 branch.
                    if (vs >= new Version(6, 2)) // 6.2 == Windows 8
                    {
                        vs = readFromRegistry;
                    }

                    PlatformID pi = os.Platform;
                    // Non-NT platforms take the else branch and get the same generic text as an
                    // unknown major version.
                    if (pi == PlatformID.Win32NT)
                    {
                        // windows
                        switch (vs.Major)
                        {
                            case 5:
                                switch (vs.Minor)
                                {
                                    case 0:
                                        info = string.Format("Windows 2000 {0}", vs);
                                        break;
                                    case 1:
                                        info = string.Format("Windows XP (x86) {0}", vs);
                                        break;
                                    case 2:
                                        info = string.Format("Windows XP (x64)/Windows Server 2003 {0}", vs);
                                        break;
                                    default:
                                        info = string.Format("Unknown Windows NT: {0}", vs);
                                        break;
                                }

                                // MajorRevision is the upper 16 bits of Revision. A value of zero
                                // or less, including the -1 of an unset revision, adds no
                                // service-pack suffix.
                                if (vs.MajorRevision > 0)
                                {
                                    info += string.Format(", {0}{1}", "Service Pack ", vs.MajorRevision);
                                }
                                break;

                            case 6:
                                switch (vs.Minor)
                                {
                                    case 0:
                                        info = string.Format("Windows Vista {0}", vs);
                                        break;
                                    case 1:
                                        info = string.Format("Windows 7 {0}", vs);
                                        break;
                                    case 2:
                                        info = string.Format("Windows 8 {0}", vs);
                                        break;
                                    case 3:
                                        info = string.Format("Windows 8.1 {0}", vs);
                                        break;
                                    default:
                                        info = string.Format("Unknown Windows: {0}", vs);
                                        break;
                                }

                                if (vs.MajorRevision > 0)
                                {
                                    info += string.Format(", {0}{1}", "Service Pack ", vs.MajorRevision);
                                }
                                break;

                            case 10:
                                switch (vs.Minor)
                                {
                                    case 0:
                                        info = string.Format("Windows 10 {0}", vs);
                                        break;
                                    default:
                                        info = string.Format("Unknown Windows: {0}", vs);
                                        break;
                                }

                                if (vs.MajorRevision > 0)
                                {
                                    info += string.Format(", {0}{1}", "Service Pack ", vs.MajorRevision);
                                }
                                break;

                            default:
                                // Reports the raw major.minor plus the platform's own version
                                // string. A registry fallback of 0.0 lands here.
                                info = string.Format("Unknown Windows: {0}.{1} -> {2}", vs.Major, vs.Minor, os.VersionString);
                                break;
                        }
                    }
                    else
                    {
                        // not windows
                        info = string.Format("Unknown Windows: {0}.{1} -> {2}", vs.Major, vs.Minor, os.VersionString);
                    }

                    // Reflects the bitness of this process, not of the OS, so a 32-bit process on
                    // 64-bit Windows gets no marker.
                    if (Environment.Is64BitProcess)
                    {
                        info += " (x64)";
                    }
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = "Operating System: unable to determine.";
                }

                return info;
            }
        }

        /// <summary>
        /// Sums Capacity over every Win32_PhysicalMemory instance and reports whole megabytes,
        /// rounded down.
        /// </summary>
        public string MemorySize
        {
            get
            {
                ulong mem_size;
                string info;

                try
                {
                    ManagementClass mcl = new ManagementClass("Win32_PhysicalMemory");

                    mem_size = 0;
                    foreach (ManagementBaseObject mb in mcl.GetInstances())
                    {
                        // Capacity is a WMI uint64 and unboxes as ulong. A null value throws, and
                        // the whole figure then becomes "unable to determine".
                        mem_size += (ulong)mb["Capacity"];
                    }

                    // Example: two modules of 8589934592 bytes sum to 17179869184, and dividing by
                    // 1048576 gives "16384 MB".
                    info = string.Format("{0} MB", mem_size / (1024 * 1024));
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = "unable to determine";
                }

                return info;
            }
        }

        /// <summary>
        /// Joins the names of all Win32_Processor instances with " ; ", so two entries read "A ;
        /// B". If there are no instances, the result is an empty string rather than the error text.
        /// </summary>
        public string Processor
        {
            get
            {
                string info;

                try
                {
                    ManagementClass mcl = new ManagementClass("Win32_Processor");

                    info = "";
                    foreach (ManagementBaseObject mb in mcl.GetInstances())
                    {
                        if (info.Length > 0)
                        {
                            info += " ; ";
                        }
                        // Trim removes padding around the WMI name. A null Name throws and
                        // replaces the whole list with the error text.
                        info += ((string)mb["Name"]).Trim();
                    }
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = "unable to determine";
                }

                return info;
            }
        }

        /// <summary>
        /// Combines Processor and MemorySize into an indented two-line block. Both parts catch
        /// their own errors, so a failure shows only in the affected line.
        /// </summary>
        public string PcInfo
        {
            get
            {
                return string.Format("Host Information:{2}" +
                                     "   CPU: {0}{2}" +
                                     "   RAM: {1}",
                                     this.Processor,
                                     this.MemorySize,
                                     Environment.NewLine);
            }
        }

        #endregion

        #region ProductInfo

        /// <summary>
        /// Product name and company come from the WinForms Application assembly attributes, and the
        /// version from I2cStudioVersionInfo. A failure in any of them replaces the whole block.
        /// </summary>
        public string ProductInfo
        {
            get
            {
                string info;

                try
                {
                    info = string.Format("Product Information:{3}" +
                                         "   Product Name: {0}{3}" +
                                         "   Product Version: {1}{3}" +
                                         "   Company Name: {2}",
                                         Application.ProductName,
                                         I2cStudioVersionInfo.VersionLong,
                                         Application.CompanyName,
                                         Environment.NewLine);
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = string.Format("Product Information:{0}   Unable to determine.", Environment.NewLine);
                }

                return info;
            }
        }

        #endregion

        #region AssemblyInfo

        /// <summary>
        /// Orders by simple name using culture-sensitive string.Compare. Versions are not compared,
        /// and List.Sort is unstable, so two references with the same name keep no defined order.
        /// </summary>
        private int AssemblyNameComparison(AssemblyName a, AssemblyName b)
        {
            return string.Compare(a.Name, b.Name);
        }

        /// <summary>
        /// Lists the CLR version, then each assembly that the executing assembly references
        /// directly, sorted by name, one per line with its version.
        /// </summary>
        public string AssemblyInfo
        {
            get
            {
                string info;

                try
                {
                    StringBuilder sb = new StringBuilder();

                    sb.AppendLine("Referenced Assemblies:");
                    // No newline is written here. Each assembly line starts with AppendLine
                    // instead, so the block ends without a trailing line break, which ToString's
                    // AppendLine then supplies.
                    sb.AppendFormat("   CLR: [{0}]", Environment.Version);

                    // Only the compile-time references of the executing assembly are listed, not
                    // everything loaded at run time.
                    List<AssemblyName> assemblies = new List<AssemblyName>(Assembly.GetExecutingAssembly().GetReferencedAssemblies());
                    assemblies.Sort(AssemblyNameComparison);

                    foreach (AssemblyName name in assemblies)
                    {
                        sb.AppendLine();
                        sb.AppendFormat("   {0} [{1}]", name.Name, name.Version);
                    }

                    info = sb.ToString();
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = string.Format("Referenced Assemblies:{0}   Unable to determine.", Environment.NewLine);
                }

                return info;
            }
        }

        #endregion

        #region SchedulerInfo

        /// <summary>
        /// Connects to each scheduler in SchedulerList and writes its host, version and required
        /// service-contract date. A scheduler that cannot be opened or resolved is skipped
        /// silently. Errors while creating the BoardRemote itself are not caught here and reach the
        /// caller.
        /// </summary>
        public string SchedulerInfo
        {
            get
            {
                string info;
                StringBuilder sb = new StringBuilder();
                IPHostEntry ipEntry;

                // boards
                sb.Append("Scheduler Information:");
                sb.AppendLine();

                using (BoardRemote remote = new BoardRemote())
                {
                    if (this.SchedulerList != null)
                    {
                        remote.SchedulerList = this.SchedulerList;
                    }
                    // Stores back the list actually used, so HardwareInfo, which ToString calls
                    // after this, queries the same schedulers.
                    this.SchedulerList = remote.SchedulerList;

                    foreach (BoardRemote.Scheduler scheduler in this.SchedulerList)
                    {
                        // The try is scoped per scheduler so that one unreachable board does not
                        // drop the others. Text already appended for a scheduler that fails
                        // partway stays in the output.
                        try
                        {
                            // open board
                            using (Board board = remote.CreateBoard(scheduler.RemoteAddress, scheduler.RemotePort))
                            {
                                // append version information

                                if (!scheduler.IsRemoteAddressLocalHost)
                                {
                                    // Only remote schedulers get a Host line. A failed DNS lookup
                                    // throws and skips that scheduler's entry.
                                    ipEntry = Dns.GetHostEntry(scheduler.RemoteAddress);

                                    // Only the first address of the resolved entry is shown,
                                    // followed by the port.
                                    sb.AppendFormat("   Host: {0} ({1}/{2})", ipEntry.HostName, ipEntry.AddressList[0], scheduler.RemotePort);
                                    sb.AppendLine();
                                }

                                sb.AppendFormat("   Version: {0}", board.SchedulerVersion);
                                sb.AppendLine();

                                // ToShortDateString uses the current culture's format, so this
                                // text differs between machines.
                                sb.AppendFormat("   Minimal Required Service Contract: {0}", board.RequiredServiceContract.ToShortDateString());
                                // Adds a blank line between entries but not after the entry that
                                // matches the list's last element.
                                if (scheduler != this.SchedulerList.Last())
                                {
                                    sb.AppendLine();
                                    sb.AppendLine();
                                }
                            }
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                }

                info = sb.ToString();

                return info;
            }
        }

        #endregion

        #region HardwareInfo

        /// <summary>
        /// Maps three exact version keys to their display casing, for example "firmware" to
        /// "Firmware". Matching is case-sensitive, and any other key, including an already
        /// capitalised one, passes through unchanged.
        /// </summary>
        private string GetVersionKeyWithCorrectCase(string str)
        {
            if (str == "driver")
            {
                return "Driver";
            }
            else if (str == "firmware")
            {
                return "Firmware";
            }
            else if (str == "FPGA configuration")
            {
                return "FPGA Configuration";
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// A demo license overrides the date, so every feature then shows "Demo license". Otherwise
        /// ServiceContracts decides whether the date means unlimited or not available. Any other
        /// date is printed as an expiry in the current culture's short format.
        /// </summary>
        private string GetServiceContractString(DateTime months, bool demo_license)
        {
            string str;

            if (demo_license)
            {
                str = "Demo license";
            }
            else
            {
                if (ServiceContracts.IsUnlimited(months))
                {
                    str = "Unlimited";
                }
                else if (ServiceContracts.IsNotAvailable(months))
                {
                    str = "Feature not available";
                }
                else
                {
                    str = string.Format("Available (until: {0})", months.ToShortDateString());
                }
            }

            return str;
        }

        /// <summary>
        /// Lists every non-demo board from BoardRemote.ListOfBoards with its serial numbers, its
        /// versions, the service contracts that apply to its board type, and its host when it is
        /// not local. Any exception, including one from opening the remote, is logged and the
        /// section shrinks to a single "Unable to determine" line.
        /// </summary>
        public string HardwareInfo
        {
            get
            {
                string info;

                try
                {
                    StringBuilder sb = new StringBuilder();

                    // boards
                    sb.AppendLine("Hardware Information:");

                    List<HardwareInfo> hws;

                    using (BoardRemote remote = new BoardRemote())
                    {
                        if (this.SchedulerList != null)
                        {
                            remote.SchedulerList = this.SchedulerList;
                        }
                        this.SchedulerList = remote.SchedulerList;

                        // The board list is fetched while the remote is open. After disposal, the
                        // loop reads only the returned HardwareInfo objects.
                        hws = remote.ListOfBoards;
                    }

                    int board_count = 0;
                    foreach (HardwareInfo hw in hws)
                    {
                        // Demo boards are neither listed nor counted, so a system with only demo
                        // boards reports that no interfaces were found.
                        if (hw.BoardType != BoardType.DEMO_BOARD)
                        {
                            board_count++;

                            // board type + serial number
                            sb.AppendFormat("   {0}", brabevex.I2cApi.DotNet.HardwareInfo.GetBoardTypeAsString(hw.BoardType));
                            sb.AppendLine();
                            // X8 pads to eight hex digits, so serial 43981 prints as 0x0000ABCD.
                            // The internal number below uses twelve digits.
                            sb.AppendFormat("      Serial Number: 0x{0:X8}", hw.SerialNumber);
                            sb.AppendLine();
                            // TRACER_NIOS boards print no internal serial number.
                            if (hw.BoardType != BoardType.TRACER_NIOS)
                            {
                                sb.AppendFormat("      Internal Serial Number: 0x{0:X12}", hw.InternalSerialNumber);
                                sb.AppendLine();
                            }

                            // driver, firmware and fpga configuration version
                            foreach (KeyValuePair<string, Version> kp in hw.Versions)
                            {
                                sb.AppendFormat("      {0}  Version: {1}", this.GetVersionKeyWithCorrectCase(kp.Key), kp.Value);
                                sb.AppendLine();
                            }

                            // Board types not listed here get no service-contract lines. MASTER1
                            // and MASTER1_GEN2 print the same three features.
                            switch (hw.BoardType)
                            {
                                case BoardType.TRACER_NIOS:
                                    // service contracts
                                    sb.AppendFormat("      Master: {0}", GetServiceContractString(hw.ServiceContract.Master, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Labview: {0}", GetServiceContractString(hw.ServiceContract.Labview, hw.DemoLicense));
                                    sb.AppendLine();
                                    break;
                                case BoardType.MASTER1_GEN2:
                                    // service contracts
                                    sb.AppendFormat("      Master: {0}", GetServiceContractString(hw.ServiceContract.Master, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Tracer: {0}", GetServiceContractString(hw.ServiceContract.Tracer, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Labview: {0}", GetServiceContractString(hw.ServiceContract.Labview, hw.DemoLicense));
                                    sb.AppendLine();
                                    break;
                                case BoardType.MASTER1:
                                    // service contracts
                                    sb.AppendFormat("      Master: {0}", GetServiceContractString(hw.ServiceContract.Master, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Tracer: {0}", GetServiceContractString(hw.ServiceContract.Tracer, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Labview: {0}", GetServiceContractString(hw.ServiceContract.Labview, hw.DemoLicense));
                                    sb.AppendLine();
                                    break;
                                case BoardType.MASTER2:
                                    // service contracts
                                    sb.AppendFormat("      Master: {0}", GetServiceContractString(hw.ServiceContract.Master, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Master High-Speed: {0}", GetServiceContractString(hw.ServiceContract.MasterHs, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Tracer: {0}", GetServiceContractString(hw.ServiceContract.Tracer, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      ADC: {0}", GetServiceContractString(hw.ServiceContract.Adc, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Labview: {0}", GetServiceContractString(hw.ServiceContract.Labview, hw.DemoLicense));
                                    sb.AppendLine();
                                    break;
                                case BoardType.MASTER1_NEGATIVE:
                                    // service contracts
                                    sb.AppendFormat("      Master: {0}", GetServiceContractString(hw.ServiceContract.Master, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Master High-Speed: {0}", GetServiceContractString(hw.ServiceContract.MasterHs, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Tracer: {0}", GetServiceContractString(hw.ServiceContract.Tracer, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      ADC: {0}", GetServiceContractString(hw.ServiceContract.Adc, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Negative Tester: {0}", GetServiceContractString(hw.ServiceContract.NegativeTester, hw.DemoLicense));
                                    sb.AppendLine();
                                    sb.AppendFormat("      Labview: {0}", GetServiceContractString(hw.ServiceContract.Labview, hw.DemoLicense));
                                    sb.AppendLine();
                                    break;
                            }

                            // remote
                            if (hw.DnsName != "localhost")
                            {
                                // Printed only when DnsName is not exactly the string "localhost",
                                // so boards reached through a scheduler on another host show that
                                // host's name.
                                sb.AppendFormat("      Connected To: {0}", hw.DnsName);
                                sb.AppendLine();
                            }
                        }
                    }

                    // Covers both an empty board list and a list that held only demo boards.
                    if (board_count == 0)
                    {
                        sb.AppendLine("   No I2C interfaces have been found.");
                    }

                    // Every path above ends with AppendLine, so this drops the final two-character
                    // Windows line break. ToString adds its own line break after the section.
                    sb.Remove(sb.Length - 2, 2);

                    info = sb.ToString();
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);

                    info = string.Format("Hardware Information:{0}   Unable to determine.", Environment.NewLine);
                }

                return info;
            }
        }

        #endregion

        #region ToString()

        /// <summary>
        /// Concatenates the six sections, each framed by SEPARATOR_LINE. SchedulerInfo runs before
        /// HardwareInfo, so it is the one that fills SchedulerList when that is still null. Every
        /// section is evaluated fresh, so one report queries WMI, the registry and the schedulers
        /// twice over (once in SchedulerInfo and once in HardwareInfo).
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(SEPARATOR_LINE);
            sb.AppendLine(this.WindowsInfo);
            sb.AppendLine(SEPARATOR_LINE);

            sb.AppendLine(this.PcInfo);
            sb.AppendLine(SEPARATOR_LINE);

            sb.AppendLine(this.ProductInfo);
            sb.AppendLine(SEPARATOR_LINE);

            sb.AppendLine(this.AssemblyInfo);
            sb.AppendLine(SEPARATOR_LINE);

            sb.AppendLine(this.SchedulerInfo);
            sb.AppendLine(SEPARATOR_LINE);

            sb.AppendLine(this.HardwareInfo);
            sb.AppendLine(SEPARATOR_LINE);

            return sb.ToString();
        }

        #endregion
    }
}
