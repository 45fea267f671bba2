using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	static class Program
	{
		static private void UnhandledExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// UI-thread exceptions are only logged; the splash screen is closed first so it does
			// not stay open.
			Framework.CloseSplashScreen();
			ExceptionHandling.HandleException(e.Exception, ExceptionHandling.OutputMode.LOG);
		}

		static private void InitializeExceptionHandling()
		{
			var exception_handling = new ExceptionHandling();
			// Rotates the log before the handler is attached, so this run writes to a fresh log
			// file.
			exception_handling.MakeCurrentToPreviousLogfile();
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(UnhandledExceptionHandler);
		}

		/// <summary>
		/// Checks expiration time of the application.
		/// </summary>
		/// <returns>
		/// Returns true if the application is expired.
		/// </returns>
		static private bool CheckForExpiration()
		{
			// Checked before command-line forwarding, so an expired copy neither opens nor
			// forwards project files.
			if (I2cStudioVersionInfo.IsExpired)
			{
				Framework.CloseSplashScreen();
				ExceptionHandling.HandleError("Your version of brabevex I2C Studio has expired.\n\nThis can happen, " +
					"because you are using an inofficial version of brabevex I2C Studio. Please update to an official " +
					"release version of brabevex I2C Studio. You can find such a version on the CD, which comes with the " +
					"I2C interface, or on the brabevex WWW site (https://www.vendor.example).",
					ExceptionHandling.OutputMode.LOG_AND_SHOW);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Dublicated project release forms can be opened via command line. Instead of opening a new instance another
		/// instance can be informed about the file path to the project by interprocess communication.
		/// </summary>
		static private bool ProcessCommandLine(List<string> remaining_args)
		{
			string[] arguments = Environment.GetCommandLineArgs();

			// Starts at 1 because element 0 is the executable path.
			for (int i = 1; i < arguments.Length; ++i)
			{
				string ext = Path.GetExtension(arguments[i]);
				// The comparison is case-sensitive; every other argument stays with this instance.
				if (ext == ".i2cm" || ext == ".i2cn" || ext == ".i2cs" || ext == ".i2ct" || ext == ".i2cl")
				{
					// send arguments to running instance
					if (!InstanceCommunication.SendBuffer(Encoding.UTF8.GetBytes(arguments[i])))
					{
						// If no instance running, directly open it.
						remaining_args.Add(arguments[i]);
					}
				}
				else
				{
					remaining_args.Add(arguments[i]);
				}
			}
			// Exits only when arguments were given and all were forwarded; with no arguments a
			// normal instance starts.
			if (arguments.Length > 1 && remaining_args.Count == 0)
			{
				// All arguments were sent per IPC and do not need to be handled in this new instance.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Embedded web browser control inside I2C Studio can only use modern HTML5 features if the applications
		/// executable name is set in the emulation:HKEY_LOCAL_MACHINE or HKEY_CURRENT_USER.
		/// http://msdn.microsoft.com/en-us/library/ee330730.aspx#browser_emulation
		/// 
		/// As this does not require elevated permissions, the current user tries to set it if it is not already set for
		/// the machine. If the needed permissions do not exist and no emulation is found, the webbrowser won't load
		/// the help files, and every XSLT process and SVG rendering will fail.
		/// </summary>
		/// <returns>
		/// True if this instance of the framework supports embedded web browser emulation.
		/// </returns>
		static bool CheckFeatureBrowserEmulation()
		{
			bool emulation_found = false;
			// ProcessName has no extension, but the registry value name needs it.
			string my_exe = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
			string regkey;
			if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
			{
				// application is 32 bit, but operating system is 64 bit, extra Wow6432Node node needed
				regkey = "Software\\Wow6432Node\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION";
			}
			else
			{
				regkey = "Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION";
			}
			try
			{
				using (Microsoft.Win32.RegistryKey browser_emulation =
					Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
						regkey, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
				{
					if (browser_emulation != null)
					{
						// A machine-wide entry is enough; the user key is then left untouched.
						if (browser_emulation.GetValue(my_exe) != null)
						{
							return true;
						}
					}
				}
			}
			catch
			{
				// ignored, we try to set the emulation instead
			}

			try
			{
				// Only an existing user key is used; when it is missing nothing is created and
				// false is returned.
				using (Microsoft.Win32.RegistryKey browser_emulation =
					Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
						"Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION",
						Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
				{
					if (browser_emulation != null)
					{
						if (browser_emulation.GetValue(my_exe) != null)
						{
							emulation_found = true;
						}
						else
						{
							int web_browser_ver;
							using (System.Windows.Forms.WebBrowser wb = new System.Windows.Forms.WebBrowser())
							{
								// The control's major version selects the emulation value written
								// below.
								web_browser_ver = wb.Version.Major;
							}

							int emulation_ver;
							// Version 11 or higher gives 11001; anything below 8 falls back to
							// 7000.
							if (web_browser_ver >= 11)
							{
								emulation_ver = 11001;
							}
							else if (web_browser_ver == 10)
							{
								emulation_ver = 10001;
							}
							else if (web_browser_ver == 9)
							{
								emulation_ver = 9999;
							}
							else if (web_browser_ver == 8)
							{
								emulation_ver = 8888;
							}
							else
							{
								// minimum version 7 needed
								emulation_ver = 7000;
							}
							// Stored as a DWORD under the executable name and kept for later
							// starts.
							browser_emulation.SetValue(my_exe, emulation_ver, Microsoft.Win32.RegistryValueKind.DWord);
							emulation_found = true;
						}
					}
				}
			}
			catch
			{
				// Any failure, including a denied write, reports no emulation support.
				emulation_found = false;
			}
			return emulation_found;
		}

		[STAThread]
		static void Main()
		{
			List<string> remaining_args;
			// Read before anything changes the thread culture, so it is the system culture.
			var user_culture = Thread.CurrentThread.CurrentCulture.Name;

			// Initializing of localized messages for I2C API exceptions
			brabevex.I2cApi.DotNet.Language.LangId = brabevex.I2cApi.DotNet.LanguageId.ENGLISH;
			// Both language ids start as English; only a German culture switches them below.
			Language.CurrentLanguageId = brabevex.I2cStudio.LanguageId.ENGLISH;

			// An empty setting marks the first start; the chosen culture is saved so detection
			// runs only once.
			if (!Properties.Settings.Default.UserCulture.Equals(string.Empty))
			{
				user_culture = Properties.Settings.Default.UserCulture;
			}
			else
			{
				// On first start the execued .exe installed the app in the system language. Switch it to either German
				// or English.
				if (user_culture.StartsWith("de-"))
				{
					user_culture = "de-DE";
				}
				else
				{
					// Set to English because any other language must be added to available culture settings first.
					user_culture = "en-US";
				}
				Properties.Settings.Default.UserCulture = user_culture;
				Properties.Settings.Default.Save();
			}
			// Only the UI culture changes; number and date formatting keep the system culture.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(user_culture);
			// Any culture starting with "de-", saved or detected, switches both message languages
			// to German.
			if (user_culture.StartsWith("de-"))
			{
				Language.CurrentLanguageId = brabevex.I2cStudio.LanguageId.GERMAN;
				brabevex.I2cApi.DotNet.Language.LangId = brabevex.I2cApi.DotNet.LanguageId.GERMAN;
			}

			try
			{
				// Both calls must come before the first window is created.
				System.Windows.Forms.Application.EnableVisualStyles();
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

				// Add exception handling after setting the culture, so the exception handler can use localization.
				InitializeExceptionHandling();

				if (CheckForExpiration())
				{
					return;
				}

				remaining_args = new List<string>();
				if (ProcessCommandLine(remaining_args))
				{
					return;
				}

				// Mono binds the posting of every WindowsFormsSynchronizationContext (background
				// workers, the worker threads' events) to the thread that makes the first one: that
				// must be this GUI thread, not the splash screen's.
				System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());

				// Prepare and show main window.
				Framework.ShowSplashScreen();
				// Runs after the splash screen appears, as it may create a WebBrowser and write
				// the registry.
				bool browser_emulation_supported =  CheckFeatureBrowserEmulation();
				System.Windows.Forms.Application.Run(new Framework()
				{
					CommandLine = remaining_args,
					FeatureBrowserEmulationSupported = browser_emulation_supported
				});
			}
			catch (Exception ex)
			{
				// Startup exceptions are only logged, not shown.
				Framework.CloseSplashScreen();
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
			}
		}
	}
}
