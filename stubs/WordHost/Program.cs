// Stand-in Word host, not Word: opens one document (a new, unsaved one with a name; a local file;
// or a library file by its URL), starts the add-in the way Word does (ThisAddIn with its
// Application, Startup, its ribbon) and shows the ribbon's buttons in a plain window.
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Word.Document doc;
            if (args.Length == 2 && args[0] == "--new")
                doc = Word.Document.New(args[1], "New document " + args[1]);
            else if (args.Length == 1)
                doc = Word.Document.Open(args[0]);
            else
            {
                Console.Error.WriteLine("usage: WordHost --new NAME | WordHost FILE_OR_URL");
                return 2;
            }
            Word.Application app = new Word.Application(doc);
            AddInBase addIn = AddInBase.Load(typeof(LegalWorksWordPlugIn.ThisAddIn), app);

            Form window = new Form { Text = "Word (stand-in) - " + doc.FullName, Width = 520, Height = 120 };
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
                    if (app.Quitted)
                        window.Close();
                };
                ribbon.Controls.Add(b);
            }
            window.Controls.Add(ribbon);
            window.FormClosed += (s, e) => addIn.Unload();
            Application.Run(window);
            return 0;
        }
    }
}
