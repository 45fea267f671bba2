/*
 * Renders a recorded sequence of bus levels as an SVG timing diagram. The constructor opens an XML
 * writer on the target file, gzip-compressed when the name ends in .svgz. Export then writes the
 * root svg element, a 280-unit-wide column of label boxes on the left, and lanes drawn at x 280
 * for SDA, SCL, ignore-stretching, stop-trigger and high-speed-current-source, followed by a
 * legend. Every lane places its samples by adding up each level's time, so one time unit is one
 * horizontal user unit. Export does not close the writer, so the caller must call Close afterwards
 * to finish the file.
 */
using static brabevex.I2cApi.DotNet.NegativeTester;
using System;
using System.Windows.Forms;
using System.Xml;

namespace brabevex.I2cStudio
{
    internal class NegativeTesterMasterMessages2Svg
    {
        /// <summary>
        /// Created once in the constructor and shared by every method. Each Export* helper opens
        /// and closes its own group, so the root svg element stays the only open element between
        /// lanes.
        /// </summary>
        XmlWriter m_xml_writer;

        public NegativeTesterMasterMessages2Svg(String filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // With CloseOutput set, closing the XmlWriter also closes the FileStream or GZipStream
            // beneath it. For .svgz output that is what flushes the remaining compressed data to
            // disk.
            settings.CloseOutput = true;
            settings.Indent = true;
            // Newline characters inside attribute values or text are written as character
            // entities, so an XML parser's newline normalization leaves them unchanged.
            settings.NewLineHandling = NewLineHandling.Entitize;

            // The extension check is case-sensitive, so a name ending in ".SVGZ" is written as
            // plain, uncompressed XML.
            if (filename.EndsWith(".svgz"))
            {
                // FileMode.Create creates the file or truncates an existing one. The XML is
                // written into the GZipStream, which compresses it on its way to the file.
                m_xml_writer = XmlWriter.Create(new System.IO.Compression.GZipStream(new System.IO.FileStream(filename, System.IO.FileMode.Create), System.IO.Compression.CompressionMode.Compress), settings);
            }
            else
            {
                m_xml_writer = XmlWriter.Create(filename, settings);
            }
        }

        /// <summary>
        /// Opens the root svg element and leaves it open; WriteFooter closes it, so the two must be
        /// paired around all lane output. Width and height are plain user units with no viewBox.
        /// The xlink and ev prefixes are only declared here and are not used by any element this
        /// class writes.
        /// </summary>
        private void WriteHeader(int width, int height)
        {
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
            // Closes whichever element is currently open. This is the root only if every lane
            // helper closed its own group first.
            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Sums the time of every level to get the diagram's drawable width. For example, times 10,
        /// 20 and 5 give 35, and an empty list gives 0. Export calls it for the root width, and
        /// each lane calls it again for its background rectangle, so all lanes end at the same x.
        /// </summary>
        private UInt32 CalculateWidth(MessagesMaster data)
        {
            UInt32 width = 0;

            foreach (LevelsMaster level in data.levels)
            {
                width += level.time;
            }
            return width;
        }

        /// <summary>
        /// Draws SDA as a step waveform inside a 245-high box. A high level (sda true) maps to
        /// offset 0 and a low level to offset 235, and the line is drawn at y = 5 + offset, i.e. at
        /// 5 or 240. The first level is read before the loop to seed last_level, so the list must
        /// hold at least one level.
        /// </summary>
        private void ExportSda(MessagesMaster data, int start_x, int start_y)
        {
            // Stays null until the first loop pass creates it, which happens at i == 0.
            System.Text.StringBuilder path = null;
            int level, last_level;
            UInt32 x = 0;

            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "sda");

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            // Same width as the waveform itself, because x advances by exactly the same times.
            m_xml_writer.WriteAttributeString("width", CalculateWidth(data).ToString());
            m_xml_writer.WriteAttributeString("height", "245");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            // Keeps the outline one pixel wide even when a viewer scales the drawing.
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            // Seeding last_level from the first sample means the first level never produces a
            // vertical edge at x 0.
            if (((LevelsMaster)data.levels[0]).sda)
            {
                last_level = 0;
            }
            else
            {
                last_level = 235;
            }

            for (int i = 0; i < data.levels.Count; i++)
            {
                if (((LevelsMaster)data.levels[i]).sda)
                {
                    level = 0;
                }
                else
                {
                    level = 235;
                }
                // Every 256 levels a fresh path starts with an absolute move to the current x and
                // the previous level's y, so consecutive path elements join without a gap. For
                // example, 300 levels give one path for levels 0–255 and a second for 256–299.
                if ((i % 256) == 0)
                {
                    path = new System.Text.StringBuilder();
                    path.Append("M ");
                    path.Append(x);
                    path.Append(" ");
                    path.Append(5 + last_level);
                    path.Append(" ");
                }
                // A vertical relative segment is added only when the level changes; its signed
                // length is +235 for a fall and −235 for a rise. For example, high for 10 then low
                // for 20 yields "M 0 5 l 10 0 l 0 235 l 20 0".
                if (level != last_level)
                {
                    path.Append("l 0 ");
                    path.Append(level - last_level);
                    path.Append(" ");
                }
                // Every level contributes a horizontal run equal to its time, whether or not it
                // changed.
                path.Append("l ");
                path.Append(((LevelsMaster)data.levels[i]).time);
                path.Append(" 0 ");

                last_level = level;
                x += ((LevelsMaster)data.levels[i]).time;

                // Emits the chunk after its 256th level and leaves an empty builder behind. If the
                // count is an exact multiple of 256, the check below sees an empty string and
                // writes nothing more.
                if ((i % 256) == 255)
                {
                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke", "black");
                    m_xml_writer.WriteAttributeString("stroke-width", "1");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());
                    m_xml_writer.WriteEndElement();

                    path = new System.Text.StringBuilder();
                }
            }

            // Writes the partial last chunk. If it was already emitted at the 255 boundary,
            // nothing is written.
            String s = path.ToString();
            if (s.Length > 0)
            {
                m_xml_writer.WriteStartElement("path");
                m_xml_writer.WriteAttributeString("stroke", "black");
                m_xml_writer.WriteAttributeString("stroke-width", "1");
                m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                m_xml_writer.WriteAttributeString("fill", "none");
                m_xml_writer.WriteAttributeString("d", s);
                m_xml_writer.WriteEndElement();
            }

            // Closes the lane's g element opened at the top.
            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Draws SCL using the same step scheme as ExportSda: high at y 5, low at y 240, and a new
        /// path element every 256 levels. It differs only in reading the scl flag and in the group
        /// id. This method also requires a non-empty level list because it reads the first element.
        /// </summary>
        private void ExportScl(MessagesMaster data, int start_x, int start_y)
        {
            System.Text.StringBuilder path = null;
            int level, last_level;
            UInt32 x = 0;
            
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "scl");

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", CalculateWidth(data).ToString());
            m_xml_writer.WriteAttributeString("height", "245");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            // The first sample's level seeds last_level, so no edge is drawn at the start.
            if (((LevelsMaster)data.levels[0]).scl)
            {
                last_level = 0;
            }
            else
            {
                last_level = 235;
            }

            for (int i = 0; i < data.levels.Count; i++ )
            {
                if (((LevelsMaster)data.levels[i]).scl)
                {
                    level = 0;
                }
                else
                {
                    level = 235;
                }
                // Starts a new path at the current x and the last level's y, so chunks join
                // seamlessly.
                if ((i % 256) == 0)
                {
                    path = new System.Text.StringBuilder();
                    path.Append("M ");
                    path.Append(x);
                    path.Append(" ");
                    path.Append(5 + last_level);
                    path.Append(" ");
                }

                // Adds a vertical edge of ±235 only when SCL changes between consecutive levels.
                if(level != last_level)
                {
                    path.Append("l 0 ");
                    path.Append(level - last_level);
                    path.Append(" ");
                }
                path.Append("l ");
                path.Append(((LevelsMaster)data.levels[i]).time);
                path.Append(" 0 ");

                last_level = level;
                x += ((LevelsMaster)data.levels[i]).time;

                // Flushes after every 256 levels. An exact multiple of 256 leaves an empty
                // builder, which the length check below skips.
                if( (i % 256) == 255 )
                {
                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke", "black");
                    m_xml_writer.WriteAttributeString("stroke-width", "1");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());
                    m_xml_writer.WriteEndElement();

                    path = new System.Text.StringBuilder();
                }
            }

            // Writes any remaining levels that did not fill a whole 256-level chunk.
            String s = path.ToString();
            if (s.Length > 0)
            {
                m_xml_writer.WriteStartElement("path");
                m_xml_writer.WriteAttributeString("stroke", "black");
                m_xml_writer.WriteAttributeString("stroke-width", "1");
                m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                m_xml_writer.WriteAttributeString("fill", "none");
                m_xml_writer.WriteAttributeString("d", s);
                m_xml_writer.WriteEndElement();
            }

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Marks the levels whose ignore_stretching flag is set as thick bars in a 20-high lane.
        /// Each flagged level becomes its own subpath: a move to (x, 10) and a horizontal line of
        /// that level's time. Because the builder is created before the loop and no element is
        /// indexed directly, an empty level list yields only the background rectangle.
        /// </summary>
        private void ExportIgnoreStretching(MessagesMaster data, int start_x, int start_y)
        {
            System.Text.StringBuilder path = null;
            UInt32 x = 0;
            // Counts the subpaths in the current builder. It is reset only when a chunk is
            // emitted.
            int rects = 0;

            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "ignore_stretching");

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", CalculateWidth(data).ToString());
            m_xml_writer.WriteAttributeString("height", "20");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            // Created up front, unlike the waveform lanes, so the final ToString is safe even when
            // no level is flagged.
            path = new System.Text.StringBuilder();

            foreach (LevelsMaster level in data.levels)
            {
                // Unflagged levels draw nothing but still advance x, leaving gaps in the bar where
                // ignoring is off.
                if(level.ignore_stretching)
                {
                    path.Append("M ");
                    path.Append(x);
                    path.Append(" ");
                    // y 10 is the vertical middle of the 20-high lane; with a 12-wide stroke the
                    // bar spans y 4 to 16.
                    path.Append("10");
                    path.Append(" ");
                    path.Append("l ");
                    path.Append(level.time);
                    path.Append(" 0 ");
                    rects++;
                }

                x += level.time;

                // The check runs after every level, flagged or not. Resetting rects to 0 stops it
                // from firing again before new segments arrive. A chunk is emitted when 255
                // segments have accumulated, so 600 flagged levels produce paths of 255, 255 and
                // 90 segments.
                if( (rects % 256) == 255 )
                {
                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke", "black");
                    // A 12-unit stroke combined with non-scaling-stroke means the bar is 12 screen
                    // pixels thick regardless of zoom.
                    m_xml_writer.WriteAttributeString("stroke-width", "12");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());
                    m_xml_writer.WriteEndElement();

                    path = new System.Text.StringBuilder();
                    rects = 0;
                }
            }

            // Emits the segments left over after the last 255-segment chunk, if there are any.
            String s = path.ToString();

            if (s.Length > 0)
            {
                m_xml_writer.WriteStartElement("path");
                m_xml_writer.WriteAttributeString("stroke", "black");
                m_xml_writer.WriteAttributeString("stroke-width", "12");
                m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                m_xml_writer.WriteAttributeString("fill", "none");
                m_xml_writer.WriteAttributeString("d", s);
                m_xml_writer.WriteEndElement();
            }

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Uses the same bar scheme as ExportIgnoreStretching, driven by
        /// enable_high_speed_current_source. Each enabled level adds a subpath at mid-height y 10,
        /// and a path element is written every 255 accumulated segments plus once for any
        /// remainder.
        /// </summary>
        private void ExportHighSpeedCurrentSource(MessagesMaster data, int start_x, int start_y)
        {
            System.Text.StringBuilder path = null;
            UInt32 x = 0;
            int rects = 0;

            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "high_speed_current_source");

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", CalculateWidth(data).ToString());
            m_xml_writer.WriteAttributeString("height", "20");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            path = new System.Text.StringBuilder();

            foreach (LevelsMaster level in data.levels)
            {
                // Disabled levels only advance x, leaving blank stretches in the bar.
                if(level.enable_high_speed_current_source)
                {
                    path.Append("M ");
                    path.Append(x);
                    path.Append(" ");
                    path.Append("10");
                    path.Append(" ");
                    path.Append("l ");
                    path.Append(level.time);
                    path.Append(" 0 ");
                    rects++;
                }

                x += level.time;

                // Evaluated after every level. rects returns to 0 after each flush, so each
                // emitted chunk holds 255 segments.
                if( (rects % 256) == 255 )
                {
                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke", "black");
                    m_xml_writer.WriteAttributeString("stroke-width", "12");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());
                    m_xml_writer.WriteEndElement();

                    path = new System.Text.StringBuilder();
                    rects = 0;
                }
            }

            // Writes the leftover segments; nothing is written if no level was enabled since the
            // last flush.
            String s = path.ToString();

            if (s.Length > 0)
            {
                m_xml_writer.WriteStartElement("path");
                m_xml_writer.WriteAttributeString("stroke", "black");
                m_xml_writer.WriteAttributeString("stroke-width", "12");
                m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                m_xml_writer.WriteAttributeString("fill", "none");
                m_xml_writer.WriteAttributeString("d", s);
                m_xml_writer.WriteEndElement();
            }

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Draws one separate path element for each level whose stop_trigger is not
        /// STOP_TRIGGER_NONE, because the stroke colour differs per level. Levels with
        /// STOP_TRIGGER_NONE draw nothing and appear as the lane's background, which the legend's
        /// white "None" swatch represents.
        /// </summary>
        private void ExportStopTrigger(MessagesMaster data, int start_x, int start_y)
        {
            System.Text.StringBuilder path = null;
            EStopTrigger last_color = EStopTrigger.STOP_TRIGGER_NONE;
            UInt32 x = 0;

            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "stop_trigger");

            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", CalculateWidth(data).ToString());
            m_xml_writer.WriteAttributeString("height", "20");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
            m_xml_writer.WriteAttributeString("fill", "#f5f5f5");
            m_xml_writer.WriteEndElement();

            // Holds a single subpath at a time and is replaced after each element is written, so
            // nothing carries over between levels.
            path = new System.Text.StringBuilder();

            foreach (LevelsMaster level in data.levels)
            {
                EStopTrigger color = level.stop_trigger;

                if(color != EStopTrigger.STOP_TRIGGER_NONE)
                {
                    path.Append("M ");
                    path.Append(x);
                    path.Append(" ");
                    path.Append("10");
                    path.Append(" ");
                    path.Append("l ");
                    path.Append(level.time);
                    path.Append(" 0 ");

                    m_xml_writer.WriteStartElement("path");
                    m_xml_writer.WriteAttributeString("stroke-width", "12");
                    m_xml_writer.WriteAttributeString("vector-effect", "non-scaling-stroke");
                    m_xml_writer.WriteAttributeString("fill", "none");
                    m_xml_writer.WriteAttributeString("d", path.ToString());

                    // STOP_TRIGGER_ARBITRATION_LOST is drawn black. Every other non-NONE value is
                    // drawn #444444, matching the "Arbitration Not Lost" swatch in ExportLegend.
                    if(color == EStopTrigger.STOP_TRIGGER_ARBITRATION_LOST)
                    {
                        m_xml_writer.WriteAttributeString("stroke", "#000000");
                    }
                    else
                    {
                        m_xml_writer.WriteAttributeString("stroke", "#444444");
                    }
                    m_xml_writer.WriteEndElement();

                    path = new System.Text.StringBuilder();
                }

                // x advances for every level, so each bar sits at its level's start time even when
                // earlier levels drew nothing.
                x += level.time;
            }

            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a label box for a full-height channel (280 × 245) at the given offset. Export
        /// places these at y 0 and 245, matching the SDA and SCL lanes. The 280 width equals the x
        /// offset Export gives all lanes, so labels and lanes sit edge to edge.
        /// </summary>
        private void ExportChannelDescription(String channel_name, int start_x, int start_y, String id)
        {
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", id);
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", "280");
            m_xml_writer.WriteAttributeString("height", "245");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            // This outline has no vector-effect, so unlike the lane outlines its stroke scales
            // with the drawing.
            m_xml_writer.WriteAttributeString("fill", "#e3e7f0");
            m_xml_writer.WriteEndElement();
         
            // The baseline at y 145 with a 50-unit font puts the name roughly mid-height in the
            // 245 box.
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "70");
            m_xml_writer.WriteAttributeString("y", "145");
            m_xml_writer.WriteAttributeString("font-size", "50");
            m_xml_writer.WriteString(channel_name);
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a 280 × 20 label box for a thin lane, with 12-unit text on a baseline at y 14.
        /// Export places these at y 490, 510 and 530, beside the bar lanes at the same heights.
        /// </summary>
        private void ExportChannelDescriptionSmall(String channel_name, int start_x, int start_y, String id)
        {
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", id);
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", "280");
            m_xml_writer.WriteAttributeString("height", "20");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#e3e7f0");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "70");
            m_xml_writer.WriteAttributeString("y", "14");
            m_xml_writer.WriteAttributeString("font-size", "12");
            m_xml_writer.WriteString(channel_name);
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a 380 × 20 key for the stop-trigger colours. The filled swatches reuse exactly
        /// the stroke colours that ExportStopTrigger writes (#000000 and #444444), and a white
        /// swatch stands for levels with no trigger. Each caption starts 15 units right of its
        /// swatch.
        /// </summary>
        private void ExportLegend(int start_x, int start_y)
        {
            m_xml_writer.WriteStartElement("g");
            m_xml_writer.WriteAttributeString("transform", String.Format("translate({0},{1})", start_x, start_y));
            m_xml_writer.WriteAttributeString("id", "legend");
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "0");
            m_xml_writer.WriteAttributeString("y", "0");
            m_xml_writer.WriteAttributeString("width", "380");
            m_xml_writer.WriteAttributeString("height", "20");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#e3e7f0");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "20");
            m_xml_writer.WriteAttributeString("y", "15");
            m_xml_writer.WriteAttributeString("font-size", "12");
            // Its baseline at y 15 lines up with the 10-high swatches placed at y 5 to 15.
            m_xml_writer.WriteString("Stop On:");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "80");
            m_xml_writer.WriteAttributeString("y", "5");
            m_xml_writer.WriteAttributeString("width", "10");
            m_xml_writer.WriteAttributeString("height", "10");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#000000");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "95");
            m_xml_writer.WriteAttributeString("y", "15");
            m_xml_writer.WriteAttributeString("font-size", "12");
            m_xml_writer.WriteString("Arbitration Lost");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "185");
            m_xml_writer.WriteAttributeString("y", "5");
            m_xml_writer.WriteAttributeString("width", "10");
            m_xml_writer.WriteAttributeString("height", "10");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#444444");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "200");
            m_xml_writer.WriteAttributeString("y", "15");
            m_xml_writer.WriteAttributeString("font-size", "12");
            m_xml_writer.WriteString("Arbitration Not Lost");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("rect");
            m_xml_writer.WriteAttributeString("x", "320");
            m_xml_writer.WriteAttributeString("y", "5");
            m_xml_writer.WriteAttributeString("width", "10");
            m_xml_writer.WriteAttributeString("height", "10");
            m_xml_writer.WriteAttributeString("stroke", "black");
            m_xml_writer.WriteAttributeString("stroke-width", "1");
            m_xml_writer.WriteAttributeString("fill", "#ffffff");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteStartElement("text");
            m_xml_writer.WriteAttributeString("x", "335");
            m_xml_writer.WriteAttributeString("y", "15");
            m_xml_writer.WriteAttributeString("font-size", "12");
            m_xml_writer.WriteString("None");
            m_xml_writer.WriteEndElement();
         
            m_xml_writer.WriteEndElement();
        }
        
        /// <summary>
        /// Composes the whole drawing in document order: root element, five label boxes, five
        /// lanes, legend, then the closing root tag. The total height of 570 is 245 + 245 + 20 + 20
        /// + 20 + 20, one band per lane plus the legend. The SDA and SCL lanes read the first
        /// level, so data must contain at least one level.
        /// </summary>
        public void Export(MessagesMaster data)
        {
            int width = (int)CalculateWidth(data);

            // The 280 added to the width is the label column that sits left of every lane.
            WriteHeader(width + 280, 570);

            ExportChannelDescription("SDA", 0, 0, "sda_description");
            ExportChannelDescription("SCL", 0, 245, "scl_description");
            ExportChannelDescriptionSmall("Ignore Stretching", 0, 490, "ignore_stretching_description");
            ExportChannelDescriptionSmall("Stop", 0, 510, "stop_description");
            ExportChannelDescriptionSmall("High-Speed Current Source", 0, 530, "high_speed_current_source_description");

            // Every lane starts at x 280, and its y offset equals the offset of its label box, so
            // each label sits directly left of its lane.
            ExportSda(data, 280, 0);
            ExportScl(data, 280, 245);
            ExportIgnoreStretching(data, 280, 490);
            ExportStopTrigger(data, 280, 510);
            ExportHighSpeedCurrentSource(data, 280, 530);
            // The legend occupies the last 20-unit band, from y 550 to 570, under the lanes rather
            // than under the label column.
            ExportLegend(280, 550);

            // Closes only the svg element. The writer stays open until Close is called.
            WriteFooter();
        }

        /// <summary>
        /// Closes the writer. Because CloseOutput is set, this also closes the underlying file or
        /// gzip stream, and without it buffered or compressed output may never reach the file.
        /// </summary>
        public void Close()
        {
            m_xml_writer.Close();
        }
    }
}
