/*
 * Event data carrying one I2cAddress in a public field that is assigned after construction.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class EventArgsI2cAddressInputValue : EventArgs
    {
        public I2cAddress i2cAddress;

        public EventArgsI2cAddressInputValue() {}
    }
}
