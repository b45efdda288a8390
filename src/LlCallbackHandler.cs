/*
 * Turns each engine notification into one event of the ListLabel component and passes the
 * handler's answer back. Notify switches on the message number. Depending on the message, the
 * parameter is a pointer to a structure copied into an event-argument object, a pointer to a
 * UTF-16 string, or a plain integer or handle. Changed values go back by writing single fields at
 * their offsets, by rewriting a whole structure, or as the returned pointer-sized value. Zero is
 * returned where no answer is needed.
 */
using evrilix.ListLabel19.Engine;
using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The notification callback of the component's engine jobs: reads the data that comes with a notification,
	/// raises the matching event of the ListLabel component and hands the answer back to the engine.
	/// </summary>
	internal class LlCallbackHandler
	{
		private readonly ListLabel _listLabel;

		internal LlCallbackHandler(ListLabel listLabel)
		{
			_listLabel = listLabel;
		}

		/// <summary>
		/// Adds the byte offset of a named field of layout T to the base pointer, so that one field
		/// can be written in the engine's memory instead of in the managed copy that PtrToStructure
		/// returns.
		/// </summary>
		private static IntPtr Field<T>(IntPtr data, string field)
		{
			return data + Marshal.OffsetOf<T>(field).ToInt32();
		}

		/// <summary>Copies the text into the engine's buffer of that many characters, cut to fit with its terminating zero.</summary>
		private static void WriteString(IntPtr buffer, string value, int capacity)
		{
			// Null counts as empty, and at most capacity - 1 characters are kept. Example: a
			// 200-character error with capacity 128 copies 127 characters and puts the zero at
			// byte 254.
			char[] text = (value ?? string.Empty).ToCharArray(0, Math.Min((value ?? string.Empty).Length, capacity - 1));
			Marshal.Copy(text, 0, buffer, text.Length);
			// Each character takes two bytes, so the terminator goes at twice the count.
			Marshal.WriteInt16(buffer, text.Length * 2, 0);
		}

		private static IntPtr Answer(bool value)
		{
			return value ? new IntPtr(1) : IntPtr.Zero;
		}

		internal IntPtr Notify(int message, IntPtr parameter)
		{
			switch (message)
			{
				case LlEngine.CmndEvaluate:
					{
						var e = new EvaluateEventArgs(Marshal.PtrToStructure<LlExtFct>(parameter));
						_listLabel.OnEvaluate(e);
						// The last arguments are the buffer capacities in characters, which set
						// WriteString's cut.
						WriteString(Field<LlExtFct>(parameter, nameof(LlExtFct.szNewValue)), e.NewValue, 16385);
						Marshal.WriteInt32(Field<LlExtFct>(parameter, nameof(LlExtFct.bError)), e.IsError ? 1 : 0);
						WriteString(Field<LlExtFct>(parameter, nameof(LlExtFct.szError)), e.ErrorText, 128);
						return IntPtr.Zero;
					}
				case LlEngine.CmndObject:
				case LlEngine.CmndPage:
				case LlEngine.CmndProject:
					{
						var e = new DrawObjectEventArgs(Marshal.PtrToStructure<LlObject>(parameter));
						if (message == LlEngine.CmndObject)
							_listLabel.OnDrawObject(e);
						else if (message == LlEngine.CmndPage)
							_listLabel.OnDrawPage(e);
						else
							_listLabel.OnDrawProject(e);
						return Answer(e.Hidden);
					}
				case LlEngine.CmndTableLine:
				case LlEngine.CmndTableField:
					{
						// This is a managed copy. Only Height is taken back from the handler, then
						// the whole structure is written over the engine's with its other fields
						// as read.
						var data = Marshal.PtrToStructure<LlGroup>(parameter);
						var e = new DrawTableLineEventArgs(data);
						if (message == LlEngine.CmndTableLine)
							_listLabel.OnDrawTableLine(e);
						else
							_listLabel.OnDrawTableField(e);
						data.nHeight = e.Height;
						// With false, the old contents are overwritten without freeing anything
						// they point to.
						Marshal.StructureToPtr(data, parameter, false);
						return IntPtr.Zero;
					}
				case LlEngine.CmndDrawUserObj:
					_listLabel.OnDrawUserObject(new DrawUserObjectEventArgs(Marshal.PtrToStructure<LlDrawUserObj>(parameter)));
					return IntPtr.Zero;
				case LlEngine.CmndEditUserObj:
					{
						// Read first so that its buffer size is known when the new parameters are
						// written back through the stored pointer.
						var data = Marshal.PtrToStructure<LlEditUserObj>(parameter);
						var e = new EditUserObjectEventArgs(data);
						_listLabel.OnEditUserObject(e);
						// the engine's parameter buffer holds nParaBufSize characters
						WriteString(Marshal.ReadIntPtr(Field<LlEditUserObj>(parameter, nameof(LlEditUserObj.pszParameters))), e.Parameters, data.nParaBufSize);
						return IntPtr.Zero;
					}
				case LlEngine.InfoMeter:
					_listLabel.OnInfoMeter(new InfoMeterEventArgs(Marshal.PtrToStructure<LlMeterInfo>(parameter)));
					return IntPtr.Zero;
				case LlEngine.NtfyDesignerPrintJob:
					{
						var e = new DesignerPrintJobEventArgs(Marshal.PtrToStructure<LlDesignerPrintJobInfo>(parameter));
						_listLabel.OnDesignerPrintJob(e);
						// The integer the handler leaves, 0 by default, becomes the result.
						return new IntPtr(e.ReturnValue);
					}
				case LlEngine.NtfyViewerDrilldown:
					{
						var e = new DrilldownJobEventArgs(Marshal.PtrToStructure<LlDrilldownJobInfo>(parameter));
						_listLabel.OnDrilldownJob(e);
						return new IntPtr(e.ReturnValue);
					}
				case LlEngine.CmndHelp:
					{
						// Here the parameter is the value itself, not a pointer.
						var e = new ShowHelpEventArgs((LlHelpType)parameter.ToInt32());
						_listLabel.OnShowHelp(e);
						return Answer(e.Handled);
					}
				case LlEngine.CmndEnableMenu:
					_listLabel.OnEnableMenu(new MenuEventArgs(parameter));
					return IntPtr.Zero;
				case LlEngine.CmndModifyMenu:
					_listLabel.OnModifyMenu(new MenuEventArgs(parameter));
					return IntPtr.Zero;
				case LlEngine.CmndSelectMenu:
					{
						var e = new SelectMenuEventArgs((LlDesignerAction)parameter.ToInt32());
						_listLabel.OnSelectMenu(e);
						return Answer(e.Handled);
					}
				case LlEngine.CmndGetViewerButtonState:
					{
						var e = new ViewerButtonStateEventArgs(parameter.ToInt32());
						_listLabel.OnViewerButtonState(e);
						return new IntPtr(e.State);
					}
				case LlEngine.NtfyViewerButtonClicked:
					{
						var e = new ViewerButtonClickedEventArgs(parameter.ToInt32());
						_listLabel.OnViewerButtonClicked(e);
						return Answer(e.Handled);
					}
				case LlEngine.CmndVarHelpText:
					{
						// The parameter points to a zero-terminated UTF-16 name; a null HelpText
						// answers zero.
						var e = new VariableHelpTextEventArgs(Marshal.PtrToStringUni(parameter));
						_listLabel.OnVariableHelpText(e);
						// the engine frees the text
						return e.HelpText is null ? IntPtr.Zero : Marshal.StringToCoTaskMemUni(e.HelpText);
					}
				case LlEngine.NtfyExpressionError:
					_listLabel.OnExpressionError(new ExpressionErrorEventArgs(Marshal.PtrToStringUni(parameter)));
					return IntPtr.Zero;
				case LlEngine.NtfyFailsFilter:
					_listLabel.OnFailsFilter(EventArgs.Empty);
					return IntPtr.Zero;
				case LlEngine.CmndChangeDcPropertiesCreate:
				case LlEngine.CmndChangeDcPropertiesPage:
				case LlEngine.CmndChangeDcPropertiesDoc:
				case LlEngine.CmndHostPrinter:
					{
						// The handle arrives as the parameter, and whatever DC the handler leaves
						// is returned, the original one if the handler changes nothing.
						var e = new DeviceContextEventArgs(parameter);
						if (message == LlEngine.CmndChangeDcPropertiesCreate)
							_listLabel.OnChangeDCPropertiesCreate(e);
						else if (message == LlEngine.CmndChangeDcPropertiesPage)
							_listLabel.OnChangeDCPropertiesPage(e);
						else if (message == LlEngine.CmndChangeDcPropertiesDoc)
							_listLabel.OnChangeDCPropertiesDoc(e);
						else
							_listLabel.OnHostPrinter(e);
						return e.DC;
					}
				case LlEngine.InfoPrintJobInfo:
					_listLabel.OnPrintJobInfo(new PrintJobInfoEventArgs(parameter.ToInt32()));
					return IntPtr.Zero;
				default:
					// A message without a case is answered with zero.
					return IntPtr.Zero;
			}
		}
	}
} // namespace
