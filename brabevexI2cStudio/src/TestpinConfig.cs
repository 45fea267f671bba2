/*
 * Plain data holder for one test pin: active flag, signal colour and offset, label and two texts.
 */
using System.Drawing;

namespace brabevex.I2cStudio
{
    public class TestpinConfig
    {
        public bool TstActive;
        public Color SignalColor;
        public int SignalOffset;

        public string TstLabel;
        public string TstText1;
        public string TstText2;
    }
}
