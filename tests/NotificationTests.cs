/*
 * Drives the wrapper's event handlers by sending engine notifications straight through LlNotify,
 * with a native struct or pointer built as the engine would build it. It then checks both the
 * value the call returns and the fields the handler wrote back. A handler is attached before each
 * kind of notification is sent. Notify performs the marshalling round trip for struct-based
 * messages. The user object and help text cases build their memory by hand, because they need a
 * caller-sized buffer or receive a returned string.
 */
using evrilix.ListLabel19;
using evrilix.ListLabel19.Engine;
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests
{
    public class NotificationTests
    {
        /// <summary>Sends a notification with its struct as the engine does and reads the struct back.</summary>
        private static IntPtr Notify<T>(ListLabel listLabel, int message, ref T data) where T : struct
        {
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            try
            {
                // false, because the freshly allocated block holds no earlier structure whose
                // fields would need freeing.
                Marshal.StructureToPtr(data, pointer, false);
                IntPtr answer = LlEngine.LlNotify(listLabel.Core.JobHandle, message, pointer);
                data = Marshal.PtrToStructure<T>(pointer);
                // Releases memory the marshaller allocated for the struct's fields, such as
                // strings, before finally frees the block itself.
                Marshal.DestroyStructure<T>(pointer);
                return answer;
            }
            finally
            {
                // Also runs when LlNotify or the marshalling throws, so the block is freed on
                // every path.
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void NotificationsReachTheHandlersAndTheirAnswersReachTheEngine()
        {
            using (var listLabel = new ListLabel())
            {
                listLabel.Evaluate += (s, e) =>
                {
                    e.NewValue = e.Contents.ToUpperInvariant();
                    // Empty contents set both the error flag and its text, which the second
                    // evaluate call checks.
                    e.IsError = e.Contents.Length == 0;
                    e.ErrorText = e.IsError ? "empty" : null;
                };
                var evaluate = new LlExtFct { pszContents = "vat rate", bEvaluate = true };
                Notify(listLabel, LlEngine.CmndEvaluate, ref evaluate);
                Assert.Equal("VAT RATE", evaluate.szNewValue);
                Assert.False(evaluate.bError);
                evaluate = new LlExtFct { pszContents = "", bEvaluate = true };
                Notify(listLabel, LlEngine.CmndEvaluate, ref evaluate);
                Assert.True(evaluate.bError);
                Assert.Equal("empty", evaluate.szError);

                string drawn = null;
                listLabel.DrawObject += (s, e) => { drawn = $"{e.Name} {e.ObjectType} {e.PaintRectangle}"; e.Hidden = e.Name == "Logo"; };
                var logo = new LlObject { pszName = "Logo", nType = (int)LlObjectType.Drawing, bPreDraw = true, rcPaint = new RECT { left = 1, top = 2, right = 11, bottom = 22 } };
                // The handler hides only Logo, which comes back as 1, while the visible Address
                // object comes back as 0. The paint rectangle 1,2 to 11,22 reaches the handler as
                // X=1, Y=2, Width=10, Height=20.
                Assert.Equal(new IntPtr(1), Notify(listLabel, LlEngine.CmndObject, ref logo));
                Assert.Equal("Logo Drawing {X=1,Y=2,Width=10,Height=20}", drawn);
                var text = new LlObject { pszName = "Address", nType = (int)LlObjectType.Text };
                Assert.Equal(IntPtr.Zero, Notify(listLabel, LlEngine.CmndObject, ref text));

                // Only a line that is not being painted gets a new height, so 400 with bPaint
                // false comes back as 500.
                listLabel.DrawTableLine += (s, e) => e.Height = e.Paint ? e.Height : 500;
                var line = new LlGroup { bPaint = false, nHeight = 400 };
                Notify(listLabel, LlEngine.CmndTableLine, ref line);
                Assert.Equal(500, line.nHeight);

                listLabel.EditUserObject += (s, e) => e.Parameters = e.Name + ": " + e.Parameters.Replace("1", "2");
                // 32 bytes hold 16 UTF-16 characters, matching the buffer size of 16 written
                // below. The result "Stamp: size=2" is 13 characters plus its terminator and fits.
                // The Copy call writes 7 chars, the terminating null included.
                IntPtr buffer = Marshal.AllocHGlobal(2 * 16);
                Marshal.Copy("size=1\0".ToCharArray(), 0, buffer, 7);
                var edit = new LlEditUserObj { pszName = "Stamp" };
                // Nine pointer-sized slots cover the struct up to and including the buffer size
                // field, which is written by offset below.
                IntPtr data = Marshal.AllocHGlobal(9 * IntPtr.Size);
                Marshal.StructureToPtr(edit, data, false);
                // As the engine lays it out: the window handle is pointer-sized, pszParameters the 8th field, nParaBufSize the 9th.
                Marshal.WriteIntPtr(data, 7 * IntPtr.Size, buffer);
                Marshal.WriteInt32(data, 8 * IntPtr.Size, 16);
                LlEngine.LlNotify(listLabel.Core.JobHandle, LlEngine.CmndEditUserObj, data);
                Assert.Equal("Stamp: size=2", Marshal.PtrToStringUni(buffer));
                Marshal.FreeHGlobal(data);
                Marshal.FreeHGlobal(buffer);

                listLabel.DrilldownJob += (s, e) => e.ReturnValue = e.Function == LlDrilldownJob.Start ? 42 : 0;
                var drilldown = new LlDrilldownJobInfo { Function = (int)LlDrilldownJob.Start, TableName = "Orders" };
                Assert.Equal(new IntPtr(42), Notify(listLabel, LlEngine.NtfyViewerDrilldown, ref drilldown));

                listLabel.SelectMenu += (s, e) => e.Handled = e.Action == LlDesignerAction.FileExit;
                // The action travels as the pointer value itself. The handler claims only
                // FileExit, which returns 1, while FileSave is left unhandled and returns 0.
                Assert.Equal(new IntPtr(1), LlEngine.LlNotify(listLabel.Core.JobHandle, LlEngine.CmndSelectMenu, new IntPtr((int)LlDesignerAction.FileExit)));
                Assert.Equal(IntPtr.Zero, LlEngine.LlNotify(listLabel.Core.JobHandle, LlEngine.CmndSelectMenu, new IntPtr((int)LlDesignerAction.FileSave)));

                listLabel.VariableHelpText += (s, e) => e.HelpText = "Help on " + e.Name;
                IntPtr name = Marshal.StringToHGlobalUni("Customers.Name");
                // The help text comes back as a UTF-16 string that the caller owns and releases
                // with FreeCoTaskMem. The name passed in was allocated with StringToHGlobalUni, so
                // it is released with FreeHGlobal.
                IntPtr help = LlEngine.LlNotify(listLabel.Core.JobHandle, LlEngine.CmndVarHelpText, name);
                Assert.Equal("Help on Customers.Name", Marshal.PtrToStringUni(help));
                Marshal.FreeHGlobal(name);
                Marshal.FreeCoTaskMem(help);
            }
        }
    }
}
