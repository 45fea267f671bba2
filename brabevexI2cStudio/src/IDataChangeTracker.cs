namespace brabevex.I2cStudio
{
    /// <summary>
    /// Interface for objects that track data changes.
    /// </summary>
    public interface IDataChangeTracker
    {
        /// <summary>
        /// Commit the last collected data, ie. overwrite it.
        /// </summary>
        void Commit();

        /// <summary>
        /// Roll back the last changes, ie. drop the latest data
        /// </summary>
        void RollBack();

        /// <summary>
        /// Check if there are any changed data.
        /// </summary>
        bool IsModified
        {
            // Read-only here; implementers decide how a change sets it and whether Commit or
            // RollBack clears it.
            get;
        }

    }
}
