/*
 * Holds an export destination path for a WinForms control inside a shared ConfigurationStorage,
 * under the "path" key. Configuration must be assigned before Path is read or written, because
 * both go through m_config. Assigning it adds an empty path when the key is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class TracerExportConfigControl : UserControl
	{
		public enum AcceptDiscard
		{
			ACCEPT_CONFIG_CHANGES,
			DISCARD_CONFIG_CHANGES
		}

		private const string KEY_PATH = "path";

		private ConfigurationStorage m_config;

		public TracerExportConfigControl()
		{
			InitializeComponent();
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConfigurationStorage Configuration
		{
			get
			{
				return m_config;
			}
			set
			{
				m_config = value;
				// Existing entries are kept, so a previously saved path survives reassigning the
				// storage.
				if (!m_config.Values.ContainsKey(KEY_PATH))
				{
					m_config.Values.Add(KEY_PATH, "");
				}
			}
		}

		public virtual string SaveDialogFilter
		{
			get
			{
				// The base version always throws, so derived controls must override it to supply a
				// filter.
				throw new Exception("This control has not implemented the \"SaveDialogFilter\" property.");
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Path
		{
			get
			{
				return m_config.GetValueWithDefault(KEY_PATH, "");
			}
			set
			{
				m_config.Values[KEY_PATH] = value;
			}
		}

		/// <summary>
		/// The base version does nothing with either choice.
		/// </summary>
		public virtual void Finish(AcceptDiscard config_changes)
		{
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
