/*
 * Declares a parameterless delegate that signals a change to a disk info property.
 */
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.SQLServerHelper;

namespace ScriptManager.GUI.Wizzard.DiskInfoClasses
{	
	public delegate void DiskInfoPropertyChanged();
}
