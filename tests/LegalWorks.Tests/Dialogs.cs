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
            return Answer("MessageBoxForm", result, null);
        }

        /// <summary>Answers the next form of that type, after doing what the user would in it.</summary>
        public static Func<string> Answer(string formType, DialogResult result, Action<Form> use)
        {
            string text = null;
            Thread answer = new Thread(() =>
            {
                for (int i = 0; i < 400; i++)
                {
                    Thread.Sleep(50);
                    Form box;
                    try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible); }
                    catch (InvalidOperationException) { continue; }
                    if (box == null)
                        continue;
                    box.Invoke((Action)(() =>
                    {
                        text = box.Text + "\n" + string.Join("\n", box.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                        use?.Invoke(box);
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
