/*
 * Downloads an XML list of board types and serial numbers, each with Base64 codes, and writes
 * those codes as license data to matching connected boards. It then posts an acknowledgment for
 * each board it handled. Construction subscribes to board add/remove events and starts a
 * background task that fetches and parses the list once. After that, every board change reruns the
 * matching pass on another task. m_lock guards the parsed dictionary and keeps matching passes
 * from overlapping. If fetching or parsing fails, the dictionary stays null and every pass returns
 * without touching boards.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;
using System.Threading.Tasks;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    class BlackList : IDisposable
    {
        readonly Uri XML_URL = new Uri("https://www.brabevex.example/i2cstudio/bl.xml");
        readonly Uri ACKNOWLEDGE_URL = new Uri("https://www.brabevex.example/i2cstudio/bl_ack");
        readonly object m_lock;
        /// <summary>
        /// Maps board identity to the codes to store, in document order. It is null until parsing
        /// succeeds, and stays null if parsing fails.
        /// </summary>
        Dictionary<BoardInfo, byte[][]> m_parsed_data;
        BoardRemote m_board_remote;

        public BlackList()
        {
            m_lock = new object();
            m_board_remote = new BoardRemote();
            m_board_remote.BoardAddedRemoved += m_board_remote_BoardAddedRemoved;
            Task.Factory.StartNew(() => MainXml());
        }
        public void Dispose()
        {
            if(m_board_remote != null) { m_board_remote.Dispose(); m_board_remote = null; }
        }
        public BoardRemote.Schedulers SchedulerList { get { return m_board_remote.SchedulerList; } set { m_board_remote.SchedulerList = value; } }

        #region helper classes

        /// <summary>
        /// The Tuple base gives value equality and hashing on type and serial, so a key built fresh
        /// in ProcessBlackList finds the entry parsed from XML.
        /// </summary>
        class BoardInfo : Tuple<BoardType, ushort>
        {
            public BoardInfo(BoardType type, ushort serial_number) : base(type, serial_number) { }
        }

        #endregion
        #region XML logic

        /// <summary>
        /// Any network or XML error yields null, which ProcessXml then passes through as null.
        /// </summary>
        XElement FetchXml()
        {
            try
            {
                var request = WebRequest.Create(XML_URL);
                var response = request.GetResponse();
                var stream = response.GetResponseStream();
                return XElement.Load(stream);
            }
            catch
            {
                return null;
            }
        }
        Dictionary<BoardInfo, byte[][]> ProcessXml(XElement xml)
        {
            if(xml == null) return null;
            try
            {
                // Each child element needs a type attribute naming a BoardType member and a hex
                // serial_number, so "1A2B" becomes 6699. Its code children hold Base64 text. A
                // missing attribute, a bad value or a duplicate type/serial pair throws and turns
                // the whole list into null.
                return xml.Elements()
                .Select(tt => new
                {
                    Type = (BoardType)Enum.Parse(typeof(BoardType), tt.Attribute("type").Value),
                    SerialNumber = Convert.ToUInt16(tt.Attribute("serial_number").Value, 16),
                    Codes = tt.Elements("code").Select(p => Convert.FromBase64String(p.Value)).ToArray()
                })
                .ToDictionary(p => new BoardInfo(p.Type, p.SerialNumber), p => p.Codes);
            }
            catch
            {
                return null;
            }
        }
        void SendAcknowledge(HardwareInfo hwinfo)
        {
            try
            {
                // Values are inserted as they are, without URL encoding.
                var data = string.Format("serial_number={0}&board_type={1}", hwinfo.SerialNumber, hwinfo.BoardType);
                var req = WebRequest.Create(ACKNOWLEDGE_URL);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using(var stream = new StreamWriter(req.GetRequestStream(), new UTF8Encoding(false)))
                {
                    stream.Write(data);
                }
                // The response is fetched only to complete the POST, and any failure is ignored.
                req.GetResponse();
            }
            catch { }
        }
        void ProcessBlackList()
        {
            lock(m_lock)
            {
                // The lock is held for the whole pass, so concurrent event-triggered passes run
                // one after another.
                if(m_parsed_data == null) return;
                foreach(var hwinfo in m_board_remote.ListOfBoards)
                {
                    // Boards of this type are never matched.
                    if(hwinfo.BoardType == BoardType.XPCIe_Hyperdrive) continue;
                    BoardInfo info = new BoardInfo(hwinfo.BoardType, hwinfo.SerialNumber);
                    if(m_parsed_data.ContainsKey(info))
                    {
                        var codes = m_parsed_data[info];
                        // Only boards with at least one of these roles are written to and
                        // acknowledged.
                        if(hwinfo.Master || hwinfo.Tracer || hwinfo.Adc || hwinfo.NegativeTester)
                        {
                            try
                            {
                                using(var board = m_board_remote.CreateOpenBoard(hwinfo))
                                {
                                    foreach(var code in codes)
                                    {
                                        // Arrays are compared by reference, and each one is
                                        // freshly decoded, so only the final code is stored with
                                        // true.
                                        if(code != codes.Last()) board.StoreLicenseData(code, false);
                                        else board.StoreLicenseData(code, true);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // The acknowledgment is sent even when opening the board or storing
                            // the codes failed.
                            SendAcknowledge(hwinfo);
                        }
                    }
                }
            }
        }
        void MainXml()
        {
            var xelement = FetchXml();
            lock(m_lock)
            {
                m_parsed_data = ProcessXml(xelement);
            }
            ProcessBlackList();
        }

        #endregion
        #region events

        void m_board_remote_BoardAddedRemoved(object sender, EventArgs e)
        {
            // Runs on a task so the event handler returns without waiting for the lock or board
            // I/O.
            Task.Factory.StartNew(() => ProcessBlackList());
        }

        #endregion
    }
}
