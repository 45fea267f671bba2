/*
 * Loads three image lists from this class's embedded resources and hands out single images from
 * them as read-only properties. InitializeComponent creates the lists inside one container and
 * fills each list from its own resource stream. Both constructors run it, so the lists are ready
 * before any property is read. Each property indexes one list with a value cast from an enum. The
 * 16x12 list uses OneByteLists.ImageList2, the 88x12 list uses TwoByteLists.ImageList88 and the
 * 19x12 list uses TwoByteLists.ImageList1.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace brabevex.I2cStudio
{
	public class MessageViewer2Images : System.ComponentModel.Component
	{
		/// <summary>
		/// Holds the 16x12 images; every property from ImageOk through ImageRangeErr reads from
		/// this list.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Holds the 88x12 images, indexed by TwoByteLists.ImageList88 values.
		/// </summary>
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Holds the 19x12 images read by PecOk and PecError.
		/// </summary>
		private System.Windows.Forms.ImageList imageList3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Adds the component to the given container, so the container disposes it along with its
		/// other components, then loads the images.
		/// </summary>
		public MessageViewer2Images(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Builds a component that no container owns.
		/// </summary>
		public MessageViewer2Images()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageViewer2Images));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 12);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(88, 12);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList3
			// 
			this.imageList3.ImageSize = new System.Drawing.Size(19, 12);
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
		}
		#endregion

		/// <summary>
		/// The image returned depends only on the enum value's position in the list. Reordering
		/// either the images in the resource stream or the enum members changes which picture each
		/// property returns.
		/// </summary>
		public System.Drawing.Image ImageOk
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.ok]);
			}
		}
		public System.Drawing.Image ImageNack
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.nack]);
			}
		}
		public System.Drawing.Image ImageNackAddr
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.nackaddr]);
			}
		}
		public System.Drawing.Image ImageErr
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.err]);
			}
		}
		public System.Drawing.Image ImageTx
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.tx]);
			}
		}
		public System.Drawing.Image ImageRx
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.rx]);
			}
		}
		public System.Drawing.Image ImageStartStop
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.StartStop]);
			}
		}
		public System.Drawing.Image ImageStart
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.start]);
			}
		}
		public System.Drawing.Image ImageStop
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.stop]);
			}
		}
		public System.Drawing.Image Image7Bit
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.b7]);
			}
		}
		public System.Drawing.Image Image8Bit
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.b8]);
			}
		}
		public System.Drawing.Image Image10Bit
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.b10]);
			}
		}
		public System.Drawing.Image ImageLowSpeed
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.LowSpeed]);
			}
		}
		public System.Drawing.Image ImageHighSpeed
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.HighSpeed]);
			}
		}
		public System.Drawing.Image ImageRangeOK
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.rangeok]);
			}
		}
		public System.Drawing.Image ImageRangeErr
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.ImageList2.rangeerr]);
			}
		}

		/// <summary>
		/// The two SMB power images also come from this 88-pixel-wide list, not from the 16-pixel
		/// one.
		/// </summary>
		public System.Drawing.Image ImageI2CProtocolError
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.ImageList88.I2CProtocolError]);
			}
		}
		public System.Drawing.Image ImageDataLost
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.ImageList88.DataLost]);
			}
		}
		public System.Drawing.Image SmbPowerOn
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.ImageList88.SmbPowerOn]);
			}
		}
		public System.Drawing.Image SmbPowerOff
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.ImageList88.SmbPowerOff]);
			}
		}


		/// <summary>
		/// The PEC images use the 19x12 list with indices from TwoByteLists.ImageList1.
		/// </summary>
		public System.Drawing.Image PecOk
		{
			get
			{	
				return(this.imageList3.Images[(int) TwoByteLists.ImageList1.PecOk]);
			}
		}
		public System.Drawing.Image PecError
		{
			get
			{	
				return(imageList3.Images[(int) TwoByteLists.ImageList1.PecError]);
			}
		}
	}
}
