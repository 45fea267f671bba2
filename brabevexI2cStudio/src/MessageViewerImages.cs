/*
 * Loads three image lists from this class's embedded resources and exposes single images from them
 * as read-only properties. InitializeComponent creates the lists inside one container and fills
 * each list from its own resource stream. Both constructors run it. The properties index the 16x12
 * list with OneByteLists.I2CList values, the 88x12 list with TwoByteLists.I2CList88 values and the
 * 19x12 list with TwoByteLists.I2CList1 values.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

namespace brabevex.I2cStudio
{
	public class MessageViewerImages : System.ComponentModel.Component
	{
		/// <summary>
		/// Holds the 16x12 images; every property from ImageOk through ImageHighSpeed reads from
		/// this list.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Holds the 88x12 images for the protocol error, data lost and SMB power properties.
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
		public MessageViewerImages(System.ComponentModel.IContainer container)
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
		public MessageViewerImages()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessageViewerImages));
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
		/// Each getter returns the image at the enum value's position. Reordering the images in the
		/// resource stream or the enum members changes which picture a property returns.
		/// </summary>
		public System.Drawing.Image ImageOk
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.ok]);
			}
		}
		public System.Drawing.Image ImageNack
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.nack]);
			}
		}
		public System.Drawing.Image ImageNackAddr
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.nackaddr]);
			}
		}
		public System.Drawing.Image ImageTx
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.tx]);
			}
		}
		public System.Drawing.Image ImageRx
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.rx]);
			}
		}
		public System.Drawing.Image ImageStartStop
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.StartStop]);
			}
		}
		public System.Drawing.Image ImageStart
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.start]);
			}
		}
		public System.Drawing.Image ImageStop
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.stop]);
			}
		}
		public System.Drawing.Image Image7Bit
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.b7]);
			}
		}
		public System.Drawing.Image Image10Bit
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.b10]);
			}
		}
		public System.Drawing.Image ImageLowSpeed
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.LowSpeed]);
			}
		}
		public System.Drawing.Image ImageHighSpeed
		{
			get
			{	
				return(this.imageList1.Images[(int) OneByteLists.I2CList.HighSpeed]);
			}
		}

		/// <summary>
		/// These four properties take their indices from TwoByteLists.I2CList88 and read the
		/// 88-pixel-wide list.
		/// </summary>
		public System.Drawing.Image ImageI2CProtocolError
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.I2CList88.I2CProtocolError]);
			}
		}
		public System.Drawing.Image ImageDataLost
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.I2CList88.DataLost]);
			}
		}
		public System.Drawing.Image SmbPowerOn
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.I2CList88.SmbPowerOn]);
			}
		}
		public System.Drawing.Image SmbPowerOff
		{
			get
			{	
				return(this.imageList2.Images[(int) TwoByteLists.I2CList88.SmbPowerOff]);
			}
		}


		/// <summary>
		/// These two properties use the 19x12 list with indices from TwoByteLists.I2CList1.
		/// </summary>
		public System.Drawing.Image PecOk
		{
			get
			{	
				return(imageList3.Images[(int) TwoByteLists.I2CList1.PecOk]);
			}
		}
		public System.Drawing.Image PecError
		{
			get
			{	
				return(imageList3.Images[(int) TwoByteLists.I2CList1.PecError]);
			}
		}
	}
}
