// Stand-in Outlook host, not Outlook: loads a mailbox file into the Outlook stand-in's session,
// starts the add-in the way Outlook does (ThisAddIn with its Application, Startup, its ribbon),
// shows the ribbon's buttons in a plain window, and writes the mailbox back on exit.
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: OutlookHost MAILBOX_FILE");
                return 2;
            }
            Outlook.Application.LoadMailbox(args[0]);
            AddInBase addIn = AddInBase.Load(typeof(LegalWorksOutlookPlugIn.ThisAddIn), new Outlook.Application());

            Form window = new Form { Text = "Outlook (stand-in) - " + args[0], Width = 520, Height = 120 };
            FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (RibbonButton button in addIn.Buttons)
            {
                Button b = new Button { Text = button.Label, AutoSize = true };
                b.Click += (s, e) =>
                {
                    // As Office does, a ribbon callback's exception is reported and the host stays open.
                    try
                    {
                        button.PerformClick();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, button.Label);
                    }
                };
                ribbon.Controls.Add(b);
            }
            window.Controls.Add(ribbon);
            window.FormClosed += (s, e) =>
            {
                addIn.Unload();
                Outlook.Application.SaveMailbox(args[0]);
            };
            Application.Run(window);
            return 0;
        }
    }
}
