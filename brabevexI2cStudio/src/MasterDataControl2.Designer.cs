namespace brabevex.I2cStudio
{
      partial class MasterDataControl2
      {
            private System.ComponentModel.IContainer components;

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
                  components = new System.ComponentModel.Container();
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.Name = "MasterDataControl2";
                  this.Size = new System.Drawing.Size(792, 448);
            }
      }
}
