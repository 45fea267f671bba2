using System;
using System.Drawing;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// What the status bar shows for a function window. A new status shows nothing; two
	/// instances are equal when every shown value matches.
	/// </summary>
	public class StatusbarStatus : IEquatable<StatusbarStatus>
	{
		public StatusbarStatus()
		{
			DeviceInfo = string.Empty;
			MiscInfo = string.Empty;
			CancelButtonText = string.Empty;
			BusVoltage = UInt16.MaxValue;
		}

		public bool UrlVisible { get; set; }

		public string DeviceInfo { get; set; }
		public bool DeviceInfoVisible { get; set; }

		public Board.BusTypes BusType { get; set; }
		public bool BusTypeVisible { get; set; }

		/// <summary>
		/// I2C Vcc in mV; UInt16.MaxValue if not available.
		/// </summary>
		public UInt16 BusVoltage { get; set; }
		public bool BusVoltageVisible { get; set; }

		/// <summary>
		/// Termination of SCL and SDA in Ohm; UInt32.MaxValue if off.
		/// </summary>
		public UInt32 BusTerminationScl { get; set; }
		public UInt32 BusTerminationSda { get; set; }
		public bool BusTerminationVisible { get; set; }

		public string MiscInfo { get; set; }
		public bool MiscInfoVisible { get; set; }

		/// <summary>
		/// Bus load in percent.
		/// </summary>
		public byte BusLoad { get; set; }
		public bool BusLoadVisible { get; set; }

		public Image Image_1 { get; set; }
		public bool Image1Visible { get; set; }
		public Image Image_2 { get; set; }
		public bool Image2Visible { get; set; }

		/// <summary>
		/// Caption of the cancel button; empty keeps the caption shown before.
		/// </summary>
		public string CancelButtonText { get; set; }
		public bool CancelButtonVisible { get; set; }

		/// <summary>
		/// Raised when the status bar's cancel button is clicked while this status is shown.
		/// </summary>
		public event EventHandler CancelButtonClick;

		public void OnCancelButtonClick(object sender, EventArgs e)
		{
			if (CancelButtonClick != null)
			{
				CancelButtonClick(sender, e);
			}
		}

		public bool Equals(StatusbarStatus obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (UrlVisible == obj.UrlVisible) && (DeviceInfo == obj.DeviceInfo) &&
				(DeviceInfoVisible == obj.DeviceInfoVisible) && (BusType == obj.BusType) &&
				(BusTypeVisible == obj.BusTypeVisible) && (BusVoltage == obj.BusVoltage) &&
				(BusVoltageVisible == obj.BusVoltageVisible) && (BusTerminationScl == obj.BusTerminationScl) &&
				(BusTerminationSda == obj.BusTerminationSda) && (BusTerminationVisible == obj.BusTerminationVisible) &&
				(MiscInfo == obj.MiscInfo) && (MiscInfoVisible == obj.MiscInfoVisible) &&
				(BusLoad == obj.BusLoad) && (BusLoadVisible == obj.BusLoadVisible) &&
				(Image_1 == obj.Image_1) && (Image1Visible == obj.Image1Visible) &&
				(Image_2 == obj.Image_2) && (Image2Visible == obj.Image2Visible) &&
				(CancelButtonText == obj.CancelButtonText) && (CancelButtonVisible == obj.CancelButtonVisible);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as StatusbarStatus);
		}

		public override int GetHashCode()
		{
			return (DeviceInfo ?? string.Empty).GetHashCode() ^ (MiscInfo ?? string.Empty).GetHashCode() ^ BusVoltage;
		}
	}
}
