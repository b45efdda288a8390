using System;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// OpenOrCreate is Create | CreateNew (0x10000000 | 0x20000000 = 0x30000000). Open is 0,
	/// meaning no mode bit is set.
	/// </summary>
	[Flags]
	public enum LlDesignerWorkspaceFileMode
	{
		Open = 0x00000000,   //Open
		Create =0x10000000,  //C reate
		CreateNew =0x20000000,   //Create new
		OpenOrCreate = 0x30000000,    //Open or create
		Import = 0x40000000   //Import
	};


	[Flags]
	public enum LlDesignerWorkspaceSaveMode
	{
		Default = 0x00000000,   // As defined in LlDisplaySaveOption
		NoSaveQuery = 0x00000001,    // Do not ask for save file
		NoSave = 0x00000002    // Don't save the file
	};
} // namespace
