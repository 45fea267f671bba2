using System;

using System.Linq;

using System.Collections.Generic;

using brabevex.I2cApi.DotNet;
using Torvovan.I2C.Labview;



/// <summary>
/// Backend I2C DLL
/// </summary>

internal sealed class LabviewBackend

{
    private Board                                         m_board;                     // I2C Board
    private AdcData                                       m_adc_data;                  // Contains the collected data of the ADC

    // Tracing
    private DorlenexMap                                        m_dorlenex_map;
    private TracerMessageList                             m_tracer_msgs;
    private ParsedTracerMessageList                       m_tracer_parsed_msgs;
    private DorlenexTraceValueList                             m_dorlenex_trace_value_list;
    private DorlenexTraceFormatter                             m_dorlenex_trace_formatter;
    private int                                           m_tracer_pos;




    /// <summary>
    /// Constructor
    /// </summary>
    public LabviewBackend()

    {
        m_board = null;
        m_adc_data                     = new brabevex.I2cApi.DotNet.AdcData();
    }




    /// <summary>
    /// Searches for I2C adapters which are physically connected to the
    /// computer and returns a list containing information, e.g. board type
    /// and serial number, about all found boards.
    /// </summary>

    /// <param name="network_address">
    /// Network address of master PC ("127.0.0.1", "localhost") or a physical
    /// remote PC ("www.example", "192.168.2.108").
    /// </param>

    /// <param name="network_port">
    /// TCP port on the master PC server which should be used for communication
    /// with the I2C API.
    /// </param>

    /// <param name="password">
    /// Password for accessing the network communication port
    /// </param>

    /// <param name="lpt_port">
    /// The selected parallel port.
    /// </param>

    /// <param name="board_types">
    /// List of the data types of the boards.
    /// </param>

    /// <param name="serial_numbers">
    /// List of the serial numbers of the boards.
    /// </param>
    public void FindBoards(string network_address, ushort network_port, string password, LptPort lpt_port, ref BoardType[] board_types, ref ushort[] serial_numbers)

    {

        List<HardwareInfo> board_list = null;

        // A temporary Board is used only to list the boards and is disposed straight away; it does
        // not affect m_board.
        using (Board board = new brabevex.I2cApi.DotNet.Board(network_address, network_port, password))

        {
            ConfigureLptPort(board, lpt_port);

            board_list = board.ListOfBoards;
        }

        // Board types and serial numbers are returned as two parallel arrays of equal length;
        // index i in both refers to the same board.
        board_types = new BoardType[board_list.Count];
        serial_numbers   = new ushort[board_list.Count];
        for (int i = 0; i < board_list.Count; ++i)
        {
            board_types[i] = (BoardType)board_list[i].board_type;
            serial_numbers[i]   = board_list[i].serial_number;
        }

    }




    /// <summary>
    /// Establishes a connection to an I2C adaper hardware.
    /// </summary>
    /// <param name="board_type">
    /// Type of the board.
    /// </param>

    /// <param name="serial_number">
    /// Serialnumber of the board.
    /// </param>

    /// <param name="network_address">
    /// Network address of master PC ("127.0.0.1", "localhost") or a physical
    /// remote PC ("www.example", "192.168.2.108").
    /// </param>

    /// <param name="network_port">
    /// TCP port on the master PC server which should be used for communication
    /// with the I2C API.
    /// </param>

    /// <param name="password">
    /// Password for accessing the network communication port.
    /// </param>
    
    /// <param name="lpt_port">
    /// Parallel port.
    /// </param>
    public void Open(BoardType board_type, ushort serial_number, string network_address, ushort network_port, string password, LptPort lpt_port)

    {
        HardwareInfo hardware_info = new brabevex.I2cApi.DotNet.HardwareInfo();


        // An existing Board object is reused, so the network address, port and password only take
        // effect on the first Open after construction or Close.
        if (m_board == null)
        {
            m_board = new brabevex.I2cApi.DotNet.Board(network_address, network_port, password);
        }
                    
        ConfigureLptPort(m_board, lpt_port);
        
        hardware_info.board_type = (brabevex.I2cApi.DotNet.BoardType)board_type;
        hardware_info.serial_number   = serial_number;
        m_board.Open(hardware_info);
        // A board without the LabVIEW licence is closed again before the exception, so it is never
        // left open.
        if (!m_board.HardwareInfoOfOpenBoard.software_licenses.labview)
        {
            m_board.Close();
            throw new LabviewException("This I2C board does not have a Labview license.");
        }

    }



    /// <summary>
    /// Closes the I2C board.
    /// </summary>
    public void Close()

    {
        if (m_board != null)
        {
            m_board.Close();
            // Dispose is called only when Board implements IDisposable; m_board is cleared either
            // way so a later Open creates a new Board.
            IDisposable disposable = m_board as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            m_board = null;
        }

    }




    /// <summary>
    /// Checks if a board is currently open/connected.
    /// </summary>
    /// <returns> True,  if a hardware is open.</returns>
    public bool IsOpen

    {

        get { return m_board != null && m_board.IsOpen; }
    }
    

    /// <summary>
    /// Supports the serial transfer using I2C masters, e.g. I2C interfaces
    /// of microcontrollers.
    /// </summary>
    /// <param name="i2c_address"> I2C address of a device. </param>
    /// <param name="i2c_address_10bit">
    /// true = 10bit I2C address; false = 7bit I2C address.
    /// </param>
    /// <param name="tx">
    /// true = Data are sent from the I2C master to the I2C slave
    /// </param>
    /// <param name="tx_data">
    /// List of values to be transmitted via I2C.
    /// </param>
    /// <param name="rx">
    /// true = Read data from current I2C slave after transmitting I2C data.
    /// </param>
    /// <param name="rx_number_bytes">
    /// Number of values received from I2C slave.
    /// </param>
    /// <param name="bitrate">
    /// Bitrate of I2C transmission in Hz.
    /// </param>
    /// <param name="bitrate_hs">
    /// Bitrate of I2C high-speed transmission in Hz.
    /// </param>
    public byte [] Master(ushort i2c_address, bool i2c_address_10bit, bool tx, byte [] tx_data, bool rx, uint rx_number_bytes, uint bitrate, uint bitrate_hs)

    {
        I2cAddress           i2c_addr = new I2cAddress(i2c_address, i2c_address_10bit);
        MasterMessageList    message_list = new MasterMessageList();
        MasterMessageRx      message_rx = null;
        ArrayListByte        arraylistbyte = new ArrayListByte();
        

        // Without an open board no transfer takes place and an empty array is returned, even when
        // a read was requested.
        if (m_board == null)
            return new byte[0];

        try
        {
            // The bitrates are set before every transfer; an invalid value is reported with the
            // list of bitrates the open board accepts.
            m_board.Master.Bitrate                = bitrate;
            m_board.Master.BitrateHs              = bitrate_hs;
        }

        catch (ExceptionMasterInvalidBitrate)

        {

            throw new LabviewException(GetMasterBitrates());
        }

        // When both tx and rx are set, the write comes before the read in one transfer, so the
        // read follows the data sent.
        if (tx == true)
        {
            arraylistbyte.ByteArray = tx_data;
            MasterMessageTx message_tx = new MasterMessageTx(i2c_addr, arraylistbyte);
            message_list.Add(message_tx);
        }
        if (rx == true)
        {
            message_rx = new MasterMessageRx(i2c_addr, rx_number_bytes);
            message_list.Add(message_rx);
        }
        m_board.Master.TransferData(message_list);
        if (rx == true)
        {
            // Received bytes are returned only when a read was requested; a write-only transfer
            // returns an empty array.
            return message_rx.Data.ByteArray;
        }
        else
        {
            return new byte[0];
        }        

    }




    /// <summary>
    /// Handles the measurement of the physical signals of the I2C bus, e.g.
    /// time of start/stop symbol and duration of the sampling period.
    /// </summary>

    /// <param name="sampling_rate">
    /// Sampling frequency of the ADC in Hz.
    /// </param>

    /// <param name="pretrigger">
    /// Pretrigger length of the ADC in values.
    /// </param>

    /// <param name="use_start_as_trigger">
    /// Use start condition of the I2C bus as trigger source for
    /// the ADC, i.e. the ADC will start recording after the I2C start
    /// condition has been detected.
    /// </param>

    /// <param name="use_stop_as_trigger">
    /// Use stop condition of the I2C bus as trigger source for
    /// the ADC.
    /// </param>

    /// <param name="use_ack_as_trigger">
    /// Use ACK of the I2C bus as trigger source for the ADC.
    /// </param>

    /// <param name="use_nack_as_trigger">
    /// Use NACK of the I2C bus as trigger source for the ADC.
    /// </param>

    /// <param name="use_error_as_trigger">
    /// Use Error (IOL4) of the I2C bus as trigger source for
    /// the ADC.
    /// </param>

    /// <param name="use_testpin1_as_trigger">
    /// Use testpin1 of the TestpointAdapter as trigger source for
    /// the ADC.
    /// </param>

    /// <param name="use_testpin2_as_trigger">
    /// Use testpin2 of the TestpointAdapter as trigger source for
    /// the ADC.
    /// </param>

    /// <param name="timeout">
    /// Timeout in ms how long the backend should wait till the ADC finishes the data recording and data transmission.
    /// </param>
    public void Adc(int sampling_rate, int pretrigger, bool use_start_as_trigger, bool use_stop_as_trigger, bool use_ack_as_trigger, bool use_nack_as_trigger, bool use_error_as_trigger, bool use_testpin1_as_trigger, bool use_testpin2_as_trigger, int timeout)

    {

        DateTime timeout_time;

        timeout_time = new DateTime();
        

        // Without an open board nothing is recorded and the data from the previous recording stays
        // available.
        if (m_board != null)
        {
            try
            {
                m_board.Adc.SamplingRate                    = (uint)sampling_rate;
            }
            catch (ExceptionAdcSamplingRate)

            {
                throw new LabviewException(GetAdcSamplingRates());
            }

            // The pretrigger is written only when the board's maximum pretrigger is not
            // uint.MaxValue; otherwise the value given is ignored.
            if (m_board.HardwareInfoOfOpenBoard.adc_max_pretrigger != uint.MaxValue)
                m_board.Adc.PreTrigger                  = (uint)pretrigger;
            
            m_board.Adc.UseStartAsTrigger               = use_start_as_trigger;
            m_board.Adc.UseStopAsTrigger                = use_stop_as_trigger;
            m_board.Adc.UseAckAsTrigger                 = use_ack_as_trigger;
            m_board.Adc.UseNackAsTrigger                = use_nack_as_trigger;
            m_board.Adc.UseErrorAsTrigger               = use_error_as_trigger;
            m_board.Adc.UseTestpin1AsTrigger            = use_testpin1_as_trigger;
            m_board.Adc.UseTestpin2AsTrigger            = use_testpin2_as_trigger;
        

            
            // A timeout of -1 means wait without limit; any other value is a wait in milliseconds
            // counted from now.
            if (timeout != -1)

            {
                // Calculate time after which the transfer should time out

                timeout_time = System.DateTime.Now.AddMilliseconds(timeout);
            }

            else
            {
                timeout_time = System.DateTime.MaxValue;
            }

            // Start and the sampling wait come before TransferData; the data is fetched only after
            // sampling has completed.
            m_board.Adc.Start();
            if (!m_board.Adc.SamplingCompleted)

                while (!m_board.Adc.SamplingCompleted)

                {

                    if (DateTime.Now > timeout_time)

                    {
                        // The transfer timed out

                        m_adc_data = new brabevex.I2cApi.DotNet.AdcData();
                        return;
                    }

                    System.Threading.Thread.Sleep(1);  // Slow down the polling loop so that it doesn't consume all CPU time

                }

            m_board.Adc.TransferData(m_adc_data);
            // The transmission wait has no timeout; it stays in this loop until the board reports
            // the transfer complete.
            if (!m_board.Adc.TransmissionCompleted)

                while (!m_board.Adc.TransmissionCompleted)

                {
                    System.Threading.Thread.Sleep(1);  // Slow down the polling loop so that it doesn't consume all CPU time

                }


        }
        
    }
    
    
    /// <summary>
    /// Returns the byte array of the ADC SCL variable
    /// </summary>
    public byte [] AdcScl

    {
        get { return m_adc_data.data_scl.ByteArray; }

    }

    /// <summary>
    /// Returns the byte array of the ADC SDA variable
    /// </summary>
    public byte [] AdcSda

    {

        get { return m_adc_data.data_sda.ByteArray; }
    }




    /// <summary>
    /// Enables tracing.
    /// </summary>

    /// <param name="enabled">
    /// true = Enable tracing, false = Disable tracing.
    /// </param>
    public void Tracer(bool enabled)

    {


        if (m_board != null)
        {
            if (enabled == true)
            {
                // All trace objects are rebuilt on each enable and the read position is reset to
                // 0, so a re-enabled trace starts from an empty list and the entry indices start
                // again at 0.
                m_tracer_msgs         = new TracerMessageList();
                m_board.Tracer.TracerMsgList = m_tracer_msgs;
                m_dorlenex_map                    = new DorlenexMap();
                m_tracer_parsed_msgs         = new ParsedTracerMessageList(m_tracer_msgs, 10);
                m_dorlenex_trace_value_list       = new DorlenexTraceValueList(m_tracer_parsed_msgs, m_dorlenex_map, m_board.HardwareInfoOfOpenBoard, 100);
                m_dorlenex_trace_formatter        = new DorlenexTraceFormatter(m_dorlenex_trace_value_list, 100);
                m_tracer_pos                 = 0;
                // Tracing is switched on last, after the message list and the parsing chain behind
                // it are in place.
                m_board.Tracer.Enabled       = true;
            }
            else
            {
                // Tracing is switched off before the list is detached and disposed, so no messages
                // are delivered into a disposed list.
                m_board.Tracer.Enabled       = false;
                m_board.Tracer.TracerMsgList = null;
                m_dorlenex_trace_formatter        = null;
                m_dorlenex_trace_value_list       = null;
                m_tracer_parsed_msgs         = null;
                if (m_tracer_msgs != null)

                {

                    m_tracer_msgs.Dispose();

                    m_tracer_msgs         = null;

                }     
            }
        }
        
    }
    
    /// <summary>
    /// Returns only trace rows not read before, eight columns per row: status text, index, address,
    /// length, absolute time, time to previous entry, entry duration and data. An empty 0x0 matrix
    /// means there is nothing new, tracing is off or no board is open.
    /// </summary>
    public string [,] TraceData

    {
        get
        {

            int i, new_entries, k, pos;
            string[,] trace_data;

            

            if (m_board != null && m_board.Tracer.Enabled)
            {
                // New messages must be fetched from the board before counting, otherwise the list
                // holds only what earlier reads pulled in.
                m_board.Tracer.ReceiveMessages();

                pos = m_tracer_pos;
                // new_entries counts trace entries not yet returned. With m_tracer_pos = 5 and 8
                // entries in the list, new_entries = 3 and entries 5, 6 and 7 are candidates.
                new_entries = m_dorlenex_trace_value_list.Count - pos;


                // Now determine the required number of rows (lines) for the trace view
                int number_of_rows = 0;
                // Each trace entry can span several rows, one per sub-message; rows are summed
                // before the matrix is allocated because a two-dimensional array cannot grow.
                // Entries with 2, 1 and 3 sub-messages give 6 rows.
                for (int l = pos; l < m_dorlenex_trace_value_list.Count; l++)
                    number_of_rows += m_dorlenex_trace_formatter.GetRawMsg(l).Count;

                if (new_entries == 0)
                    return new string[0, 0];


                // Check whether last message is already completed
                List<DorlenexTraceFormatter.RawSubMessageBase> last_msg = m_dorlenex_trace_formatter.GetRawMsg(m_tracer_pos + (new_entries - 1));

                // The last raw sub-message of the newest trace entry decides whether it is
                // finished; an entry whose last part is a plain sub-message without "P" in its
                // start/stop field has no stop condition yet, so it is held back and picked up by
                // a later call once it completes. An error sub-message as the last part does not
                // hold the entry back.
                DorlenexTraceFormatter.RawSubMessage last_sub_msg = last_msg[last_msg.Count - 1] as DorlenexTraceFormatter.RawSubMessage;
                if (last_sub_msg != null && !last_sub_msg.start_stop.Contains("P"))
                {
                    --new_entries;
                    // Row count must shrink together with new_entries, otherwise the matrix would keep
                    // empty trailing rows for the held-back entry.
                    number_of_rows -= last_msg.Count;
                }


                // Abort if no new messages have been added
                if (new_entries == 0)
                    return new string[0, 0];
                
                
                // Allocate the trace matrix
                trace_data            = new string[number_of_rows, 8];

                
                // Loop through the messages and collect them in the strings
                int current_result_row = 0;
                for (i = m_tracer_pos; i < m_tracer_pos + new_entries; ++i)
                {
                    List<DorlenexTraceFormatter.RawSubMessageBase> raw_msgs = m_dorlenex_trace_formatter.GetRawMsg(i);

                    // Loop through sub-messages
                    for (k = 0; k < raw_msgs.Count; ++k)
                    {
                        DorlenexTraceFormatter.RawSubMessage raw_msg = raw_msgs[k] as DorlenexTraceFormatter.RawSubMessage;
                        if (raw_msg != null)
                        {
                            trace_data[current_result_row, 0] = raw_msg.status + " " + raw_msg.direction + " " + raw_msg.start_stop + " " + raw_msg.speed;
                            trace_data[current_result_row, 2] = raw_msg.i2c_addr;
                            trace_data[current_result_row, 3] = raw_msg.data_length;
                            trace_data[current_result_row, 7] = raw_msg.data;
                        }
                        else
                        {
                            // Any sub-message that is not a RawSubMessage is treated as a
                            // RawSubMessageError; a third kind would leave raw_msg_err null here.
                            DorlenexTraceFormatter.RawSubMessageError raw_msg_err = raw_msgs[k] as DorlenexTraceFormatter.RawSubMessageError;
                            trace_data[current_result_row, 0] = raw_msg_err.status;
                            trace_data[current_result_row, 2] = "";
                            trace_data[current_result_row, 3] = "";
                            trace_data[current_result_row, 7] = raw_msg_err.error_description;
                        }


                        // Column 1 is "entry.sub-message", e.g. "12.0", "12.1" for the two parts
                        // of entry 12; the entry index is absolute over the whole trace, not
                        // relative to this batch.
                        trace_data[current_result_row, 1] = i.ToString() + "." + k.ToString();
                        // Timing columns 4 to 6 are filled only on an entry's first row;
                        // continuation rows leave them empty so each entry's times appear once.
                        if (k == 0)
                        {
                            trace_data[current_result_row, 4] = m_dorlenex_trace_formatter.GetAbsTime(i, 0);
                            trace_data[current_result_row, 5] = m_dorlenex_trace_formatter.GetToPrevMsgTime(i);
                            trace_data[current_result_row, 6] = m_dorlenex_trace_formatter.GetMsgTime(i);
                        }
                        else
                        {
                            trace_data[current_result_row, 4] = "";
                            trace_data[current_result_row, 5] = "";
                            trace_data[current_result_row, 6] = "";
                        }

                        ++current_result_row;
                    }
                }

                // Only the entries actually returned are consumed, so a held-back incomplete entry
                // is returned again in full on the next read.
                m_tracer_pos += new_entries;

                return trace_data;
            }
            else

                return new string[0, 0];
            


        }

    }

    public int TerminationScl

    {

        get

        {

            return (int)(m_board.TerminationScl);

        }

        set

        {

            try

            {

                // A negative value wraps on the cast to uint and reaches the board as a large
                // number, which it may refuse with the list of valid terminations.
                m_board.TerminationScl               = (uint)value;

            }

            catch (ExceptionTermination)

            {

                throw new LabviewException(GetTerminations());

            }

        }

    }




    public int TerminationSda

    {

        get

        {

            return (int)(m_board.TerminationSda);

        }

        set

        {

            try

            {

                m_board.TerminationSda             = (uint)value;

            }

            catch (ExceptionTermination)

            {

                throw new LabviewException(GetTerminations());

            }

        }

    }




    public int LowLevelThreshold

    {

        get

        {

            return m_board.LowLevelThreshold;

        }

        set

        {

            try

            {

                // The cast to byte keeps only the low 8 bits, so 300 is sent as 44; the valid list
                // comes from the open board.
                m_board.LowLevelThreshold            = (byte)value;

            }

            catch (ExceptionLevelThreshold)

            {

                throw new LabviewException(GetLowLevelThresholds());

            }

        }

    }




    public int HighLevelThreshold

    {

        get

        {

            return m_board.HighLevelThreshold;

        }

        set

        {

            try

            {

                m_board.HighLevelThreshold           = (byte)value;

            }

            catch (ExceptionLevelThreshold)

            {

                throw new LabviewException(GetHighLevelThresholds());

            }

        }

    }




    public int I2cVccSupply

    {

        get

        {

            return m_board.I2cVccSupply;

        }

        set

        {

            try

            {

                // The cast to ushort keeps only the low 16 bits of the value given.
                m_board.I2cVccSupply                  = (ushort)value;

            }

            catch (ExceptionI2cVccSupply)

            {

                throw new LabviewException(GetI2cVccSupplies());

            }

        }

    }

    #region private methods

    /// <summary>
    /// Enables the selected parallel port of the board and disables the others.
    /// </summary>
    private void ConfigureLptPort(Board board, LptPort lpt_port)

    {
        // Exactly one parallel port, or none for OFF, is enabled; an LptPort value outside these
        // four cases leaves the ports unchanged.
        switch (lpt_port)
        {
            case LptPort.OFF:
            {
                board.EnableParallelPort(0, false);
                board.EnableParallelPort(1, false);
                board.EnableParallelPort(2, false);
            } break;
            case LptPort.LPT1:
            {
                board.EnableParallelPort(0, true);
                board.EnableParallelPort(1, false);
                board.EnableParallelPort(2, false);
            } break;
            case LptPort.LPT2:
            {
                board.EnableParallelPort(0, false);
                board.EnableParallelPort(1, true);
                board.EnableParallelPort(2, false);
            } break;
            case LptPort.LPT3:
            {
                board.EnableParallelPort(0, false);
                board.EnableParallelPort(1, false);
                board.EnableParallelPort(2, true);
            } break;
        }
    }




    /// <summary>
    /// Returns a detailed error message if an invalid bitrate has been set.
    /// </summary>
    private string GetMasterBitrates()

    {
        string    error_string     = "The specified bitrate is not valid.";
        uint[]    sampling_rates   = m_board.HardwareInfoOfOpenBoard.master_sampling_rate;
        uint[]    sampling_rates_hs = m_board.HardwareInfoOfOpenBoard.master_sampling_rate_hs;
        error_string     += " Valid bitrate values are: ";
        for (int i = 0; i < sampling_rates.Length; ++i)

        {
            // The last value ends with a full stop, the others with a comma, e.g. "100000,
            // 400000.". An empty list leaves the message ending at "are: ".
            if (i + 1 < sampling_rates.Length)
                error_string     += sampling_rates[i].ToString() + ", ";
            else
                error_string     += sampling_rates[i].ToString() + ".";
        }
        // The high-speed list is added only when the board reports high-speed bitrates.
        if (sampling_rates_hs.Length > 0)

        {
            error_string     += " Valid high-speed bitrate values are: ";
            for (int i = 0; i < sampling_rates_hs.Length; ++i)

            {
                if (i + 1 < sampling_rates_hs.Length)
                    error_string     += sampling_rates_hs[i].ToString() + ", ";
                else
                    error_string     += sampling_rates_hs[i].ToString() + ".";
            }
        }
        return error_string;
    }




    /// <summary>
    /// Returns a detailed error message if an invalid sampling frequency of the ADC has been set.
    /// </summary>
    private string GetAdcSamplingRates()
    {
        string    error_string   = "The specified ADC sampling rate is not valid.";
        uint[]    sampling_rates = m_board.HardwareInfoOfOpenBoard.adc_samplingrate;
        error_string     += " Valid ADC sampling rate values are: ";
        for (int i = 0; i < sampling_rates.Length; ++i)
        {
            if (i + 1 < sampling_rates.Length)
                error_string     += sampling_rates[i].ToString() + ", ";
            else
                error_string     += sampling_rates[i].ToString() + ".";
            
        }
        return error_string;
    }




    /// <summary>
    /// Returns a detailed error message if an invalid value for the terminations has been set.
    /// </summary>
    private string GetTerminations()

    {
        string    error_string = "It is not possible to use the specified termination.";
        uint[]    terminations = m_board.HardwareInfoOfOpenBoard.termination;
        error_string     += " Valid termination values are: ";
        for (int i = 0; i < terminations.Length; ++i)

        {
            if (i + 1 < terminations.Length)
                error_string     += terminations[i].ToString() + ", ";
            else
                error_string     += terminations[i].ToString() + ".";
        }
        return error_string;
    }




    /// <summary>
    /// Returns a detailed error message if an invalid low threshold value has been set.
    /// </summary>
    private string GetLowLevelThresholds()

    {
        string error_string    = "It is not possible to use the specified low threshold.";
        byte[] low_thresholds  = m_board.HardwareInfoOfOpenBoard.low_level_threshold;
        error_string     += " Valid threshold values are: ";

        for (int i = 0; i < low_thresholds.Length; ++i)

        {
            if (i + 1 < low_thresholds.Length)
                error_string     += low_thresholds[i].ToString() + ", ";
            else
                error_string     += low_thresholds[i].ToString() + ".";
        }
        return error_string;
    }




    /// <summary>
    /// Returns a detailed error message if an invalid high threshold value has been set.
    /// </summary>
    private string GetHighLevelThresholds()

    {
        string    error_string        = "It is not possible to use the specified high threshold.";
        byte[]    high_thresholds     = m_board.HardwareInfoOfOpenBoard.high_level_threshold;
        error_string     += " Valid threshold values are: ";

        for (int i = 0; i < high_thresholds.Length; ++i)

        {
            if (i + 1 < high_thresholds.Length)
                error_string     += high_thresholds[i].ToString() + ", ";
            else
                error_string     += high_thresholds[i].ToString() + ".";
        }
        return error_string;
    }




    /// <summary>
    /// Returns a detailed error message if an invalid value for the I2C Vcc supply has been set.
    /// </summary>
    private string GetI2cVccSupplies()

    {
        string      error_string       = "It is not possible to use the specified I2C Vcc supply voltage.";
        ushort[]    i2c_vcc_supplies   = m_board.HardwareInfoOfOpenBoard.i2c_vcc_supply;
        error_string     += " Valid voltage values are: ";

        for (int i = 0; i < i2c_vcc_supplies.Length; ++i)
        {
            if (i + 1 < i2c_vcc_supplies.Length)
                error_string     += i2c_vcc_supplies[i].ToString() + ", ";
            else
                error_string     += i2c_vcc_supplies[i].ToString() + ".";
        }
        return error_string;
    }

    #endregion

}
