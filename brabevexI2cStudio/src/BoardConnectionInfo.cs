/*
 * Holds a board type and an IP address as two public fields.
 */
namespace brabevex.I2cStudio
{
    public class BoardConnectionInfo
    {
		public string BoardType;
		public string IPAddress;
		
		public BoardConnectionInfo(string BoardType, string IPAddress)
		{
			this.BoardType = BoardType;
			this.IPAddress = IPAddress;
		}
	}
}
