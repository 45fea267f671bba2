/*
 * Holds on/off flags for the columns of a register element list, each starting true, and Clone
 * copies them into a new instance.
 */
namespace brabevex.I2cStudio
{
	using System.Xml.Serialization;
	using System.Windows.Forms;

	#region RegisterElementColumns
	public class RegisterElementColumns
	{
		public bool ElementNumber = true;
		public bool ElementIcons = true;
		public bool ElementAddress = true;
		public bool ElementMsgTime = true;
		public bool ElementAbsTime = true;
		public bool ElementIdleTime = true;
		public bool ElementRegisterName = true;
		public bool ElementData = true;

		public object Clone()
		{
			// Any new flag field must also be copied here, or clones get its initializer value
			// instead.
			RegisterElementColumns element = new RegisterElementColumns();
			
			element.ElementNumber = ElementNumber;
			element.ElementIcons = ElementIcons;
			element.ElementAddress = ElementAddress;
			element.ElementMsgTime = ElementMsgTime;
			element.ElementAbsTime = ElementAbsTime;
			element.ElementIdleTime = ElementIdleTime;
			element.ElementRegisterName = ElementRegisterName;
			element.ElementData = ElementData;

			return element;
		}
	}
	#endregion
}
