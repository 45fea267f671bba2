/*
 * Loads three image lists from this class's embedded resources and exposes single images from them
 * as named read-only properties. Both constructors call InitializeComponent, which creates the
 * lists under a private container and fills each one from its serialized image stream. The
 * constructor that takes a container also registers the component with that container. The
 * properties read fixed indices, so the streams must hold at least eight images in the first list,
 * three in the second and two in the third.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Microsoft Visual C# designer header file for embedded Windows resource.
	/// </summary>
	public class MasterDataListViewImages : Component
	{
        /// <summary>
        /// Status and addressing icons at 16x12, read by the first eight properties at indices 0
        /// through 7.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Wider 88x12 images for board and bus errors, read at indices 0 to 2.
        /// </summary>
        private ImageList imageList2;
        /// <summary>
        /// Two 16x12 images that show the PEC check result.
        /// </summary>
        private ImageList imageList3;
        private System.ComponentModel.IContainer components;

		public MasterDataListViewImages(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public MasterDataListViewImages()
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
            ResourceManager resources = new ResourceManager(typeof(MasterDataListViewImages));
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.imageList3 = new ImageList(this.components);

            //
            // imageList1
            //
            this.imageList1.ImageSize = new System.Drawing.Size(16, 12);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            //
            // imageList2
            //
            this.imageList2.ImageSize = new System.Drawing.Size(88, 12);
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList2.ImageStream"));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            //
            // imageList3
            //
            this.imageList3.ImageSize = new System.Drawing.Size(16, 12);
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList3.ImageStream"));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
		}
		#endregion
        public Image ImageOk
        {
            get
            {
                // If the stream holds too few images, this indexer throws instead of returning
                // null.
                return imageList1.Images[0];
            }
        }

        public Image ImageNack
        {
            get
            {
                return imageList1.Images[1];
            }
        }

        public Image ImageNackAddr
        {
            get
            {
                return imageList1.Images[2];
            }
        }

        public Image ImageTimeout
        {
            get
            {
                return imageList1.Images[3];
            }
        }

        public Image ImageTx
        {
            get
            {
                return imageList1.Images[4];
            }
        }

        public Image ImageRx
        {
            get
            {
                return imageList1.Images[5];
            }
        }
        public Image Image7Bit
        {
            get
            {
                return imageList1.Images[6];
            }
        }
        public Image Image10Bit
        {
            get
            {
                return imageList1.Images[7];
            }
        }

        public Image ImageBoardError
        {
            get
            {
                // This image comes from the 88x12 list, not the 16x12 list used above.
                return imageList2.Images[0];
            }
        }

        public Image ImageI2cProtocolError
        {
            get
            {
                return imageList2.Images[1];
            }
        }
        public Image ImageI2cVccDown
        {
            get
            {
                return imageList2.Images[2];
            }
        }

        public Image PecOk
        {
            get
            {
                return imageList3.Images[0];
            }
        }
        public Image PecError
        {
            get
            {
                return imageList3.Images[1];
            }
        }
	}
}
