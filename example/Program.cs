/*
 * Runs the component end to end on the sample provider inside a temporary folder. It sets engine
 * options, designs a label project and echoes the saved file, exports the labels as text and
 * echoes that, then prints into a preview control on a form and saves a picture of it. One
 * ExampleListLabel serves every step, so the export options and PreviewControl set on it stay in
 * place for the later calls.
 */
using evrilix.ListLabel19;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ListLabelExample");
            // This succeeds when the folder already exists, so repeated runs reuse it.
            Directory.CreateDirectory(folder);
            var provider = new CustomerOrderProvider();

            using (var listLabel = new ExampleListLabel())
            {
                // MaxRTFVersion re-opens the engine job (see Language): set it before the other options.
                listLabel.MaxRTFVersion = 0x200;
                listLabel.PreviewZoom = 150;
                listLabel.Unit = LlUnits.SysDefault;
                listLabel.DialogMode = LlDialogMode.Win98;
                Console.WriteLine($"Engine job {listLabel.Core.JobHandle}: PreviewZoom={listLabel.PreviewZoom}, Unit={listLabel.Unit}, MaxRTFVersion=0x{listLabel.MaxRTFVersion:X}, DialogMode={listLabel.DialogMode}");

                // The designer saves the project; with AutoDesignerPreview it also asks for a preview with the data.
                string project = Path.Combine(folder, "customers.lbl");
                listLabel.Design(provider, project);
                Console.WriteLine($"--- {project}");
                Console.WriteLine(File.ReadAllText(project));

                // Dictionary.Add throws on a key already present, so these three lines can run
                // only once per component.
                listLabel.ExportOptions.Add(LlExportOption.ExportTarget, "TXT");
                listLabel.ExportOptions.Add(LlExportOption.ExportPath, folder);
                listLabel.ExportOptions.Add(LlExportOption.ExportFile, "labels.txt");
                listLabel.Print(provider, project, LlPrintMode.Export);
                Console.WriteLine($"--- {Path.Combine(folder, "labels.txt")}");
                Console.WriteLine(File.ReadAllText(Path.Combine(folder, "labels.txt")));

                using (var form = new Form { Text = "Customer labels", ClientSize = new Size(900, 300) })
                using (var control = new ListLabelPreviewControl { Dock = DockStyle.Fill, BackColor = Color.LightGray })
                {
                    form.Controls.Add(control);
                    listLabel.PreviewControl = control;
                    form.Show();
                    listLabel.Print(provider, project, LlPrintMode.PreviewControl);
                    // Lets the form handle its queued messages before the capture below.
                    Application.DoEvents();
                    // The bitmap matches the form's client area, which the docked control fills
                    // entirely.
                    using (var bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                    {
                        control.DrawToBitmap(bitmap, control.ClientRectangle);
                        bitmap.Save(Path.Combine(folder, "preview.png"));
                    }
                    // FileName is empty when no preview file was set on the control.
                    Console.WriteLine($"--- preview of {control.FileName} shown, picture in {Path.Combine(folder, "preview.png")}");
                }
            }
        }
    }
}
