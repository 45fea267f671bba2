using System;
using System.Drawing;
using System.Xml.Serialization;

namespace brabevex.I2cStudio.TimeViewer
{
    /// <summary>
    /// Public fields so XmlSerializer can store and load the settings.
    /// </summary>
    [Serializable()]
    public class TestpinConfig
	{
        public bool TstActive;
        public Color SignalColor;
        /// <summary>
        /// Per-signal offset used to place the signal trace.
        /// </summary>
        public int SignalOffset;
        public string TstLabel;
        public string TstText1;
        public string TstText2;
		
		public TestpinConfig()
		{
			
		}
	}
}
