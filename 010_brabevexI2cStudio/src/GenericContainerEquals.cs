namespace brabevex.I2cStudio
{
    class GenericContainerEquals
    {
    }
}
