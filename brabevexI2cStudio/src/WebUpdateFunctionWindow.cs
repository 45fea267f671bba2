/*
 * A browser tool window that POSTs a form-encoded summary of the connected boards and of this PC
 * to an update page, then checks the returned page for a marker. OnLoad calls Reload. Reload
 * builds the body in GetPostString, which lists boards through BoardRemote using SchedulerList if
 * it is set, and sends it with FormPostData. OnDocumentCompleted reports a load failure if the
 * page has no body or lacks the marker. SchedulerList therefore has to be assigned before the
 * window loads or Reload is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Forms a WWW page to toolwindow.
	/// 
	/// Note: Do NOT create an instance inside the DockPanel-Designer that does not inherit DockWindow.
	/// Refer to 
	/// http://sourceforge.net/tracker/index.php?func=detail&aid=2837676&group_id=223897&atid=1070045 
	/// for further explanation.
	/// </summary>
	public class WebUpdateFunctionWindow : WebBrowserFunctionWindow
	{

		private readonly Uri m_update_url = new Uri("https://www.vendor.example/update/index2.php");
		/// <summary>
		/// Searched for in the lowercased body HTML, so it only matches because it is itself all
		/// lowercase.
		/// </summary>
		private const string m_expected_result = "<div id=\"chk\"><!--ok--></div>";

		/// <summary>
		/// A fixed culture keeps posted dates in one day/month/year short format, whatever the
		/// user's UI culture.
		/// </summary>
		private readonly CultureInfo m_culture_info_en;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public WebUpdateFunctionWindow()
		{
			m_culture_info_en = new CultureInfo("en-GB");

			this.InitializeComponent();
		}

		/// <summary>
		/// This must be set before calling Reload() if not the default scheduler is used.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BoardRemote.Schedulers SchedulerList
		{
			// When left null, BoardRemote keeps its own default scheduler list.
			get;
			set;
		}

		private string DateTime2EnString(DateTime date_time)
		{
			return date_time.ToString("d", m_culture_info_en);
		}

		private string GetPostString()
		{
			StringBuilder sb;
			List<HardwareInfo> boards;
			// BoardRemote is disposed right after reading, so the post reflects a snapshot of the
			// boards taken at that moment.
			using (BoardRemote board_remote = new BoardRemote())
			{
				if (SchedulerList != null)
				{
					board_remote.SchedulerList = SchedulerList;
				}
				boards = board_remote.ListOfBoards;
			}

			sb = new StringBuilder();
			// Only boards of a known type advance the index, so array keys stay dense. Boards of
			// types [known, UNKNOWN, known] produce indices 0 and 1.
			int index = 0;
			foreach (HardwareInfo board in boards)
			{
				if (board.BoardType != BoardType.UNKNOWN)
				{
					// Serial number and board type are written without URL encoding, unlike the
					// date fields below.
					sb.AppendFormat("serial_number[{0}]={1}&", index, board.SerialNumber);
					sb.AppendFormat("board_type[{0}]={1}&", index, board.BoardType);
					sb.AppendFormat("firmware_version[{0}]=", index);
					if (board.Versions.ContainsKey("firmware"))
					{
						sb.Append(board.Versions["firmware"]);
					}
					else
					{
						// A board with no "firmware" entry is reported as version 0.0.0.0.
						sb.Append(new Version(0, 0, 0, 0));
					}
					sb.Append("&");
					sb.AppendFormat("master[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Master)));
					sb.AppendFormat("master_highspeed[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.MasterHs)));
					sb.AppendFormat("tracer[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Tracer)));
					sb.AppendFormat("adc[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Adc)));
					sb.AppendFormat("negative_tester[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.NegativeTester)));
					sb.AppendFormat("labview[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Labview)));
					sb.AppendFormat("dorlenex[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Dorlenex)));
					sb.AppendFormat("flasher[{0}]={1}&", index,
						HttpUtility.UrlEncode(DateTime2EnString(board.ServiceContract.Flasher)));
					index++;
				}
			}

			// Each field ends with "&", so these global fields follow the last board's fields
			// directly.
			sb.AppendFormat("i2cstudio={0}&", Application.ProductVersion);

			var csi = new CustomerSetupInfo();
			sb.AppendFormat("pc_cpu={0}&", HttpUtility.UrlEncode(csi.Processor));
			sb.AppendFormat("pc_ram={0}&", HttpUtility.UrlEncode(csi.MemorySize));
			sb.AppendFormat("pc_windows={0}&", HttpUtility.UrlEncode(csi.WindowsInfo));
			// DNS errors are swallowed, and the host name field is then simply left out. The host
			// name is appended only when the resolved name contains one of the two fragments; as
			// the last field, it has no trailing "&".
			try
			{
				string hostname = Dns.GetHostName();
				var hostEntry = Dns.GetHostEntry(hostname);
				if (hostEntry.HostName.IndexOf("corp.example") > 0 || hostEntry.HostName.IndexOf("203.0.113") >= 0)
				{
					sb.Append("telosintra=");
					sb.Append(hostname);
				}
			}
			catch
			{
			}

			return sb.ToString();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Each time the window loads, the post is sent again.
			Reload();
		}

		public void Reload()
		{
			FormPostData(m_update_url, GetPostString());
		}

		protected override void OnDocumentCompleted(HtmlDocument document)
		{
			base.OnDocumentCompleted(document);

			// A missing body is treated as a failed load, and the return skips the marker check
			// that would otherwise dereference the null body.
			if (document.Body == null)
			{
				ExceptionHandling.HandleError("Failed to load the \"Check For Updates\" WWW page. Please check your " +
					"Internet connection and the WWW proxy settings.\r\nYou can check for new brabevex I2C Studio " +
					"versions manually: https://www.vendor.example/download/i2c-studioframework/",
					ExceptionHandling.OutputMode.LOG_AND_SHOW);
				return;
			}

			// The page HTML is lowercased, so a marker sent in any letter case still matches.
			string inner_html = document.Body.InnerHtml.ToLowerInvariant();
			if (!inner_html.Contains(m_expected_result))
			{
				ExceptionHandling.HandleError("Failed to load the \"Check For Updates\" WWW page. Please check your " +
					"Internet connection and the WWW proxy settings.\r\nYou can check for new brabevex I2C Studio " +
					"versions manually: https://www.vendor.example/download/i2c-studioframework/",
					ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// WebUpdateFunctionWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(607, 427);
			this.MinimumSize = new System.Drawing.Size(320, 200);
			this.Name = "WebUpdateFunctionWindow";
			this.ShowInTaskbar = false;
			this.TabText = "WWW";
			this.Text = "Check For Updates";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
