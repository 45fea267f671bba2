/*
 * Carries a BoardRemote Schedulers value to event handlers through one public field.
 */
using System;

namespace brabevex.I2cStudio
{
    public class EventArgsSchedulers : EventArgs
    {
        public brabevex.I2cApi.DotNet.BoardRemote.Schedulers Schedulers;
    }
}
