namespace brabevex.I2cStudio
{
    /// <summary>
    /// The part of MatrixLine that only the negative tester's matrix sets (NegativeTesterConfig).
    /// </summary>
    public partial class MatrixLine
    {
        /// <summary>
        /// Whether the line is shown zoomed (MatrixControl.EnableZoomSelected).
        /// </summary>
        public bool ZoomSelected { get; set; }
    }
}
