/*
 * Declares the delegate types of the component's events, each taking a sender and an argument
 * object. For the notifications LlCallbackHandler handles, the engine's answer comes from what the
 * handler leaves in that object.
 */
using System;

namespace evrilix.ListLabel19
{
	// Data definition
	public delegate void AutoDefineElementHandler(object sender, AutoDefineElementEventArgs e);
	public delegate void AutoDefineNewLineHandler(object sender, EventArgs e);
	public delegate void AutoDefineNewPageHandler(object sender, AutoDefineNewPageEventArgs e);
	public delegate void AutoDefineDataItemHandler(object sender, AutoDefineDataItemEventArgs e);
	public delegate void DefineVariablesHandler(object sender, EventArgs e);
	public delegate void DefineFieldsHandler(object sender, EventArgs e);

	// Print & design
	public delegate void DefinePrintOptionsHandler(object sender, EventArgs e);
	public delegate void SaveFilenameHandler(object sender, SaveFilenameEventArgs e);
	public delegate void NotifyProgressHandler(object sender, NotifyProgressEventArgs e);
	/// <summary>
	/// The handler's ReturnValue becomes the callback result; the drilldown delegate below works
	/// the same way.
	/// </summary>
	public delegate void DesignerPrintJobHandler(object sender, DesignerPrintJobEventArgs e);
	public delegate void DrilldownJobHandler(object sender, DrilldownJobEventArgs e);

	// Designer
	public delegate void ShowHelpHandler(object sender, ShowHelpEventArgs e);
	/// <summary>
	/// Both menu delegates get arguments built from the raw menu parameter, and the callback
	/// answers either one with zero.
	/// </summary>
	public delegate void EnableMenuHandler(object sender, MenuEventArgs e);
	public delegate void ModifyMenuHandler(object sender, MenuEventArgs e);
	/// <summary>
	/// Handled goes back as 1 or 0, as it does for ShowHelp and ViewerButtonClicked.
	/// </summary>
	public delegate void SelectMenuHandler(object sender, SelectMenuEventArgs e);
	/// <summary>
	/// A non-null HelpText is returned as newly allocated memory.
	/// </summary>
	public delegate void VariableHelpTextHandler(object sender, VariableHelpTextEventArgs e);
	/// <summary>
	/// Changed Parameters are copied back into the engine's buffer, cut to its size.
	/// </summary>
	public delegate void EditUserObjectHandler(object sender, EditUserObjectEventArgs e);

	// Preview
	public delegate void ViewerButtonStateHandler(object sender, ViewerButtonStateEventArgs e);
	public delegate void ViewerButtonClickedHandler(object sender, ViewerButtonClickedEventArgs e);

	// Print
	public delegate void ExpressionErrorHandler(object sender, ExpressionErrorEventArgs e);
	public delegate void FailsFilterHandler(object sender, EventArgs e);
	/// <summary>
	/// These four share one argument type, and the DC left in it is returned.
	/// </summary>
	public delegate void ChangeDCPropertiesCreateHandler(object sender, DeviceContextEventArgs e);
	public delegate void ChangeDCPropertiesPageHandler(object sender, DeviceContextEventArgs e);
	public delegate void ChangeDCPropertiesDocHandler(object sender, DeviceContextEventArgs e);
	public delegate void HostPrinterHandler(object sender, DeviceContextEventArgs e);
	public delegate void InfoMeterHandler(object sender, InfoMeterEventArgs e);
	/// <summary>
	/// Both table delegates share arguments whose Height is written back.
	/// </summary>
	public delegate void DrawTableLineHandler(object sender, DrawTableLineEventArgs e);
	public delegate void DrawTableFieldHandler(object sender, DrawTableLineEventArgs e);
	/// <summary>
	/// The three drawing delegates share arguments, and Hidden is the answer.
	/// </summary>
	public delegate void DrawProjectHandler(object sender, DrawObjectEventArgs e);
	public delegate void DrawPageHandler(object sender, DrawObjectEventArgs e);
	public delegate void DrawObjectHandler(object sender, DrawObjectEventArgs e);
	/// <summary>
	/// NewValue, IsError and ErrorText are written back after the handler returns.
	/// </summary>
	public delegate void EvaluateHandler(object sender, EvaluateEventArgs e);
	public delegate void DrawUserObjectHandler(object sender, DrawUserObjectEventArgs e);
	public delegate void PrintJobInfoHandler(object sender, PrintJobInfoEventArgs e);
} // namespace
