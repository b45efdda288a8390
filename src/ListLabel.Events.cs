using System;
using System.ComponentModel;
using System.Threading;

namespace evrilix.ListLabel19
{
	/// <summary>
	/// The main component used for printing, designing and exporting.
	/// </summary>
	public partial class ListLabel : Component, DesignerExtensions.IDesignerFunctionEnumeration, DesignerExtensions.IDesignerObjectEnumeration
	{
        #region Event helpers

        /// <summary>
        /// Adds value to the delegate stored in field without taking a lock. Delegates are
        /// immutable, so each attempt builds a new combined delegate from a snapshot. It publishes
        /// that delegate only if field still holds the snapshot. If another thread changed field in
        /// between, the attempt is retried against the newer value, so concurrent subscriptions are
        /// never lost.
        /// </summary>
        private static void AddEventHandler<T>(ref T field, T value) where T : class
        {
            // Initial snapshot only. After a failed attempt, current already holds the value
            // CompareExchange found, so field is not read again.
            T current = field;
            T previous;
            do
            {
                // previous is the value this attempt assumes field still holds. A null field is
                // fine: Delegate.Combine with a null first argument returns value, so the first
                // subscriber becomes the whole invocation list.
                previous = current;
                // T is constrained only to class, so the casts go through object to reach Delegate
                // and back; a T that is not a delegate type fails here with InvalidCastException.
                // Combining with a null value returns previous itself, so subscribing null leaves
                // the invocation list unchanged.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                // CompareExchange writes combined only if field still equals previous, and it
                // always returns what field held before the call. Getting previous back means the
                // write happened; anything else is the newer value to retry with. For a
                // class-constrained T, the != test that ends the loop is a reference comparison,
                // the same test CompareExchange uses.
                current = Interlocked.CompareExchange(ref field, combined, previous);
            }
            while (current != previous);
        }

        /// <summary>
        /// Mirror of AddEventHandler for unsubscribing, with the same retry loop. A removal racing
        /// an add or another removal is applied to the latest list rather than to a stale copy.
        /// </summary>
        private static void RemoveEventHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T previous;
            do
            {
                previous = current;
                // Delegate.Remove takes out the last occurrence of value's invocation list, so a
                // handler added twice needs two removals. Removing a handler that is not present
                // returns previous itself, and the swap then succeeds with no change. Removing the
                // only handler yields null.
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                // Same success test as in AddEventHandler: the removal took effect only when the
                // returned value is previous.
                current = Interlocked.CompareExchange(ref field, reduced, previous);
            }
            while (current != previous);
        }

        #endregion

        #region Events

        #region Print & design
        /// <summary>
        /// This event is called by the methods Print or Design if no DataSource is assigned. All variables should be defined here.
        /// </summary>
        [Description("This event is called by the methods Print or Design if no DataSource is assigned. All variables should be defined here."), LlCategory("Print & Design methods"), Obsolete("This event is only available for compatibility reasons. It will likely be renamed or removed in future versions. Use DataBinding instead."), Browsable(false)]
        public event DefineVariablesHandler DefineVariables
        {
            // Every event in this class routes add and remove through these helpers, so
            // subscribing and unsubscribing is atomic per event from any thread. Each event has
            // its own backing field, so contention on one event never forces a retry on another.
            add { AddEventHandler(ref _defineVariables, value); }
            remove { RemoveEventHandler(ref _defineVariables, value); }
        }
        /// <summary>
        /// This event is called by the methods Print or Design if no DataSource is assigned for list typed projects. All fields should be defined here.
        /// </summary>
        [Description("This event is called by the methods Print or Design if no DataSource is assigned for list typed projects. All fields should be defined here."), LlCategory("Print & Design methods"), Obsolete("This event is only available for compatibility reasons. It will likely be renamed or removed in future versions. Use DataBinding instead."), Browsable(false)]
        public event DefineFieldsHandler DefineFields
        {
            // Browsable(false) only hides the event from the property grid; subscribing in code
            // works exactly as for the visible events.
            add { AddEventHandler(ref _defineFields, value); }
            remove { RemoveEventHandler(ref _defineFields, value); }
        }
        /// <summary>
        /// This event is called by the methods Print or Design for allowing any Options to be set after LlPrint[WithBox]Start.
        /// </summary>
        [Description("This event is called by the methods Print or Design for allowing any Options to be set after LlPrint[WithBox]Start."), LlCategory("Print & Design methods")]
        public event DefinePrintOptionsHandler DefinePrintOptions
        {
            add { AddEventHandler(ref _definePrintOptions, value); }
            remove { RemoveEventHandler(ref _definePrintOptions, value); }
        }
        #endregion

        #region Designer
        /// <summary>
        /// This event can be used to provide an external help system.
        /// </summary>
        [Description("This event can be used to provide an external help system.")]
        [LlCategory("Designer")]
        public event ShowHelpHandler ShowHelp
        {
            add { AddEventHandler(ref _showHelp, value); }
            remove { RemoveEventHandler(ref _showHelp, value); }
        }
        /// <summary>
        /// This event can be used by the application to control which menu items and buttons are available in the Designer. The event is called when a menu is changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event can be used by the application to control which menu items and buttons are available in the Designer. The event is called when a menu is changed.")]
        [LlCategory("Designer")]
        public event EnableMenuHandler EnableMenu
        {
            // EditorBrowsable(Never) only hides the event from IntelliSense. It still compiles and
            // subscribes like any other event.
            add { AddEventHandler(ref _enableMenu, value); }
            remove { RemoveEventHandler(ref _enableMenu, value); }
        }
        /// <summary>
        /// This event can be used by the application to disable menu items and toolbar buttons. It is called whenever a menu is created.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event can be used by the application to disable menu items and toolbar buttons. It is called whenever a menu is created.")]
        [LlCategory("Designer")]
        public event ModifyMenuHandler ModifyMenu
        {
            add { AddEventHandler(ref _modifyMenu, value); }
            remove { RemoveEventHandler(ref _modifyMenu, value); }
        }
        /// <summary>
        /// This event is triggered, if a menu item or toolbar button was clicked in the Designer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event is triggered, if a menu item or toolbar button was clicked in the Designer.")]
        [LlCategory("Designer")]
        public event SelectMenuHandler SelectMenu
        {
            add { AddEventHandler(ref _selectMenu, value); }
            remove { RemoveEventHandler(ref _selectMenu, value); }
        }

        #endregion

        #region Preview
        /// <summary>
        /// This event is used to query the status of the toolbar buttons in the stand alone real data preview.
        /// </summary>
		[Description("This event is used to query the status of the toolbar buttons in the stand alone real data preview."), LlCategory("Preview"), Obsolete("This event will be removed in future versions. It is not supported anymore in Ribbon UI mode. Use LL.Core.LlViewerProhibitAction() instead.")]
		public event ViewerButtonStateHandler ViewerButtonState
		{
			// Obsolete events stay fully subscribable through the same helpers. The attribute only
			// makes callers get a compiler warning.
			add { AddEventHandler(ref _viewerButtonState, value); }
			remove { RemoveEventHandler(ref _viewerButtonState, value); }
		}

        /// <summary>
        /// This event is called if a button was clicked in the stand alone real data preview.
        /// </summary>
        [Description("This event is called if a button was clicked in the stand alone real data preview.")]
        [LlCategory("Preview")]
        public event ViewerButtonClickedHandler ViewerButtonClicked
        {
            add { AddEventHandler(ref _viewerButtonClicked, value); }
            remove { RemoveEventHandler(ref _viewerButtonClicked, value); }
        }

        #endregion

        #region Designer and run-time

        /// <summary>
        /// This event can be used by the application to provide description texts for a variable or field.
        /// </summary>
        [Description("This event can be used by the application to provide description texts for a variable or field.")]
        [LlCategory("Designer")]
        public event VariableHelpTextHandler VariableHelpText
        {
            add { AddEventHandler(ref _variableHelpText, value); }
            remove { RemoveEventHandler(ref _variableHelpText, value); }
        }

        #endregion

        #region Print

        /// <summary>
        /// This event is called if an expression error was detected within a project.
        /// </summary>
        [Description("This event is called if an expression error was detected within a project.")]
        [LlCategory("Print")]
        public event ExpressionErrorHandler ExpressionError
        {
            add { AddEventHandler(ref _expressionError, value); }
            remove { RemoveEventHandler(ref _expressionError, value); }
        }
        /// <summary>
        /// This event is called if the last record passed was not printed because it did not match the filter condition.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event is called if the last record passed was not printed because it did not match the filter condition.")]
        [LlCategory("Print")]
        public event FailsFilterHandler FailsFilter
        {
            add { AddEventHandler(ref _failsFilter, value); }
            remove { RemoveEventHandler(ref _failsFilter, value); }
        }
        /// <summary>
        /// This event allows the host application to modify the printer DC.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event allows the host application to modify the printer DC."), LlCategory("Print")]
        [Browsable(false)]
        public event ChangeDCPropertiesCreateHandler ChangeDCPropertiesCreate
        {
            // The three ChangeDCProperties events share one description text, but each has its own
            // handler type and backing field. Subscribing to one does not subscribe to the others.
            add { AddEventHandler(ref _changeDCPropertiesCreate, value); }
            remove { RemoveEventHandler(ref _changeDCPropertiesCreate, value); }
        }
        /// <summary>
        /// This event allows the host application to modify the printer DC.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event allows the host application to modify the printer DC."), LlCategory("Print")]
        [Browsable(false)]
        public event ChangeDCPropertiesPageHandler ChangeDCPropertiesPage
        {
            add { AddEventHandler(ref _changeDCPropertiesPage, value); }
            remove { RemoveEventHandler(ref _changeDCPropertiesPage, value); }
        }
        /// <summary>
        /// This event allows the host application to modify the printer DC.
        /// </summary>
        [Description("This event allows the host application to modify the printer DC."), LlCategory("Print")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event ChangeDCPropertiesDocHandler ChangeDCPropertiesDoc
        {
            add { AddEventHandler(ref _changeDCPropertiesDoc, value); }
            remove { RemoveEventHandler(ref _changeDCPropertiesDoc, value); }
        }
        /// <summary>
        /// An event indicating that a possibly time consuming operation with the objects will be performed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("An event indicating that a possibly time consuming operation with the objects will be performed.")]
        [LlCategory("Designer")]
        [Browsable(false)]
        public event InfoMeterHandler InfoMeter
        {
            add { AddEventHandler(ref _infoMeter, value); }
            remove { RemoveEventHandler(ref _infoMeter, value); }
        }
        /// <summary>
        /// This event can be used to modify the colouring of table lines, e.g. colour every second line. It is triggered if the property TableColoring is set to COLORING_PROGRAM or COLORING_DONTCARE.
        /// </summary>
        [Description("This event can be used to modify the colouring of table lines, e.g. colour every second line. It is triggered if the property TableColoring is set to COLORING_PROGRAM or COLORING_DONTCARE.")]
        [LlCategory("Print")]
        public event DrawTableLineHandler DrawTableLine
        {
            add { AddEventHandler(ref _drawTableLine, value); }
            remove { RemoveEventHandler(ref _drawTableLine, value); }
        }
        /// <summary>
        /// This event can be used to modify the colouring of table fields. It is triggered if TableColoring is set to COLORING_PROGRAM or COLORING_DONTCARE.
        /// </summary>
        [Description("This event can be used to modify the colouring of table fields. It is triggered if TableColoring is set to COLORING_PROGRAM or COLORING_DONTCARE."), LlCategory("Print")]
        public event DrawTableFieldHandler DrawTableField
        {
            add { AddEventHandler(ref _drawTableField, value); }
            remove { RemoveEventHandler(ref _drawTableField, value); }
        }
        /// <summary>
        /// This event can be used by the application to provide additional drawings on label- or card-projects. Important: No method resulting in output (e.g. LlPrint) may be called within the event.
        /// </summary>
        [Description("This event can be used by the application to provide additional drawings on label- or card-projects. Important: No method resulting in output (e.g. LlPrint) may be called within the event."), LlCategory("Print")]
        public event DrawProjectHandler DrawProject
        {
            add { AddEventHandler(ref _drawProject, value); }
            remove { RemoveEventHandler(ref _drawProject, value); }
        }
        /// <summary>
        /// This event can be used by the application to provide additional drawings on a page.
        /// </summary>
        [Description("This event can be used by the application to provide additional drawings on a page."), LlCategory("Print")]
        public event DrawPageHandler DrawPage
        {
            add { AddEventHandler(ref _drawPage, value); }
            remove { RemoveEventHandler(ref _drawPage, value); }
        }
        /// <summary>
        /// This event can be used by the application to influence the output of a certain object. The application itself can draw into the object rectangle or hide the object. Important: No method resulting in output (e.g. LlPrint) may be called within the event. 
        /// </summary>
        [Description("This event can be used by the application to influence the output of a certain object. The application itself can draw into the object rectangle or hide the object. Important: No method resulting in output (e.g. LlPrint) may be called within the event. "), LlCategory("Print")]
        public event DrawObjectHandler DrawObject
        {
            add { AddEventHandler(ref _drawObject, value); }
            remove { RemoveEventHandler(ref _drawObject, value); }
        }
        /// <summary>
        /// This event allows the application to provide one or two device contexts to use with the Designer and for printing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event allows the application to provide one or two device contexts to use with the Designer and for printing."), LlCategory("Print")]
        [Browsable(false)]
        public event HostPrinterHandler HostPrinter
        {
            add { AddEventHandler(ref _hostPrinter, value); }
            remove { RemoveEventHandler(ref _hostPrinter, value); }
        }
        /// <summary>
        /// Asks the application for the interpretation of the contents of the function External$ in an expression.
        /// </summary>
        [Description("Asks the application for the interpretation of the contents of the function External$ in an expression."), LlCategory("Print")]
        public event EvaluateHandler Evaluate
        {
            add { AddEventHandler(ref _evaluate, value); }
            remove { RemoveEventHandler(ref _evaluate, value); }
        }
        /// <summary>
        /// This event asks the program to provide an object specific dialog for an user object. This dialog should provide settings for the object parameters. It is only called for variables/fields declared as LL_DRAWING_USEROBJ_DLG. Important: No method resulting in output (e.g. LlPrint) may be called within the event.
        /// </summary>

        [Description("This event asks the program to provide an object specific dialog for an user object. This dialog should provide settings for the object parameters. It is only called for variables/fields declared as LL_DRAWING_USEROBJ_DLG. Important: No method resulting in output (e.g. LlPrint) may be called within the event."), Category("Designer"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public event EditUserObjectHandler EditUserObject
        {
            add { AddEventHandler(ref _editUserObject, value); }
            remove { RemoveEventHandler(ref _editUserObject, value); }
        }
        /// <summary>
        /// This event is called to provide drawing routines for an user object. Important: No method resulting in output (e.g. LlPrint) may be called within the event.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Description("This event is called to provide drawing routines for an user object. Important: No method resulting in output (e.g. LlPrint) may be called within the event."), LlCategory("Print")]
		[Browsable(false)]
		public event DrawUserObjectHandler DrawUserObject
        {
            add { AddEventHandler(ref _drawUserObject, value); }
            remove { RemoveEventHandler(ref _drawUserObject, value); }
        }
        /// <summary>
        /// This event informs the application about the progress of the print job. For status codes, see JOB_STATUS_XXX constants in the Windows API documentation.
        /// </summary>
		[Description("This event informs the application about the progress of the print job. For status codes, see JOB_STATUS_XXX constants in the Windows API documentation."), LlCategory("Print")]
        public event PrintJobInfoHandler PrintJobInfo
        {
            add { AddEventHandler(ref _printJobInfo, value); }
            remove { RemoveEventHandler(ref _printJobInfo, value); }
        }

		#endregion

		#endregion
	}
}
