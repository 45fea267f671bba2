/*
 * Provides an output control that only sets its name and size and leaves each overridden
 * notification empty.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Drawing.Printing;

namespace brabevex.I2cStudio
{
	public class SlaveViewerControl : OutputControl
	{ 
      		private OutputThreadCallBack m_ExecuteByOutputThread;
	  	private FunctionWindow m_ParentFunctionWindow;
                private System.ComponentModel.Container components = null;

		
                public SlaveViewerControl()
		{
		       InitializeComponent();
                }
		
      		/// <summary>
      		/// Chains to the parameterless constructor, so designer setup runs before the
      		/// output-thread callback and parent window are stored.
      		/// </summary>
      		public SlaveViewerControl(OutputThreadCallBack callBackAccess, FunctionWindow functionWindow)
       		   : this()
		{
			m_ExecuteByOutputThread = callBackAccess;
			m_ParentFunctionWindow = functionWindow;
		}

		/// <summary>
		/// The designer container is disposed only on explicit disposal, not during finalization,
		/// and then the base class releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.Name = "SlaveViewerControl";
			this.Size = new System.Drawing.Size(592, 184);
		}
		#endregion

		#region Override-members

		/// <summary>
		/// Hardware info, message and ADC list triggers, selection and printing calls are accepted
		/// but have no effect here.
		/// </summary>
		public override void SetHardwareInfo(HardwareInfo hwinfo)
		{}

		public override void TriggerMessageList()
		{}

		public override void TriggerAdcList()
		{}
		
		public override void SetSelection( SelectionRange range )
		{}

		public override void BeginPrint()
		{}

		public override void PrintPage( PrintPageEventArgs event_args )
		{}
		#endregion
	}
}
