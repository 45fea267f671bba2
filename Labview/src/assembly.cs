/*
 * Runs every call to an I2C board backend on one dedicated background thread, whichever thread
 * calls the public API. Each public method or property packs its arguments into a small task
 * object and passes it to ExecuteTask. ExecuteTask stores the task in m_task, wakes the worker and
 * blocks until the worker signals completion. The worker picks the backend member by the task's
 * runtime type and writes any outputs back into the same task object, which the caller then reads.
 * A failure inside the worker becomes a LabviewException rethrown on the calling thread, and a
 * Close request ends the worker and closes the backend.
 */
using System;
using System.Threading;
using Torvovan.I2C.Labview;

public enum BoardType { TRACII_400, TRACII_XL, TRACII_XL2, CONNII, CONNII_MM, CONNII_MM2, DUMMY }

public enum LptPort { OFF, LPT1, LPT2, LPT3 }

public class Labview
{
    /// <summary>
    /// Worker thread that makes every backend call after construction; it is cleared when Close is
    /// processed or the worker exits, and ExecuteTask checks it before sending a request.
    /// </summary>
    private Thread m_thread;
    /// <summary>
    /// Set by ExecuteTask to wake the worker for one task; it is auto-reset, so each Set releases
    /// exactly one WaitOne.
    /// </summary>
    private AutoResetEvent m_event_request;
    /// <summary>
    /// Set by the worker after every task, failed or not, to release the caller blocked in
    /// ExecuteTask.
    /// </summary>
    private AutoResetEvent m_event_finished;
    /// <summary>
    /// Task being handed to the worker; written under the lock in ExecuteTask and read by the
    /// worker between the request and finished signals.
    /// </summary>
    private Task m_task;
    /// <summary>
    /// Failure of the current task, reset by the worker when each task starts and read by
    /// ExecuteTask after the finished signal.
    /// </summary>
    private LabviewException m_exception;
    private LabviewBackend m_labview;
    /// <summary>
    /// Outputs of the last Adc call that completed without throwing; a failed call leaves the
    /// earlier capture in place.
    /// </summary>
    private byte[] m_result_scl;
    private byte[] m_result_sda;
    private BoardType[] m_result_board_types;
    private ushort[] m_result_serial_numbers;

    public Labview()
    {
        // The backend is built on the constructor's thread, but every later use of it happens on
        // the worker thread.
        m_labview = new LabviewBackend();
        m_event_request = new AutoResetEvent(false);
        m_event_finished = new AutoResetEvent(false);
        m_thread = new Thread(LabviewThreadMain);
        m_thread.Name = "I2C.Labview Backend";
        // As a background thread it does not keep the process alive if Close is never called.
        m_thread.IsBackground = true;
        m_thread.Start();
    }

    public void FindBoards(string network_address, ushort network_port, string password, LptPort lpt_port)
    {
        TaskFindBoards t = new TaskFindBoards();
        t.network_address = network_address;
        t.network_port = network_port;
        t.password = password;
        t.lpt_port = lpt_port;
        ExecuteTask(t);
        // These run only after ExecuteTask returns normally, so a failed search keeps the earlier
        // BoardTypes and SerialNumbers.
        m_result_board_types = t.board_types;
        m_result_serial_numbers = t.serial_numbers;
    }
    public BoardType[] BoardTypes { get { return m_result_board_types; } }
    public ushort[] SerialNumbers { get { return m_result_serial_numbers; } }

    public void Open(BoardType board_type, ushort serial_number, string network_address, ushort network_port, string password, LptPort lpt_port)
    {
        TaskOpen t = new TaskOpen();
        t.board_type = board_type;
        t.serial_number = serial_number;
        t.network_address = network_address;
        t.network_port = network_port;
        t.password = password;
        t.lpt_port = lpt_port;
        ExecuteTask(t);
    }
    public void Close()
    {
        TaskClose t = new TaskClose();
        ExecuteTask(t);
    }

    public bool IsOpen
    {
        get
        {
            // This goes through the worker like every other call, so after Close it throws
            // LabviewException instead of returning false.
            TaskIsOpen t = new TaskIsOpen();
            ExecuteTask(t);
            return t.result;
        }
    }

    /// <summary>
    /// Arguments pass to the backend's Master unchanged, and the array that call returned is read
    /// back from the task once the worker is done.
    /// </summary>
    public byte[] Master(ushort i2c_address, bool i2c_address_10bit, bool tx, byte[] tx_data, bool rx, uint rx_number_bytes, uint bitrate, uint bitrate_hs)
    {
        TaskMaster t = new TaskMaster();
        t.i2c_address = i2c_address;
        t.i2c_address_10bit = i2c_address_10bit;
        t.tx = tx;
        t.tx_data = tx_data;
        t.rx = rx;
        t.rx_number_bytes = rx_number_bytes;
        t.bitrate = bitrate;
        t.bitrate_hs = bitrate_hs;
        ExecuteTask(t);

        return t.result;
    }

    public void Adc(int sampling_rate, int pretrigger, bool use_start_as_trigger, bool use_stop_as_trigger, bool use_ack_as_trigger, bool use_nack_as_trigger, bool use_error_as_trigger, bool use_testpin1_as_trigger, bool use_testpin2_as_trigger)
    {
        TaskAdc t = new TaskAdc();
        t.sampling_rate = sampling_rate;
        t.pretrigger = pretrigger;
        t.use_start_as_trigger = use_start_as_trigger;
        t.use_stop_as_trigger = use_stop_as_trigger;
        t.use_ack_as_trigger = use_ack_as_trigger;
        t.use_nack_as_trigger = use_nack_as_trigger;
        t.use_error_as_trigger = use_error_as_trigger;
        t.use_testpin1_as_trigger = use_testpin1_as_trigger;
        t.use_testpin2_as_trigger = use_testpin2_as_trigger;
        // The backend Adc timeout is fixed here; callers of this method cannot choose it.
        t.timeout = -1 /* INFINITE */;
        ExecuteTask(t);
        m_result_scl = t.result_scl;
        m_result_sda = t.result_sda;
    }
    public byte[] AdcScl { get { return m_result_scl; } }
    public byte[] AdcSda { get { return m_result_sda; } }

    public void Tracer(bool enable)
    {
        TaskTracer t = new TaskTracer();
        t.enable = enable;
        ExecuteTask(t);
    }
    /// <summary>
    /// Each read sends a new request and returns the array that the backend's TraceData holds at
    /// that moment.
    /// </summary>
    public string[,] TraceData
    {
        get
        {
            TaskTracerGetData t = new TaskTracerGetData();
            ExecuteTask(t);
            return t.data;
        }
    }

    /// <summary>
    /// Every get and set of a configuration property is a full round trip to the worker. The
    /// TypeOfTheValue tag names the backend property, and the Get or Set subclass picks the
    /// direction. For example, setting TerminationSda to 1 sends a TaskSetConfiguration with
    /// TERM_SDA and value 1, which the worker assigns to the backend's TerminationSda.
    /// </summary>
    public int TerminationScl
    {
        get
        {
            TaskGetConfiguration t = new TaskGetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.TERM_SCL;
            ExecuteTask(t);
            return t.value;
        }
        set
        {
            TaskSetConfiguration t = new TaskSetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.TERM_SCL;
            t.value = value;
            ExecuteTask(t);
        }
    }
    public int TerminationSda
    {
        get
        {
            TaskGetConfiguration t = new TaskGetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.TERM_SDA;
            ExecuteTask(t);
            return t.value;
        }
        set
        {
            TaskSetConfiguration t = new TaskSetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.TERM_SDA;
            t.value = value;
            ExecuteTask(t);
        }
    }
    public int LowLevelThreshold
    {
        get
        {
            TaskGetConfiguration t = new TaskGetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.LOW_LEVEL_THRESHOLD;
            ExecuteTask(t);
            return t.value;
        }
        set
        {
            TaskSetConfiguration t = new TaskSetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.LOW_LEVEL_THRESHOLD;
            t.value = value;
            ExecuteTask(t);
        }
    }
    public int HighLevelThreshold
    {
        get
        {
            TaskGetConfiguration t = new TaskGetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.HIGH_LEVEL_THRESHOLD;
            ExecuteTask(t);
            return t.value;
        }
        set
        {
            TaskSetConfiguration t = new TaskSetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.HIGH_LEVEL_THRESHOLD;
            t.value = value;
            ExecuteTask(t);
        }
    }
    public int I2cVccSupply
    {
        get
        {
            TaskGetConfiguration t = new TaskGetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.I2C_VCC_SUPPLY;
            ExecuteTask(t);
            return t.value;
        }
        set
        {
            TaskSetConfiguration t = new TaskSetConfiguration();
            t.type = TaskConfiguration.TypeOfTheValue.I2C_VCC_SUPPLY;
            t.value = value;
            ExecuteTask(t);
        }
    }

    /// <summary>
    /// Runs one task per request signal until a Close task arrives. The outer finally closes the
    /// backend when the loop ends, whether through Close or through an exception thrown outside the
    /// per-task try.
    /// </summary>
    private void LabviewThreadMain()
    {
        try
        {
            bool end = false;
            while (!end)
            {
                // Blocks until ExecuteTask has stored a task in m_task.
                m_event_request.WaitOne();
                // Reset for each task so that an earlier failure is never reported for this one.
                m_exception = null;
                try
                {
                    // The checks are separate ifs, but the task classes are sibling subclasses, so
                    // at most one branch matches; a task matching none is still signalled as
                    // finished.
                    if (m_task is TaskFindBoards)
                    {
                        TaskFindBoards t = (TaskFindBoards) m_task;
                        // The backend writes the two arrays through ref parameters straight into
                        // the task's fields.
                        m_labview.FindBoards(t.network_address, t.network_port, t.password, t.lpt_port, ref t.board_types, ref t.serial_numbers);
                    }
                    if (m_task is TaskOpen)
                    {
                        TaskOpen t = (TaskOpen) m_task;
                        m_labview.Open(t.board_type, t.serial_number, t.network_address, t.network_port, t.password, t.lpt_port);
                    }
                    if (m_task is TaskClose)
                    {
                        // Leaving the loop sends control to the finally block, which closes the
                        // backend after this request is signalled. The bridge is marked closed
                        // before that signal, so a request right after Close fails.
                        end = true;
                        m_thread = null;
                    }
                    if (m_task is TaskIsOpen)
                    {
                        TaskIsOpen t = (TaskIsOpen) m_task;
                        t.result = m_labview.IsOpen;
                    }
                    if (m_task is TaskMaster)
                    {
                        TaskMaster t = (TaskMaster) m_task;
                        t.result = m_labview.Master(t.i2c_address, t.i2c_address_10bit, t.tx, t.tx_data, t.rx, t.rx_number_bytes, t.bitrate, t.bitrate_hs);
                    }
                    if (m_task is TaskAdc)
                    {
                        TaskAdc t = (TaskAdc) m_task;
                        m_labview.Adc(t.sampling_rate, t.pretrigger, t.use_start_as_trigger, t.use_stop_as_trigger, t.use_ack_as_trigger, t.use_nack_as_trigger, t.use_error_as_trigger, t.use_testpin1_as_trigger, t.use_testpin2_as_trigger, t.timeout);
                        // Read right after Adc returns on the same thread, and because requests
                        // are serialised, no other request runs in between.
                        t.result_scl = m_labview.AdcScl;
                        t.result_sda = m_labview.AdcSda;
                    }
                    if (m_task is TaskTracer)
                    {
                        TaskTracer t = (TaskTracer)m_task;
                        m_labview.Tracer(t.enable);
                    }
                    if (m_task is TaskTracerGetData)
                    {
                        TaskTracerGetData t = (TaskTracerGetData)m_task;
                        t.data = m_labview.TraceData;
                    }
                    if (m_task is TaskSetConfiguration)
                    {
                        TaskSetConfiguration t = (TaskSetConfiguration)m_task;
                        // Each of the five TypeOfTheValue members has a case, so every
                        // configuration task reaches the backend.
                        switch (t.type)
                        {
                            case TaskConfiguration.TypeOfTheValue.TERM_SCL: m_labview.TerminationScl = t.value; break;
                            case TaskConfiguration.TypeOfTheValue.TERM_SDA: m_labview.TerminationSda = t.value; break;
                            case TaskConfiguration.TypeOfTheValue.LOW_LEVEL_THRESHOLD: m_labview.LowLevelThreshold = t.value; break;
                            case TaskConfiguration.TypeOfTheValue.HIGH_LEVEL_THRESHOLD: m_labview.HighLevelThreshold = t.value; break;
                            case TaskConfiguration.TypeOfTheValue.I2C_VCC_SUPPLY: m_labview.I2cVccSupply = t.value; break;
                        }
                    }
                    if (m_task is TaskGetConfiguration)
                    {
                        TaskGetConfiguration t = (TaskGetConfiguration)m_task;
                        switch (t.type)
                        {
                            case TaskConfiguration.TypeOfTheValue.TERM_SCL: t.value = m_labview.TerminationScl; break;
                            case TaskConfiguration.TypeOfTheValue.TERM_SDA: t.value = m_labview.TerminationSda; break;
                            case TaskConfiguration.TypeOfTheValue.LOW_LEVEL_THRESHOLD: t.value = m_labview.LowLevelThreshold; break;
                            case TaskConfiguration.TypeOfTheValue.HIGH_LEVEL_THRESHOLD: t.value = m_labview.HighLevelThreshold; break;
                            case TaskConfiguration.TypeOfTheValue.I2C_VCC_SUPPLY: t.value = m_labview.I2cVccSupply; break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only the message is kept; the caller does not get the original exception
                    // type or stack trace.
                    m_exception = new LabviewException(e.Message);
                }
                // Set after both success and failure, so a task that threw inside the try never
                // leaves its caller blocked.
                m_event_finished.Set();
            }
        }
        finally
        {
            // The backend is closed on the worker thread, which made all its other calls, and the
            // field is cleared afterwards.
            LabviewBackend backend = m_labview;
            if (backend != null)
            {
                backend.Close();
                m_labview = null;
            }
            // This also covers exits other than Close, so ExecuteTask refuses any further request.
            m_thread = null;
        }
    }

    private void ExecuteTask(Task task)
    {
        // Locking the instance serialises callers on different threads, so only one task is in
        // flight and m_task, m_exception and the events never serve two requests at once.
        lock (this)
        {
            // The worker clears m_thread before it signals Close (and in its finally block). Any
            // request after that fails here instead of waiting on an event that will never be set.
            if (m_thread == null)
            {
                throw new LabviewException("I2C board has been closed.");
            }
            m_task = task;
            m_event_request.Set();
            // There is no timeout, so the caller waits as long as the backend call takes.
            m_event_finished.WaitOne();

            // Read while the lock is still held, before another caller can start a task and the
            // worker resets the field.
            LabviewException e = m_exception;
            if (e != null)
                throw e;
        }
    }

    /// <summary>
    /// Base for the request objects: each subclass carries its inputs and has fields that the
    /// worker fills as outputs.
    /// </summary>
    private abstract class Task
    {
    };
    private class TaskFindBoards : Task
    {
        public string network_address;
        public ushort network_port;
        public string password;
        public LptPort lpt_port;
        public BoardType[] board_types;
        public ushort[] serial_numbers;
    };
    private class TaskOpen : Task
    {
        public BoardType board_type;
        public ushort serial_number;
        public string network_address;
        public ushort network_port;
        public string password;
        public LptPort lpt_port;
    };
    private class TaskClose : Task
    {
    };
    private class TaskIsOpen : Task
    {
        public bool result;
    };
    private class TaskMaster : Task
    {
        public ushort i2c_address;
        public bool i2c_address_10bit;
        public bool tx;
        public byte[] tx_data;
        public bool rx;
        public uint rx_number_bytes;
        public uint bitrate;
        public uint bitrate_hs;
        public byte[] result;
    };
    private class TaskAdc : Task
    {
        public int sampling_rate;
        public int pretrigger;
        public bool use_start_as_trigger;
        public bool use_stop_as_trigger;
        public bool use_ack_as_trigger;
        public bool use_nack_as_trigger;
        public bool use_error_as_trigger;
        public bool use_testpin1_as_trigger;
        public bool use_testpin2_as_trigger;
        public int timeout;
        public byte[] result_scl;
        public byte[] result_sda;
    };
    private class TaskTracer : Task
    {
        public bool enable;
    };
    private class TaskTracerGetData : Task
    {
        public string[,] data;
    };
    /// <summary>
    /// Shared shape for configuration reads and writes. The direction comes only from the subclass
    /// used, and value holds the input for a set and the output for a get.
    /// </summary>
    private abstract class TaskConfiguration : Task
    {
        public enum TypeOfTheValue { TERM_SCL, TERM_SDA, LOW_LEVEL_THRESHOLD, HIGH_LEVEL_THRESHOLD, I2C_VCC_SUPPLY }
        public TypeOfTheValue type;
        public int value;
    };
    private class TaskGetConfiguration : TaskConfiguration
    {
    };
    private class TaskSetConfiguration : TaskConfiguration
    {
    };
};
