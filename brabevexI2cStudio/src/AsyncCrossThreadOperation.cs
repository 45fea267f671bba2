using System;
using System.Threading;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Queue of callbacks posted from any thread and run on whichever thread calls Wait.
    /// </summary>
    class AsyncCrossThreadOperation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.AsyncCrossThreadOperation"/> class.
        /// </summary>
        public AsyncCrossThreadOperation()
        {
            m_msgs = new Queue<Request>();
            m_wait_handle = new EventWaitHandle(false, EventResetMode.AutoReset);
        }
        /// <summary>
        /// Post the specified callback.
        /// </summary>
        /// <param name="callback">Callback.</param>
        /// <param name="data">Data pass to the callback, can be null a callback can accept nulldata.</param>
        /// <exception cref="ArgumentException">Thrown if the callback is null</exception>
        public void Post(Callback callback, object data)
        {
            if (callback == null) {
                throw new ArgumentException("Callback cannot be \"null\".", "callback");
            }
            Request new_request = new Request();
            new_request.m_callback = callback;
            new_request.m_data = data;
            lock (m_msgs) {
                m_msgs.Enqueue(new_request);
            }
            // Signals after enqueueing and outside the lock. Several posts before a Wait collapse
            // into one signal, which is enough because Wait drains the whole queue.
            m_wait_handle.Set();
        }
        /// <summary>
        /// Dispatch all the request pending, will wait if a request is expected but no yet posted.
        /// </summary>
        /// <param name="timeout">Maximum time to wait for a request.</param>
        public void Wait(TimeSpan timeout)
        {
            // On timeout nothing runs. The auto-reset event is consumed here, so a post made
            // during draining leaves it set and the next Wait returns at once, possibly to an
            // empty queue.
            if (!m_wait_handle.WaitOne(timeout, false)) {
                return;
            }
            while (true) {
                Request current_request;
                lock (m_msgs) {
                    if (m_msgs.Count == 0) {
                        break;
                    }
                    current_request = m_msgs.Dequeue();
                }
                // Runs outside the lock so a callback may itself Post. An exception from a
                // callback leaves the remaining requests queued.
                current_request.m_callback(current_request.m_data);
            }
        }
        /// <summary>
        /// Callback definition.
        /// </summary>
        public delegate void Callback(object data);
        /// <summary>
        /// Internal class implementing a asynchronous requests.
        /// </summary>
        private class Request
        {
            public Callback m_callback;
            public object m_data;
        }
        private readonly Queue<Request> m_msgs;
        private readonly EventWaitHandle m_wait_handle;
    }
}
