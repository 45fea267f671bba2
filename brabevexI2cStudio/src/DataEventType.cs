/*
 * Delegate type for data events that carry plain EventArgs.
 */
using System;

namespace brabevex.I2cStudio
{
    public delegate void DataEventType(object sender, EventArgs args);
}
