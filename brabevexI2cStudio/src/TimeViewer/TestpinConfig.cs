/*
 * Holds the display settings for one test pin in a form that XML serialization can write and read
 * back.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace brabevex.I2cStudio.TimeViewer
{
    [Serializable()]
    public class TestpinConfig
	{
        public bool TstActive;
        [XmlIgnore]
        public Color SignalColor;
        /// <summary>
        /// The Color field is excluded from XML, so the colour is saved and restored through this
        /// packed ARGB integer instead.
        /// </summary>
        public int SignalColorArgb
        {
            get { return SignalColor.ToArgb(); }
            set { SignalColor = Color.FromArgb(value); }
        }
        public int SignalOffset;
        public string TstLabel;
        public string TstText1;
        public string TstText2;
		
		public TestpinConfig()
		{
			
		}
	}
}
