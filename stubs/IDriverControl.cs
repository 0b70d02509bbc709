// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// What the editor calls on any screen that NewGUI hands it.
	/// </summary>
	public interface IDriverControl
	{
		void ControlInitialize(string strGroup, UInt16 usModel, string strAddress);
		uint DoDataExchange(bool bSave);
	}
}
