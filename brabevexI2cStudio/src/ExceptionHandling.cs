/*
 * Records errors and warnings by appending them to a log file in the user's temp folder, showing
 * them in a message box, or both. The static HandleException, HandleError and HandleWarning create
 * a new instance per call, which only computes three file paths, and pass the message to
 * HandleBackend. HandleBackend queues it in static state under a static lock and lets a single
 * caller drain the queue. Each log write goes through a temporary copy that is removed afterwards,
 * and the reading and rotation methods prefer that copy if it is left behind. The three static
 * entry points swallow their own failures.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    class ExceptionHandling
    {
        /// <summary>
        /// Chooses whether HandleBackend writes to the log, shows a message box, or does both,
        /// logging first.
        /// </summary>
        public enum OutputMode
        {
            LOG,
            LOG_AND_SHOW,
            SHOW
        }

        enum Level
        {
            WARNING,
            ERROR
        }

        /// <summary>
        /// Holds the text of the last message box shown. ShowException skips a message equal to it,
        /// so a repeated identical message appears only once until a different one is shown or this
        /// is reset.
        /// </summary>
        public static string LastExceptionMessage { get; set; } = null;

        /// <summary>
        /// m_lock, m_busy and the queue are static, so all the short-lived instances share one
        /// serialized pipeline.
        /// </summary>
        static object m_lock = new object();
        /// <summary>
        /// True while a call is draining m_waiting_msgs. Because lock is re-entrant on the same
        /// thread, a nested call made while a message box is open only enqueues and returns, and
        /// the outer loop processes its message.
        /// </summary>
        static bool m_busy = false;
        static Queue<MessageData> m_waiting_msgs = new Queue<MessageData>();

        class MessageData
        {
            public string Message;
            public string Callstack;
            public OutputMode Mode;
            public Level Level;
        }

        const string m_current_log_file_name = "i2cstudio_log.txt";
        const string m_previous_log_file_name = "i2cstudio_log_old.txt";
        const string m_tmp_log_file_name = "i2cstudio_log_tmp.txt";

        /// <summary>
        /// These are per instance but built from constants, so every instance points at the same
        /// three files in the temp folder.
        /// </summary>
        readonly string m_current_log_file_path;
        readonly string m_previous_log_file_path;
        readonly string m_tmp_log_file_path;

        public ExceptionHandling()
        {
            m_current_log_file_path = Path.Combine(Path.GetTempPath(), m_current_log_file_name);
            m_previous_log_file_path = Path.Combine(Path.GetTempPath(), m_previous_log_file_name);
            m_tmp_log_file_path = Path.Combine(Path.GetTempPath(), m_tmp_log_file_name);
        }

        /// <summary>
        /// Moves the last run's log to the previous-log name, preferring a leftover tmp file over
        /// the current file because LogException never leaves a tmp file older than the current
        /// one. It then deletes both, so the next entry starts a fresh log. File errors are not
        /// caught here.
        /// </summary>
        public void MakeCurrentToPreviousLogfile()
        {
            lock (m_lock)
            {
                if (File.Exists(m_previous_log_file_path))
                {
                    File.Delete(m_previous_log_file_path);
                }

                if (File.Exists(m_tmp_log_file_path))
                {
                    File.Move(m_tmp_log_file_path, m_previous_log_file_path);
                }
                else if (File.Exists(m_current_log_file_path))
                {
                    File.Move(m_current_log_file_path, m_previous_log_file_path);
                }

                if (File.Exists(m_current_log_file_path))
                {
                    File.Delete(m_current_log_file_path);
                }

                if (File.Exists(m_tmp_log_file_path))
                {
                    File.Delete(m_tmp_log_file_path);
                }
            }
        }

        /// <summary>
        /// Read the contents of the logfile since application got started
        /// </summary>
        /// <returns>
        /// The contents of the file since application startup or <see cref="string.Empty"/> if no log file exists.
        /// </returns>
        public string ReadCurrentLogfile()
        {
            lock (m_lock)
            {
                // A tmp file left by an interrupted write holds at least everything the current
                // file does, so it is read first.
                if (File.Exists(m_tmp_log_file_path))
                {
                    return File.ReadAllText(m_tmp_log_file_path);
                }
                else if (File.Exists(m_current_log_file_path))
                {
                    return File.ReadAllText(m_current_log_file_path);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Read the contents of last run.
        /// </summary>
        /// <returns>
        /// The contents of the file or <see cref="string.Empty"/> if no log file exists.
        /// </returns>
        public string ReadPreviousLogfile()
        {
            lock (m_lock)
            {
                if (File.Exists(m_previous_log_file_path))
                {
                    return File.ReadAllText(m_previous_log_file_path);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Formats one entry (level, local date and time, message, optional stack trace, separator)
        /// and writes it through the tmp file. If no tmp file exists, current is copied to tmp;
        /// then the entry is appended, tmp is copied back over current, and tmp is deleted. I/O
        /// errors are swallowed, so an entry can be lost without notice.
        /// </summary>
        void LogException(string message, string callstack, Level level)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                if (level == Level.ERROR)
                {
                    sb.AppendLine("Level:      Error");
                }
                else
                {
                    sb.AppendLine("Level:      Warning");
                }
                sb.AppendFormat("Date/Time:  {0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
                sb.AppendLine();
                sb.Append("Message:    ");
                sb.AppendLine(message);

                // A null or empty trace, such as ex.StackTrace of an exception that was never
                // thrown, leaves out the Stack Trace block.
                if (!string.IsNullOrEmpty(callstack))
                {
                    sb.AppendLine("Stack Trace:");
                    sb.AppendLine(callstack);
                }

                sb.AppendLine("-----------------------------------------------------------");

                // An existing tmp file is kept and appended to, because it may hold entries that
                // the current file lacks.
                if (!File.Exists(m_tmp_log_file_path) && File.Exists(m_current_log_file_path))
                {
                    File.Copy(m_current_log_file_path, m_tmp_log_file_path, true);
                }

                File.AppendAllText(m_tmp_log_file_path, sb.ToString());
                File.Copy(m_tmp_log_file_path, m_current_log_file_path, true);
                File.Delete(m_tmp_log_file_path);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Shows the message in a modal box whose title and icon follow the level, unless it equals
        /// LastExceptionMessage.
        /// </summary>
        void ShowException(string message, string callstack, Level level)
        {
            if (LastExceptionMessage != message)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(message);

                switch (level)
                {
                    case Level.WARNING:
                        MessageBox.Show(sb.ToString(),
                                        "Warning",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        break;
                    case Level.ERROR:
                        MessageBox.Show(sb.ToString(),
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        break;
                }

                LastExceptionMessage = message;
            }
        }

        /// <summary>
        /// Enqueues the message and then, unless another call is already draining, processes queued
        /// messages in FIFO order until the queue is empty. Everything, including the message
        /// boxes, runs while m_lock is held, so other threads reporting at the same time wait until
        /// the box is closed.
        /// </summary>
        void HandleBackend(string message, string callstack, OutputMode mode, Level level)
        {
            lock (m_lock)
            {
                MessageData msg = new MessageData
                {
                    Message = message,
                    Callstack = callstack,
                    Mode = mode,
                    Level = level
                };

                m_waiting_msgs.Enqueue(msg);

                if (m_busy)
                {
                    return;
                }

                m_busy = true;

                // The queue holds at least the message just added, so the first Dequeue always
                // finds one.
                do
                {
                    msg = m_waiting_msgs.Dequeue();

                    switch (msg.Mode)
                    {
                        case OutputMode.LOG:
                            LogException(msg.Message, msg.Callstack, msg.Level);
                            break;
                        case OutputMode.LOG_AND_SHOW:
                            LogException(msg.Message, msg.Callstack, msg.Level);
                            ShowException(msg.Message, msg.Callstack, msg.Level);
                            break;
                        case OutputMode.SHOW:
                            ShowException(msg.Message, msg.Callstack, msg.Level);
                            break;
                    }
                } while (m_waiting_msgs.Count > 0);

                m_busy = false;
            }
        }

        /// <summary>
        /// Skips two frames, this method and the HandleError or HandleWarning that called it, so
        /// the trace starts at the code that reported the message.
        /// </summary>
        string CreateStackTrace()
        {
            StackTrace st = new StackTrace(2);
            return st.ToString();
        }

        /// <summary>
        /// Reports an exception's message with its own stack trace at error level. A null ex, or
        /// any failure during handling, is ignored.
        /// </summary>
        public static void HandleException(Exception ex, OutputMode mode)
        {
            try
            {
                ExceptionHandling exhandling = new ExceptionHandling();
                exhandling.HandleBackend(ex.Message,
                                         ex.StackTrace,
                                         mode,
                                         Level.ERROR);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Reports an error that has no exception attached. The stack trace is captured at the
        /// reporting caller.
        /// </summary>
        public static void HandleError(string msg, OutputMode mode)
        {
            try
            {
                ExceptionHandling exhandling = new ExceptionHandling();

                exhandling.HandleBackend(msg,
                                         exhandling.CreateStackTrace(),
                                         mode,
                                         Level.ERROR);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Same as HandleError but at warning level, which changes the log label and the message
        /// box title and icon.
        /// </summary>
        public static void HandleWarning(string msg, OutputMode mode)
        {
            try
            {
                ExceptionHandling exhandling = new ExceptionHandling();

                exhandling.HandleBackend(msg,
                                         exhandling.CreateStackTrace(),
                                         mode,
                                         Level.WARNING);
            }
            catch
            {
                // ignore
            }
        }
    }
}
