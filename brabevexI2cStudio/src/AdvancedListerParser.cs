/*
 * Creates ListerElement objects, fills one for a given message index, and reports the height an
 * element needs for that message at a given width.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public interface AdvancedListerParser
    {
        ListerElement CreateElement();

        void FillElement(int msg_index, ListerElement element);

        int GetNeededElementHeight(int msg_index, int width);
    }
}
