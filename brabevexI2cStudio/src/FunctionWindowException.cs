/*
 * Wraps an error tied to a numbered window, with Message and StackTrace overridden to return the
 * strings passed to the constructor instead of what the base Exception records.
 */
using System;

namespace brabevex.I2cStudio
{
    public class FunctionWindowException : Exception
    {
        public int m_window_number;

        private string m_message;

        public override string Message
        {
            get
            {
                return m_message;
            }
        }

        private string m_stack_trace;

        public override string StackTrace
        {
            get
            {
                return m_stack_trace;
            }
        }
        //
        // Constructor
        //
        public FunctionWindowException(int windowNumber, string message, string stackTrace)
        {
            m_window_number = windowNumber;
            m_message = message;
            // The supplied trace is what StackTrace reports, whether or not the exception is later
            // thrown.
            m_stack_trace = stackTrace;
        }
    }
}
