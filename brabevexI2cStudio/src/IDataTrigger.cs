namespace brabevex.I2cStudio
{
    /// <summary>
    /// interface IDataTrigger
    /// All classes which implement this interface can be instructed to fire
    /// an event to trigger the data update to all subscribers.
    /// </summary>
    public interface IDataTrigger
    {
        /// <summary>
        /// Fires the data update event for the given trigger type to all subscribers.
        /// </summary>
        void TriggerData(TRIGGER_TYPE type);
    }
}
