/*
 * Declares a delegate type that takes a sender and plain EventArgs.
 */
using System;

namespace brabevex.I2cStudio.CommonControls.DataInputControl
{
    public delegate void DataEventType(object sender, System.EventArgs args);
}
