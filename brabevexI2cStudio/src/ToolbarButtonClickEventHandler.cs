/*
 * Declares delegate signatures for cursor and toolbar events, each taking the sender plus event
 * data.
 */
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public delegate void CrsManagerMoveEventHandler(object sender, EventArgsCrsManagerMove e);

	public delegate void CursorMoveEventHandler(object sender, EventArgsCursorMove e);

	/// <summary>
	/// Passes the clicked button as an enum value instead of an EventArgs object.
	/// </summary>
	public delegate void ToolbarButtonClickEventHandler(object sender, ToolbarStatus.ToolbarButtons button_enum);
	
}
