/*
 * Renders two captured sample channels, labelled SDA and SCL, as an SVG drawing, gzip-compressed
 * when the file name ends in .svgz. The constructor opens the XmlWriter, Export writes the whole
 * document in one pass, and Dispose closes the writer and its file. Export opens the svg root in
 * WriteHeader, adds a label panel and a waveform group for each channel, then closes the root in
 * WriteFooter. Every private writer method depends on that open root element.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;
using brabevex.I2cApi.DotNet;
using System.Xml;

namespace brabevex.I2cStudio
{
    class AdcData2Svg : IDisposable
    {
        private XmlWriter m_xml_writer;

        /// <summary>
        /// CloseOutput is set so that closing the writer also closes the FileStream or GZipStream
        /// beneath it; closing the GZipStream is what finishes the compressed output.
        /// </summary>
        public AdcData2Svg(string filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;

            // The suffix test is case-sensitive, so a name ending in ".SVGZ" is written as plain,
            // uncompressed XML.
            if (filename.EndsWith(".svgz"))
            {
                m_xml_writer = XmlWriter.Create(new System.IO.Compression.GZipStream(new System.IO.FileStream(filename, FileMode.Create), CompressionMode.Compress), settings);
            }
            else
            {
                m_xml_writer = XmlWriter.Create(filename, settings);
            }
        }

        public void Dispose()
        {
            // Nulling the field lets a second Dispose call do nothing; any Export call after
            // Dispose dereferences null.
            if (m_xml_writer != null)
            {
                m_xml_writer.Close();
                m_xml_writer = null;
            }
        }

        private void WriteHeader(int width, int height)
        {
            // The svg element stays open here and is closed only by WriteFooter, so the two calls
            // must be paired around all content.
            m_xml_writer.WriteStartElement("svg", "http://www.w3.org/2000/svg");
            m_xml_writer.WriteAttributeString("xmlns", "xlink", null, "http://www.w3.org/1999/xlink");
            m_xml_writer.WriteAttributeString("xmlns", "ev", null, "http://www.w3.org/2001/xml-events");
            m_xml_writer.WriteAttributeString("version", "1.2");
            m_xml_writer.WriteAttributeString("baseProfile", "tiny");
            m_xml_writer.WriteAttributeString("width", width.ToString());
            m_xml_writer.WriteAttributeString("height", height.ToString());
        }

        private void WriteFooter()
        {
            // </svg>
            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Draws one channel at (start_x, start_y): a background rectangle one unit wide per
        /// sample, then the waveform as a series of paths. An empty array throws on data[0]. A
        /// single sample draws only the rectangle, because the loop never reaches a write.
        /// </summary>
        private void ExportChannel(byte[] data, int start_x, int start_y, string id)
        {
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", string.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", id);

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", data.Length.ToString());
            m_xml_writer.WriteAttributeString("height", "265");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            // Samples are inverted because SVG y grows downward, so larger values plot higher. The
            // 5 offset maps byte 255 to y 5 and byte 0 to y 260, matching the tick marks drawn by
            // ExportChannelDescription.
            int raw_val_prev = 255 - data[0];
            StringBuilder path = new StringBuilder();
            path.Append("M ");
            path.Append(0);
            path.Append(" ");
            path.Append(5 + raw_val_prev);
            path.Append(" ");
            // Each step appends a relative line one unit right, moving by the change in value. For
            // samples 10 then 30 the inverted values are 245 and 225, giving "l 1 -20".
            for (int x = 1; x < data.Length; x++)
            {
                int raw_val = 255 - data[x];

                // A new path starts at an absolute point on the previous path's last vertex, (x-1,
                // 5+prev), so the separate path elements join without a gap.
                if ((x % 256 == 0))
                {
                    path = new StringBuilder();
                    path.Append("M ");
                    path.Append(x - 1);
                    path.Append(" ");
                    path.Append(5 + raw_val_prev);
                    path.Append(" ");
                }

                path.Append("l ");
                path.Append(1); // X - stays the same
                path.Append(" ");
                path.Append(raw_val - raw_val_prev); // Y - is relative delta
                path.Append(" ");

                // For 600 samples, paths are written at x=255 (covering 0..255), x=511 (255..511)
                // and x=599 (511..599).
                raw_val_prev = raw_val;
                // A path is written when x reaches 255, 511, 767 and so on, and at the last sample.
                // The first path has up to 255 segments and each later one up to 256.
                if (x % 256 == 255 || x == data.Length - 1)
                {
                    // we export a path with up to 256 samples, which is enough to draw one signal state
                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke", "black");
                    m_xml_writer.WriteAttributeString("stroke-width", "1");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());
                    m_xml_writer.WriteEndElement();
                }
            }

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Draws the 280x265 label panel beside a waveform. Its tick marks at y 5 and y 260 bound
        /// the range that ExportChannel plots into.
        /// </summary>
        private void ExportChannelDescription(string channel_name, int max_adc, int start_x, int start_y, string id)
        {
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", string.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", id);

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", "280");
            m_xml_writer.WriteAttributeString("height", "265");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#e3e7f0");
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "70");
            m_xml_writer.WriteAttributeString("y", "157");
            m_xml_writer.WriteAttributeString("font-size", "50");
            m_xml_writer.WriteString(channel_name);
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("line");
            m_xml_writer.WriteAttributeString("x1", "275");
            m_xml_writer.WriteAttributeString("y1", "5");
            m_xml_writer.WriteAttributeString("x2", "280");
            m_xml_writer.WriteAttributeString("y2", "5");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "none");
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "255");
            m_xml_writer.WriteAttributeString("y", "15");
            m_xml_writer.WriteAttributeString("font-size", "15");
            // Integer division truncates the label: a max_adc of 3300 gives "3V", and anything
            // below 1000 gives "0V".
            m_xml_writer.WriteString(string.Format("{0}V", max_adc / 1000));
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("line");
            m_xml_writer.WriteAttributeString("x1", "275");
            m_xml_writer.WriteAttributeString("y1", "260");
            m_xml_writer.WriteAttributeString("x2", "280");
            m_xml_writer.WriteAttributeString("y2", "260");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "none");
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "255");
            m_xml_writer.WriteAttributeString("y", "260");
            m_xml_writer.WriteAttributeString("font-size", "15");
            m_xml_writer.WriteString("0V");
            m_xml_writer.WriteEndElement();

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// The document width adds the 280-unit label panel to the SCL sample count. The height is
        /// 531 because the SCL row starts at 265 and is 265 tall, plus one unit at the top.
        /// </summary>
        public void Export(AdcData data, HardwareInfo hwinfo)
        {
            WriteHeader(data.data_scl.Count + 280, 531);
            // SDA occupies the upper row at y 1 and SCL the lower row at y 265. In each row the
            // label panel sits at x 1 and the waveform begins at x 280.
            ExportChannelDescription("SDA", hwinfo.AdcVcc, 1, 1, "sda_description");
            ExportChannelDescription("SCL", hwinfo.AdcVcc, 1, 265, "scl_description");
            ExportChannel(data.data_sda.ByteArray, 280, 1, "sda");
            ExportChannel(data.data_scl.ByteArray, 280, 265, "scl");
            WriteFooter();
        }
    }
}
