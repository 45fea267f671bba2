namespace brabevex.I2cStudio.TimeViewer
{
    /// <summary>
    /// Describes what type of analog data the I2cAnalogSet object describes.
    /// </summary>
    public enum AnalogType
    {
        /// <summary>
        /// One value per bus wire, data and clock.
        /// </summary>
        SDA,
        SCL
    }
}
