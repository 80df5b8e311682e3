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
    
        /// <summary>
        /// Runs the steps, on a thread of their own, once a form of that type shows; a failure
        /// closes the open forms so that the dialog returns, and is thrown again by Join.
        /// </summary>
        public static Action Drive(string formType, Action<Form> steps)
        {
            Exception failure = null;
            Thread driver = new Thread(() =>
            {
                try
                {
                    Form form = null;
                    for (int i = 0; i < 400 && form == null; i++)
                    {
                        Thread.Sleep(50);
                        try { form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible); }
                        catch (InvalidOperationException) { }
                    }
                    Assert.NotNull(form);
                    steps(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        open.BeginInvoke((Action)(() => open.Close()));
                }
            }) { IsBackground = true };
            driver.Start();
            return () =>
            {
                driver.Join();
                if (failure != null)
                    throw new Exception("The form's driver failed", failure);
            };
        }

        /// <summary>A private field of the form, such as one of its controls.</summary>
        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }

        /// <summary>Waits, up to 20 seconds, for the condition, read on the form's thread.</summary>
        public static void WaitUntil(Form form, Func<bool> condition)
        {
            for (int i = 0; i < 400; i++)
            {
                if ((bool)form.Invoke(condition))
                    return;
                Thread.Sleep(50);
            }
            throw new TimeoutException("The form did not reach the expected state.");
        }
    }
}
