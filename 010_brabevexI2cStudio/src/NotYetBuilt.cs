using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

// Windows and dialogs that the framework creates but that are not built yet: each class here
// holds only what Framework.cs calls, and its constructor throws, so that the main window builds
// and starts while the real window is made. Each class leaves this file when its real file joins
// the build (see the project file for which issue builds which).
namespace brabevex.I2cStudio
{
	static class NotYetBuilt
	{
		public static NotImplementedException Error(string name)
		{
			return new NotImplementedException(string.Format("{0} is not built yet.", name));
		}
	}

	public abstract class NotYetBuiltFunctionWindow : FunctionWindow
	{
		protected NotYetBuiltFunctionWindow(string name)
		{
			throw NotYetBuilt.Error(name);
		}

		public override LocalMenuItemStatus MenuStatus { get; set; }
		public override StatusbarStatus StatusBarStatus { get; set; }
		public override WorkspaceStatus WorkspaceStatus { get; set; }
	}


	public abstract class NotYetBuiltDialog : Form
	{
		protected NotYetBuiltDialog(string name)
		{
			throw NotYetBuilt.Error(name);
		}

		public BoardRemote.Schedulers SchedulerList { get; set; }
	}
}
