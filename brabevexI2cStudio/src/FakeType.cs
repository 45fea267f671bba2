namespace brabevex.I2cStudio
{
    /// <summary>
    /// The type that ToolMethods.BindToType gives for a type name that no referenced assembly
    /// holds.
    /// </summary>
    class FakeType
    {
    }
}
