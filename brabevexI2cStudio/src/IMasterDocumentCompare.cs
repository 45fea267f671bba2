namespace brabevex.I2cStudio
{
  public interface IMasterDocumentCompare
  {
    /// <summary>
    /// Vergleicht die Einstellungen mit den gegebenen anderen Einstellungen.
    /// </summary>
    /// <param name="data">Die anderen Einstellungen.</param>
    /// <returns>true, wenn alle signifikanten Daten gleich sind</returns>
    bool EqualContent(object data);
  }
}
