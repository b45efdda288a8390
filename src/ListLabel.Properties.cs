using evrilix.ListLabel19.DesignerExtensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel19
{
    /// <summary>
    /// The main component used for printing, designing and exporting.
    /// </summary>
    /// <example>
    /// <code lang="C#">ListLabel lbl1 = new ListLabel();
    /// lbl1.DataSource = myDataTable;
    /// lbl1.AutoProject = true;
    /// lbl1.DialogDesignProject();
    /// lbl1.AutoPrintToPreview();</code>
    /// </example>
    public partial class ListLabel : System.ComponentModel.Component, IDesignerFunctionEnumeration, IDesignerObjectEnumeration
    {
        #region Public Properties

        /// <summary>
        /// Determines whether button are displayed with bitmaps or not.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [System.ComponentModel.DefaultValue(LlDialogBitmapButton.Without_Bitmaps)]
        [System.ComponentModel.Description("Determines whether button are displayed with bitmaps or not.")]
        [LlCategory("Designer")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public LlDialogBitmapButton DialogButtons
        {
            get
            {
                return _dialogButtons;
            }
            set
            {
                // The new value is stored before UpdateDlgboxMode is called, so the call runs with
                // the updated field. The getter returns the field rather than asking the core.
                _dialogButtons = value;
                this.UpdateDlgboxMode();
            }
        }

        /// <summary>
        /// Sets different frame styles for dialogs. 
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer and selection dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(LlDialogFrame.Standard)]
        [System.ComponentModel.Description("Sets different frame styles for dialogs.")]
        [LlCategory("Designer")]
        [Browsable(false)]
        public LlDialogFrame DialogFrame
        {
            get
            {
                return _dialogFrame;
            }
            set
            {
                // Same order as DialogButtons: store the field first, then call UpdateDlgboxMode.
                _dialogFrame = value;
                UpdateDlgboxMode();
            }
        }

        /// <summary>
        /// Sets the dialog box style.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer and selection dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [System.ComponentModel.Description(" Sets the dialog box style.")]
        [System.ComponentModel.DefaultValue(LlDialogMode.Office2003)]
        [LlCategory("Designer")]
        public LlDialogMode DialogMode
        {
            get
            {
                return _dialogMode;
            }
            set
            {
                // Same order as DialogButtons: store the field first, then call UpdateDlgboxMode.
                _dialogMode = value;
                this.UpdateDlgboxMode();
            }
        }

        /// <summary>
        /// Variables are displayed in the field selection dialog box if this property is set to TRUE.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the field dialog selection boxes.
        /// </remarks>
        /// <category>Designer</category>
        [System.ComponentModel.Description("If true, variables are also displayed in field select dialogs.")]
        [System.ComponentModel.DefaultValue(false)]
        [LlCategory("Designer")]
        public bool AddVarsToFields
        {
            // Bool options are written as 0 or 1 through Convert.ToInt32. They read back as true
            // only when the core returns exactly 1, so any other nonzero value reads as false. The
            // other bool options that use == 1 follow the same rule.
            get { return Core.LlGetOption(LlOption.AddVarsToFields) == 1; }
            set { Core.LlSetOption(LlOption.AddVarsToFields, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Used to let soft page breaks and hard page breaks be handled automatically. The user is still informed about page breaks, 
        /// but has no need to handle them. 
        ///  
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("Page breaks are handled automatically. The user is still informed about page breaks.")]
        [System.ComponentModel.DefaultValue(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [LlCategory("Print")]
        public bool AutoMultipage
        {
            get { return Core.LlGetOption(LlOption.AutoMultiPage) == 1; }
            set { Core.LlSetOption(LlOption.AutoMultiPage, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Preview files will be stored in a raw but compressed format. This feature saves up to 90% storage space!
        /// </summary>
        /// <remarks>
        /// <para>This property should remain its default value of false!</para>        
        /// <para>By reading the preview files compressed into variables, you may supply the contents to other instances in a context sensitive way.</para>
        /// </remarks>
        /// <category>Preview</category>
        [System.ComponentModel.Description("The preview files are stored in a compressed format.")]
        [System.ComponentModel.DefaultValue(false)]
        [LlCategory("Preview")]
        public bool CompressStorage
        {
            get
            {
                // Unlike the other bool options, this one is tested on its low byte rather than
                // for == 1, and true is written as -1 with all bits set. Example: -1 & 0xFF = 255
                // reads true, 1 reads true, and 256 & 0xFF = 0 reads false.
                return (Core.LlGetOption(LlOption.CompressStorage) & 0xFF) != 0;
            }
            set
            {
                Core.LlSetOption(LlOption.CompressStorage, (value ? -1 : 0));
            }
        }

        /// <summary>
        /// CR-LF combinations in field and variable values are automatically transformed to LF. This allows to use the $n format and not have double line breaks.
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("CR-LF combinations in field and variable contents are changed to LF. This setting prevents doubled line feeds.")]
        [System.ComponentModel.DefaultValue(true)]
        [LlCategory("Print")]
        public bool ConvertCRLF
        {
            get { return Core.LlGetOption(LlOption.ConvertCRLF) == 1; }
            set { Core.LlSetOption(LlOption.ConvertCRLF, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// If this property is set to TRUE, informations about the creation are being added to the project file. This information contains e.g. the date and main DLL version info.
        /// </summary>
        /// <category>Designer</category>
        [Browsable(false)]
        [System.ComponentModel.Description("If this property is set to TRUE, informations about the creation are being added to the project file. This information contains e.g. the date and main DLL version info.")]
        [System.ComponentModel.DefaultValue(true)]
        [LlCategory("Designer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CreateInfo
        {
            get { return Core.LlGetOption(LlOption.SetCreationInfo) == 1; }
            set { Core.LlSetOption(LlOption.SetCreationInfo, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// If this property is set to TRUE, a designer preview is availible in data bound mode.
        /// </summary>
        /// <category>Designer</category>
        [LlCategory("Designer")]
        [System.ComponentModel.Description("If this property is set to TRUE, a Designer preview is available in databound mode.")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoDesignerPreview
        {
            // Held only in the field. This getter and setter never call the core.
            // DefaultValue(true) only tells the designer which value it need not serialize; it
            // does not set the field.
            get { return autoDesignerPreview; }
            set { autoDesignerPreview = value; }
        }

        /// <summary>
        /// Generally the designer functions run in their own thread, which should perform better and improve stability.
        /// By setting this option to TRUE, the designer print is run in the client thread instead.
        /// </summary>
        /// <category>Designer</category>
        [Browsable(false)]
        [System.ComponentModel.Description("If this property is set to TRUE, the Designer preview will be executed in the main UI thread.")]
        [LlCategory("Designer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(false)]
        public bool ForceSingleThread
        {
            get
            {
                return _forceSingleThread;
            }
            set
            {
                // Only true is passed to the core. Assigning false changes just the field, which
                // AutoDrillDownJobHandler reads to choose between the thread pool and an inline
                // print. The getter returns the field, not the core option.
                if (value)
                {
                    Core.LlSetOption(LlOption.DesignerPrintSingleThreaded, 1);
                }

                _forceSingleThread = value;
            }
        }

        /// <summary>
        /// If this property is set to TRUE the header of a table will only be printed if data for the table is supplied.
        /// The default for FALSE is kept for backward compatibility.
        /// </summary>
        /// <category>Designer</category>
        [System.ComponentModel.Description("If this property is set to TRUE the header of a table will only be printed if data for the table is supplied.")]
        [LlCategory("Designer")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.ComponentModel.DefaultValue(true)]
        public bool DelayTableHeader
        {
            get { return Core.LlGetOption(LlOption.DelayTableHeader) == 1; }
            set { Core.LlSetOption(LlOption.DelayTableHeader, Convert.ToInt32(value)); }
        }

        /// <summary> the Enhanced Metafile Resolution. Use value 1 for maximum, 10 for standard prints on a laser printer)
        /// </summary>
        /// <exclude />
        /// <category>Print</category>
        [System.ComponentModel.Description("Sets the resolution for the temporary metafile, which is created during print to preview, printer or file, to 1/n mm.")]
        [LlCategory("Print")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(0)]
        public int EMFResolution
        {
            // The raw value goes straight to the core without a range check; 0 is the declared
            // default.
            get { return Core.LlGetOption(LlOption.EmfResolution); }
            set { Core.LlSetOption(LlOption.EmfResolution, value); }
        }

        /// <summary>
        /// This option is used to select the representation character for the 'enter' in expressions.
        /// This value might have to be set when using foreign languages or character sets.
        /// </summary>
        /// <category>Representation Codes</category>
        [System.ComponentModel.Description("Sets the code of the character that is used to divide an expression in multiple lines in the expression wizard. This value might have to be set when using foreign languages or character sets.")]
        [LlCategory("Representation Codes")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(164)]
        public int ExpressionSeparator
        {
            // Representation codes are plain integers passed through unchanged in both directions,
            // and the core interprets them. LockNextChar, PhantomSpace, Tab and TextQuote work the
            // same way.
            get { return Core.LlGetOption(LlOption.ExpressionSeparatorRepresentationCode); }
            set { Core.LlSetOption(LlOption.ExpressionSeparatorRepresentationCode, value); }
        }

        /// <exclude />
        /// <summary>
        /// Determines whether to show help buttons or not.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [System.ComponentModel.Description("Determines whether to show help buttons or not.")]
        [LlCategory("Designer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(true)]
        public bool HelpAvailable
        {
            get { return Core.LlGetOption(LlOption.HelpAvailable) == 1; }
            set { Core.LlSetOption(LlOption.HelpAvailable, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// When using fixed spacing the descent of the font is often missing. With this property you can add the descent of the font to the line height.
        /// Should also be used when you export the print to tiff damages during transformation of letter placement will occur.
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("When using fonts with extreme descent the descent is added to the line height.")]
        [System.ComponentModel.DefaultValue(true)]
        [LlCategory("Print")]
        public bool IncludeFontDescent
        {
            get { return Core.LlGetOption(LlOption.IncludeFontDescent) == 1; }
            set { Core.LlSetOption(LlOption.IncludeFontDescent, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// When using block (fixed spacing) fonts the graphic representation of the text can be enhanced.
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("When using justified text the spacing between the individual characters can be varied. This yields a more harmonic justification.")]
        [LlCategory("Print")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(false)]
        [Browsable(false)]
        public bool InterCharSpacing
        {
            get { return Core.LlGetOption(LlOption.InterCharSpacing) == 1; }
            set { Core.LlSetOption(LlOption.InterCharSpacing, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// The character code of the character from the (unicode) character set formerly known as ANSI. CHARACTER, which shall be used
        /// to represent a 'line break lock' in the Designer.
        /// </summary>
        /// <category>Representation Codes</category>
        [System.ComponentModel.Description("Character code of the character that represents a 'line break lock' in the Designer. This value might have to be set when using foreign languages or character sets.")]
        [LlCategory("Representation Codes")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]                
        [System.ComponentModel.DefaultValue(3)]
        public int LockNextChar
        {
            get { return Core.LlGetOption(LlOption.LockNextCharRepresentationCode); }
            set { Core.LlSetOption(LlOption.LockNextCharRepresentationCode, value); }
        }

        /// <summary>
        /// As the Windows RTF control comes in different versions, List &amp; Label has to know which version to use. With this property you provide the
        /// maximum version number for List &amp; Label to use.
        ///        HEX0100: Version 1.0
        ///        HEX0200: Version 2.0
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("The Windows RTF control is used. As there are different versions of this control, List & Label has to know which version to use. With this property you provide the maximum version number for List & Label to use.\nHEX0100: Version 1.0\nHEX0200: Version 2.0\n")]
        [LlCategory("Print")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int MaxRTFVersion
        {
            get { return Core.LlGetOption(LlOption.MaxRtfVersion); }
            // Only calls from the thread recorded in _creatingThreadId take effect; from any other
            // thread the assignment is dropped without an error. After _maxRTFVersion is stored,
            // Language is assigned its own value, which runs its setter again. The getter reads
            // the core option, not _maxRTFVersion.
            set { if (GetCurrentThreadId() == _creatingThreadId) { _maxRTFVersion = value; Language = Language; } }
        }

        /// <summary>
        /// The smallest unit of length (1,000,000 units per metre)
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("Sets the smallest length unit.")]
        [System.ComponentModel.DefaultValue(LlUnits.SysDefault)]
        [LlCategory("Print")]
        public LlUnits Unit
        {
            // The core value is cast to LlUnits without a check, so a value with no named member
            // comes back as a bare number. The setter passes the enum's underlying int unchecked.
            get { return (LlUnits)Core.LlGetOption(LlOption.Units); }
            set { Core.LlSetOption(LlOption.Units, (int)value); }
        }

        /// <summary>
        /// Determines whether tables can contain multiple line definitions or not.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [System.ComponentModel.Description("Determines whether tables can contain multiple line definitions or not.")]
        [LlCategory("Designer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(true)]
        [Obsolete("This property is not used anymore")]
        public bool MultipleTableLines
        {
            get
            {
                // Always returns true. The setter discards the value and nothing reaches the core.
                // OfnDialogExplorer follows the same pattern.
                return true;
            }
            set
            {

            }
        }

        /// <summary>
        /// Determines the expression mode.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the expression editors.
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(LlNewExpressions.Formula)]
        [System.ComponentModel.Description("Determines the used expression mode.")]
        [LlCategory("Designer")]
        public LlNewExpressions NewExpressions
        {
            get { return (LlNewExpressions)Core.LlGetOption(LlOption.NewExpressions); }
            // Enum values are passed to the core as their underlying int in both directions, with
            // no range check.
            set { Core.LlSetOption(LlOption.NewExpressions, (int)value); }
        }

        /// <summary>
        /// The opening of a new project of type LlProject.List no longer requires a table area. This allows for quicker printing at the expense of the table functionalities.
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("If a LlProject.List typed project is loaded, a check for a table is usually performed. If this option is set to TRUE, the check is ommited.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [LlCategory("Print")]
        public bool NoNoTableCheck
        {
            get { return Core.LlGetOption(LlOption.NoNoTableCheck) == 1; }
            set { Core.LlSetOption(LlOption.NoNoTableCheck, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// The parameters of all the function calls are being checked in the normal order of events. This is time-consuming. If the passing of the proper data types has been assured by the user, this check can be switched off (set the property to TRUE). 
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.Description("List & Label usually checks all function parameters for validity. You may switch off this check by setting this property to TRUE. This can  provide a higher printing speed.")]
        [LlCategory("Print")]
        [System.ComponentModel.DefaultValue(false)]
        public bool NoParameterCheck
        {
            get { return Core.LlGetOption(LlOption.NoParameterCheck) == 1; }
            set { Core.LlSetOption(LlOption.NoParameterCheck, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Determines whether to show explorer style file selection boxes or not.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the file selection boxes. 
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(true)]
        [Obsolete("This property is not used anymore")]
        [System.ComponentModel.Description("Explorer style shell dialogs are used.")]
        [LlCategory("Designer")]
        public bool OfnDialogExplorer
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// This option is used to select the representation character for the 'phantom space' in expressions.
        /// This value might have to be set when using foreign languages or character sets.
        /// </summary>
        /// <category>Representation Codes</category>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Description("This option is used to select the representation character for the 'phantom space'. A 'phantom space' is used to mark the position in a word where a line break may occur. This value might have to be set when using foreign languages or character sets.")]
        [LlCategory("Representation Codes")]
        public int PhantomSpace
        {
            get { return Core.LlGetOption(LlOption.PhantomspaceRepresentationCode); }
            set { Core.LlSetOption(LlOption.PhantomspaceRepresentationCode, value); }
        }

        /// <exclude />
        /// <summary>
        /// With this property the size and position of the preview is set.
        /// </summary>
        /// <category>Preview</category>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Rectangle), "-1,-1,1,1")]
        [System.ComponentModel.Description("The dimension and position of the window at the last call of the preview.")]
        [LlCategory("Preview")]
        public System.Drawing.Rectangle PreviewRectangle
        {
            get
            {
                // The rectangle is assembled from four separate option reads in Left, Top, Width,
                // Height order, matching Rectangle(x, y, width, height). Example: setting (10, 20,
                // 300, 200) stores 10, 20, 300 and 200, and reading gives the same rectangle back.
                int left = Core.LlGetOption(LlOption.Preview_RectLeft);
                int top = Core.LlGetOption(LlOption.Preview_RectTop);
                int width = Core.LlGetOption(LlOption.Preview_RectWidth);
                int height = Core.LlGetOption(LlOption.Preview_RectHeight);

                return new System.Drawing.Rectangle(left, top, width, height);
            }
            set
            {
                // Width and Height are stored, not Right and Bottom. The declared default
                // -1,-1,1,1 is therefore a 1 by 1 rectangle at -1,-1.
                Core.LlSetOption(LlOption.Preview_RectLeft, value.Left);
                Core.LlSetOption(LlOption.Preview_RectTop, value.Top);
                Core.LlSetOption(LlOption.Preview_RectWidth, value.Width);
                Core.LlSetOption(LlOption.Preview_RectHeight, value.Height);
            }
        }

        /// <summary>
        /// The first preview zoom factor is set to the value of the property. 
        /// </summary>
        /// <category>Preview</category>
        [LlCategory("Preview")]
        [System.ComponentModel.Description("Initial real data preview zoom factor in percents.")]
        [System.ComponentModel.DefaultValue(100)]
        public int PreviewZoom
        {
            // Passed through unchanged in percent; 100 is the declared default.
            get { return Core.LlGetOption(LlOption.Preview_Zoom_Percent); }
            set { Core.LlSetOption(LlOption.Preview_Zoom_Percent, value); }
        }

        /// <summary>
        /// Variables can be ordered alphabetically in the variable selection. It is usually recommended to leave this feature enabled.
        /// </summary>
        /// <category>Designer</category>
        [Browsable(false)]
        [LlCategory("Designer")]
        [System.ComponentModel.Description("Fields and variables are ordered alphabetically in the selection dialogs.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.DefaultValue(true)]
        public bool SortVariables
        {
            get { return Core.LlGetOption(LlOption.SortVariables) == 1; }
            set { Core.LlSetOption(LlOption.SortVariables, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// If set to TRUE multiple blanks in the text are optized afterwards. This option affects only the texts created afterwards.
        /// </summary>
        /// <category>Designer</category>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LlCategory("Designer")]
        [System.ComponentModel.Description("If set to TRUE, multiple blanks in text are optimized. The property affects only texts created afterwards.")]
        [System.ComponentModel.DefaultValue(true)]
        public bool SpaceOptimization
        {
            get { return Core.LlGetOption(LlOption.SpaceOptimization) == 1; }
            set { Core.LlSetOption(LlOption.SpaceOptimization, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// With List &amp; Label the preview can be created either in multiple files or in a special container file: LlStorageSystem.SingleFile creates the special
        /// container file
        /// LlStorageSystem.MultipleFiles creates different files for different data types.
        /// </summary>
        /// <category>Preview</category>
        [LlCategory("Preview")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.ComponentModel.Description("Determines whether the uses the old (multiple files) or new (single file) method to store data for preview.")]
        [System.ComponentModel.DefaultValue(LlStorageSystem.SingleFile)]
        public LlStorageSystem StorageSystem
        {
            get { return (LlStorageSystem)Core.LlGetOption(LlOption.StorageSystem); }
            set { Core.LlSetOption(LlOption.StorageSystem, (int)value); }
        }

        /// <summary>
        /// If this property is set to TRUE, the check box "Start new page" will be presented.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Determines whether the 'page break' check box is shown and can be checked by the user.")]
        [LlCategory("Designer")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool SupportPageBreak
        {
            get { return Core.LlGetOption(LlOption.SupportPagebreak) == 1; }
            set { Core.LlSetOption(LlOption.SupportPagebreak, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// This property sets the table coloring mode.
        /// </summary>
        /// <category>Print</category>
        [LlCategory("Print")]
        [System.ComponentModel.Description("This property sets the table coloring mode.")]
        [System.ComponentModel.DefaultValue(LlTableColoring.ListLabel)]
        public LlTableColoring TableColoring
        {
            get { return (LlTableColoring)Core.LlGetOption(LlOption.TableColoring); }
            set { Core.LlSetOption(LlOption.TableColoring, (int)value); }
        }

        /// <summary>
        /// This property sets the char representing the tab.
        /// </summary>
        /// <category>Representation Codes</category>
        [Browsable(false)]
        [LlCategory("Representation Codes")]
        [System.ComponentModel.DefaultValue(247)]
        [System.ComponentModel.Description("This property sets the char representing the tab.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Tab
        {
            get { return Core.LlGetOption(LlOption.TabRepresentationCode); }
            set { Core.LlSetOption(LlOption.TabRepresentationCode, value); }
        }

        /// <summary>
        /// Determines what to do with tabulators.
        /// </summary>
        /// <remarks>
        /// This property has effect only on the designer dialog boxes.
        /// </remarks>
        /// <category>Designer</category>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LlCategory("Designer")]
        [System.ComponentModel.DefaultValue(LlTabStop.Delete)]
        [System.ComponentModel.Description("Determines what to do with tabulators.")]
        public LlTabStop TabStops
        {
            get { return (LlTabStop)Core.LlGetOption(LlOption.TabStops); }
            set { Core.LlSetOption(LlOption.TabStops, (int)value); }
        }

        /// <summary>
        /// The character code of the character from the (unicode) character set formerly known as ANSI. CHARACTER, which shall be used to embrace
        /// text saved in the project file. Thus this character may not occur in the normal text. This value might have to be set when using foreign languages or
        /// character sets.
        /// </summary>
        /// <category>Representation Codes</category>
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(1)]
        [System.ComponentModel.Description("Sets the code of the character that is used to embrace text saved in the project file. Thus this character may not occur in the normal text.This value might have to be set when using foreign languages or character sets.")]
        [LlCategory("Representation Codes")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int TextQuote
        {
            get { return Core.LlGetOption(LlOption.TextquoteRepresentationCode); }
            set { Core.LlSetOption(LlOption.TextquoteRepresentationCode, value); }
        }

        /// <summary>
        /// If this Property is set to TRUE, the sizes of the barcode bars are printed according to the respective standard.
        /// </summary>
        /// <category>Designer</category>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.Description("If this Property is set to TRUE, the sizes of the barcode bars are printed according to the respective standard.")]
        [System.ComponentModel.DefaultValue(false)]
        [LlCategory("Designer")]
        public bool UseBarcodeSizes
        {
            get { return Core.LlGetOption(LlOption.UseBarcodeSizes) == 1; }
            set { Core.LlSetOption(LlOption.UseBarcodeSizes, Convert.ToInt32(value)); }
        }


        /// <summary>
        /// If this Property is set to TRUE, the data is supplied to charting objects via the Chart-API. If set to NO, chart objects and table objects are sharing the same data.
        /// </summary>
        /// <category>Designer</category>
        [System.ComponentModel.DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.Description("If this Property is set to TRUE, the data is supplied to charting objects via the Chart-API. If set to NO, chart objects and table objects are sharing the same data.")]
        [LlCategory("Designer")]
        public bool UseChartFields
        {
            get { return Core.LlGetOption(LlOption.UseChartFields) == 1; }
            set { Core.LlSetOption(LlOption.UseChartFields, Convert.ToInt32(value)); }
        }


        /// <summary>
        /// This allows the host application to call a function of its own to acquire the printer DC. The Hostprinter event (LlPanel::Hostprinter under
        /// MFC) is called for the acquisition of the printer DCs. This allows the usage of third party printers or printers of non-standard applications. The
        /// printer object may deliver the rendered pages (either vector graphics or bitmaps).
        /// </summary>
        /// <remarks>
        /// The function LlPageRenderToMetafile becomes obsolete as it may be implemented within the host application better.
        /// (LlPrintIsPaperAvailable may be used to determine whether a printer object has paper available; LlPrintIsPagePrinted may be used to
        /// determine whether the output of a page has been completed, i.e. buffering is complete).
        /// </remarks>
        /// <example>
        /// <code lang="C#">
        /// private void lL1_HostPrinter(object sender, LlHostPrinterEventArgs e)
        ///   {
        ///       STARSOFTLib.Wnumctrl oCtrl;
        ///       STARSOFTLib.ObjList objlist;
        ///       oCtrl = (STARSOFTLib.Wnumctrl)this.StarSoftNumCtrl1.GetOcx();
        ///       objlist = oCtrl.get_Printers();
        ///       e.DC = objlist.get_TmDC(STARSoftPrinter);
        ///   }
        /// </code>
        /// <code lang="VB.NET">      
        ///        Private Sub LL1_HostPrinter(ByVal sender As Object, ByVal e As evrilix.ListLabel19.LlHostPrinterEventArgs)
        ///            Dim oCtrl As STARSOFTLib.Wnumctrl
        ///            Dim objlist As STARSOFTLib.ObjList
        ///            oCtrl = Me.StarSoftNumCtrl1.GetOcx()
        ///            objlist = oCtrl.Printers
        ///            e.DC = objlist.TmDC(StarSoftPrinter)
        ///        End Sub
        /// </code>
        /// </example>
        /// <category>Print</category>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Enables the host application to offer its own printer DC and override the printing managment in this way. If this option is set to TRUE, the Hostprinter event is triggered.")]
        [LlCategory("Print")]
        public bool UseHostprinter
        {
            get { return Core.LlGetOption(LlOption.UseHostprinter) == 1; }
            set { Core.LlSetOption(LlOption.UseHostprinter, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Use this property to switch variable and field names between not case sensitive (false) and case sensitive (true).
        /// The setting is reset when a new project is loaded.
        /// </summary>
        /// <category>Designer</category>
        [System.ComponentModel.Description("If set to TRUE, variable and field names are treated case sensitive.")]
        [LlCategory("Designer")]
        [System.ComponentModel.DefaultValue(false)]
        public bool VarsCaseSensitive
        {
            get { return Core.LlGetOption(LlOption.VarsCaseSensitive) == 1; }
            set { Core.LlSetOption(LlOption.VarsCaseSensitive, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// If this property is set to TRUE, unsuitable characters are automatically removed from variable names.
        /// </summary>
        /// <category>Designer</category>
        [System.ComponentModel.DefaultValue(true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [System.ComponentModel.Description("Symbol-characters in variable- and fieldnames are transformed automatically to underscores \"_\".")]
        [LlCategory("Designer")]
        public bool XlatVarNames
        {
            get { return Core.LlGetOption(LlOption.XlatVarnames) == 1; }
            set { Core.LlSetOption(LlOption.XlatVarnames, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Suppress spooler supervision for print job..
        /// </summary>
        /// <category>Print</category>
        [System.ComponentModel.DefaultValue(false)]
        [Browsable(false)]
        [System.ComponentModel.Description("Suppress spooler supervision for print out.")]
        [LlCategory("Print")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool NoPrintJobSupervision
        {
            get { return Core.LlGetOption(LlOption.NoPrintJobSupervision) == 1; }
            set { Core.LlSetOption(LlOption.NoPrintJobSupervision, Convert.ToInt32(value)); }
        }

        /// <summary>
        /// Using this property allows to print faster, but will have no effect when printing a bitmap to multiple printers that support different paper sizes.
        /// </summary>  
        /// <example>
        /// <code lang="C#">
        ///      // ensure all used label printers support hardware copies (i.e. all paper sizes)
        ///      this.lL1.UseHardwareCopiesForLabels = true;
        ///      this.lL1.ExportOptions.Add(LlExport.PrintUseHardwareCopies, "", this.cmbNumberOfCopies.Value);  
        ///      this.lL1.AutoPrintExport();
        /// </code>
        /// <code lang="VB.NET">      
        ///      Me.lL1.UseHardwareCopiesForLabels = True
        ///      Me.lL1.ExportOptions.Add(LlExport.PrintUseHardwareCopies, "", Me.cmbNumberOfCopies.Value)
        ///      Me.lL1.AutoPrintExport()
        /// </code>
        /// </example>
        /// <category>Print</category>
        [Browsable(false)]
        public bool UseHardwareCopiesForLabels { get; set; }

        /// <summary>
        /// Can be used to enable the legacy IEnumerable binding mode. Compatibility option only.
        /// </summary>        
        /// <example>
        /// <code lang="C#">
        ///     LL.AdvancedDataBinding = false;
        ///     LL.LegacyEnumBinding = true;
        ///     LL.AutoProject = true;
        ///     LL.DataSource = Customers;
        ///     LL.DialogDesignReport();      
        /// </code>
        /// <code lang="VB.NET">      
        ///     LL.AdvancedDataBinding = False
        ///     LL.LegacyEnumBinding = True
        ///     LL.AutoProject = True
        ///     LL.DataSource = Customers
        ///     LL.DialogDesignReport()
        /// </code>
        /// </example>
        [System.ComponentModel.DefaultValue(false)]
        [System.Obsolete("The legacy data binding mode will be removed in one of the coming versions. Please convert your projects to the new mode. If you're setting this property to false, simply remove the call.")]
        [Browsable(false)]
        [System.ComponentModel.Description("Can be used to enable the legacy IEnumerable binding mode. Compatibility option only.")]
        public bool LegacyEnumBinding { get; set; }

        /// <summary>
        /// Can be used to enable the legacy DataTable binding mode. Compatibility option only.
        /// </summary>        
        /// <example>
        /// <code lang="C#">
        ///     LL.AdvancedDataBinding = false;
        ///     LL.LegacyDataTableBinding = true;
        ///     LL.AutoProject = true;
        ///     LL.DataSource = myDataTable;
        ///     LL.DialogDesignReport();      
        /// </code>
        /// <code lang="VB.NET">      
        ///     LL.AdvancedDataBinding = False
        ///     LL.LegacyDataTableBinding = True
        ///     LL.AutoProject = True
        ///     LL.DataSource = binding2
        ///     LL.DialogDesignReport()
        /// </code>
        /// </example>
        [Browsable(false)]
        [System.ComponentModel.Description("Can be used to enable the legacy DataTable binding mode. Compatibility option only.")]
        [System.Obsolete("The legacy data binding mode will be removed in one of the coming versions. Please convert your projects to the new mode. If you're setting this property to false, simply remove the call.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool LegacyDataTableBinding { get; set; }

        /// <summary>
        /// Can be used to enable the legacy databinding mode. Compatibility option only.
        /// </summary>        
        /// <example>
        /// <code lang="C#">
        ///     LL.AdvancedDataBinding = false;
        ///     LL.AutoProject = true;
        ///     LL.DataSource = binding3;
        ///     LL.DialogDesignReport();      
        /// </code>
        /// <code lang="VB.NET">      
        ///     LL.AdvancedDataBinding = False
        ///     LL.AutoProject = True
        ///     LL.DataSource = binding3;
        ///     LL.DialogDesignReport()
        /// </code>
        /// </example>
        /// <category>Data</category>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Can be used to enable the legacy databinding mode. Compatibility option only.")]
        [LlCategory("Data")]
        [System.Obsolete("The legacy data binding mode will be removed in one of the coming versions. Please convert your projects to the new mode. If you're setting this property to true, simply remove the call.")]
        [Browsable(false)]
        public bool AdvancedDataBinding
        {
            get
            {
                // Held only in the field; nothing reaches the core here. DefaultValue(true) does
                // not initialise the field; it only affects designer serialization and reset.
                return _advancedDataBinding;
            }
            set
            {
                _advancedDataBinding = value;
            }
        }

        /// <summary>   
        /// Can be used to enable or disable drilldown.
        /// </summary>  
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Can be used to enable or disable drilldown.")]
        public bool DrilldownAvailable
        {
            get { return Core.LlGetOption(LlOption.DrillDownParameter) == 1; }
            set
            {
                Core.LlSetOption(LlOption.DrillDownParameter, Convert.ToInt32(value));
                // The handler is always removed first and added back only for true. Repeated true
                // assignments therefore leave exactly one subscription, and false leaves none.
                // Each mention of the method group creates a new delegate, but Delegate.Remove
                // matches on target and method, so the earlier subscription is still found.
                // Removing one that is not subscribed does nothing.
                DrilldownJob -= AutoDrillDownJobHandler;
                if (value)
                    DrilldownJob += AutoDrillDownJobHandler;
            }
        }

        /// <summary>
        /// Set this option to provide an options hashtable to use with the export functions
        /// </summary>
        /// <category>Data</category>
        [LlCategory("Data")]
        [Browsable(false)]
        [System.ComponentModel.Description("Export options hashtable.")]
        public ListLabelExportOptions ExportOptions
        {
            get { return _exportOptions; }
            // The assigned object is stored as is, including null; no copy is made here.
            set { _exportOptions = value; }
        }

        /// <summary>
        /// The project parameters passed to the runtime fields. Exposed to pass an array of parameters. Access single parameters via indexer or via the Parameter Collection's CopyTo.
        /// </summary>
        /// <category>Data</category>
        [LlCategory("Data")]
        [Browsable(false)]
        [System.ComponentModel.Description("Allow to set/get the List & Label project parameters.")]
        public ProjectParameters ProjectParameters
        {
            // Read-only reference. Callers change the collection's contents, never the instance
            // itself.
            get { return _projectParameters; }
        }

        /// <summary>
        /// List &amp; Label file extensions. Exposed to pass an array of file extensions. Access single strings via indexer or via the 
        /// FileExtensionCollection's CopyTo.
        /// </summary>
        /// <category>Data</category>
        [LlCategory("Data")]
        [Browsable(false)]
        [System.ComponentModel.Description("Allows to set/get the List & Label file extensions.")]
        public FileExtensions FileExtensions
        {
            // Read-only reference. Callers change the collection's contents, never the instance
            // itself.
            get { return _fileExtensions; }
        }

        /// <summary>
        /// Sets/Gets custom list of variables names, which should be automatically localized in the Designer - e.g.
        /// for more convenient descriptions in the database field and table selection dialogs.
        /// </summary>
        /// <category>Data</category>
        [Browsable(false)]
        [System.ComponentModel.Description("Allows localization of database elements in the Designer.")]
        [LlCategory("Data")]
        public ListLabelDictionary Dictionary { get; set; }

        /// <summary>
        /// If this option is set to TRUE, the preview will automatically be created while the data is being printed. Otherwise the preview will be created after print has finished.
        /// </summary>
        /// <category>Designer</category>
        [LlCategory("Designer")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("If set to True, a preview will be displayed as soon as the first page is printed.")]
        public bool IncrementalPreview
        {

            get
            {
                return Core.LlGetOption(LlOption.IncrementalPreview) == 1;
            }
            set
            {
                // The core option is set before the preview control is touched. When
                // PreviewControl is a ListLabelPreviewControl, true attaches it to this instance
                // and false detaches it. For null or any other control type, only the option
                // changes.
                Core.LlSetOption(LlOption.IncrementalPreview, Convert.ToInt32(value));

                if (PreviewControl is ListLabelPreviewControl preview)
                {
                    if (value)
                        preview.Attach(this, 0);
                    else
                        preview.Detach();
                }
            }

        }
        /// <summary>
        /// Used to configure the designer in advanced scenarios.
        /// </summary>
        [Browsable(false)]
        public ListLabelDesignerWorkspace DesignerWorkspace
        {
            // Created on first read with this instance as its owner; every later read returns the
            // same object.
            get
            {
                if (internalDesignerWorkspace == null)
                {
                    internalDesignerWorkspace = new ListLabelDesignerWorkspace(this);
                }

                return internalDesignerWorkspace;
            }
        }

		/// <summary>
		/// Hidden keeps the handle out of designer-generated code. An IntPtr window handle has
		/// meaning only in the running process.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]		
		public IntPtr InplaceDesignerHandle
		{
			get;
			set;
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Removes a finished drilldown job from the list of running jobs.
		/// </summary>
		private static void DrillDownJobFinished(int jobId)
        {
            // drillDownWorker is used from this static method, so it is a single dictionary shared
            // by all ListLabel instances, and it also serves as the lock object. Every access to
            // it, here and in AutoDrillDownJobHandler, takes this same lock.
            lock (drillDownWorker)
            {
                drillDownWorker.Remove(jobId);
                LlCore.LlDebugOutput(String.Format("Ending Drilldown job {0}, removed from list.", jobId));
            }
        }

		/// <summary>
		/// Default handler for DrilldownJob, subscribed only while DrilldownAvailable is true.
		/// Start registers a new worker and starts its print. Finalize shuts down one worker, or
		/// every worker when the job id is 0. Other function values fall through the switch and do
		/// nothing.
		/// </summary>
		private void AutoDrillDownJobHandler(object sender, DrilldownJobEventArgs e)
		{
			switch (e.Function)
			{
				case LlDrilldownJob.Start:
					{

						// The worker is created outside the lock, because only id assignment and
						// registration need it. DrillDownJobFinished is handed to it; that method
						// removes a given id from the shared dictionary under the lock.
						ListLabelDrilldownWorker dw = new ListLabelDrilldownWorker(this, DrillDownJobFinished);

						lock (drillDownWorker)
						{
							// Incrementing and registering under one lock gives each started job a
							// distinct id, even when several instances start jobs at once.
							// Finalize treats job id 0 as every job, so ids handed out here are
							// expected to be nonzero. jobId is an int; in the default unchecked
							// context it wraps to negative values after int.MaxValue.
							jobId++;
							LlCore.LlDebugOutput(String.Format(">LlDrilldownJob.Start -> {0}", jobId));
							// The worker is in the dictionary before its print starts and before
							// the id is returned, so a Finalize for this id can always find it.
							// The indexer overwrites any entry already stored under the same id.
							drillDownWorker[jobId] = dw;
							e.ReturnValue = jobId;
						}
						// Set parameters
						dw.SetEventArgs(e);
						// Start printing
						if (!this.ForceSingleThread)
							ThreadPool.QueueUserWorkItem(dw.Print);
						else
							dw.Print(new object());

						// SetEventArgs ran before Print, so the worker has its parameters before
						// printing begins. The print has either been queued on a thread-pool
						// thread or, when ForceSingleThread is true, dw.Print has already returned
						// on this thread. In the inline case this handler does not return until
						// that call does.
						LlCore.LlDebugOutput(String.Format("<LlDrilldownJob.Start -> {0}", e.ReturnValue));
						break;
					}
				case LlDrilldownJob.Finalize:
					{
						lock (drillDownWorker)
						{
							LlCore.LlDebugOutput(String.Format(">LlDrilldownJob.Finalize -> {0}", jobId));
							// JobId 0 finalizes every registered worker and empties the
							// dictionary. Clear comes after the loop because the dictionary must
							// not change while its Values are being enumerated. A nonzero id
							// finalizes only that worker; an id that is not registered, such as
							// one already finished, is ignored.
							if (e.JobId == 0)
							{
								foreach (ListLabelDrilldownWorker worker in drillDownWorker.Values)
									worker.FinalizePrinting();
								drillDownWorker.Clear();
							}
							else
							{
								ListLabelDrilldownWorker activeWorker;
								if (drillDownWorker.TryGetValue(e.JobId, out activeWorker))
								{
									activeWorker.FinalizePrinting();
									// Removed after FinalizePrinting and still inside the lock, so
									// a second Finalize for the same id cannot reach this worker
									// again.
									drillDownWorker.Remove(e.JobId);
								}
							}
						}
						LlCore.LlDebugOutput(String.Format("<LlDrilldownJob.Finalize -> {0}", jobId));
						break;
					}
			}
		}

		#endregion
	}
}
