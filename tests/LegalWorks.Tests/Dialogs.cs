using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LegalWorks.Tests
{
    /// <summary>Answers the message boxes that the code under test shows, as its user would.</summary>
    public static class Dialogs
    {
        /// <summary>Answers the next message box with the result and keeps its text.</summary>
        public static Func<string> Answer(DialogResult result)
        {
            string text = null;
            Thread answer = new Thread(() =>
            {
                for (int i = 0; i < 400; i++)
                {
                    Thread.Sleep(50);
                    Form box;
                    try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible); }
                    catch (InvalidOperationException) { continue; }
                    if (box == null)
                        continue;
                    box.Invoke((Action)(() =>
                    {
                        text = box.Text + "\n" + string.Join("\n", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                        box.DialogResult = result;
                    }));
                    return;
                }
            }) { IsBackground = true };
            answer.Start();
            return () => { answer.Join(); return text; };
        }
    }
}
