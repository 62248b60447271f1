using System.Collections.Concurrent;
using System.Reflection;

namespace BellaLia.Tests
{
    /// <summary>
    /// One Windows Forms thread with a message loop for the tests that show forms. Message boxes
    /// are answered as they open (OK, or the answer set in MessageBoxAnswer) and their texts kept,
    /// and other dialogs are handed to DialogHandler.
    /// </summary>
    internal static class Ui
    {
        private static readonly Form host;
        private static readonly System.Windows.Forms.Timer dialogWatcher;

        public static readonly ConcurrentQueue<string> Messages = new();

        public static DialogResult MessageBoxAnswer = DialogResult.OK;

        /// <summary>Called on the UI thread for each form other than message boxes that is open.</summary>
        public static Action<Form>? DialogHandler;

        static Ui()
        {
            using var ready = new ManualResetEventSlim();
            Form? created = null;
            System.Windows.Forms.Timer? watcher = null;
            var thread = new Thread(() =>
            {
                created = new Form { ShowInTaskbar = false };
                _ = created.Handle;
                watcher = new System.Windows.Forms.Timer { Interval = 100 };
                watcher.Tick += (s, e) => HandleDialogs();
                watcher.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            host = created!;
            dialogWatcher = watcher!;
        }

        public static T Invoke<T>(Func<T> action) => Await(() => Task.FromResult(action()));

        public static void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>Runs the work on the UI thread and waits for it to finish.</summary>
        public static T Await<T>(Func<Task<T>> action, int timeoutSeconds = 60)
        {
            var completion = new TaskCompletionSource<T>();
            host.BeginInvoke(new Action(async () =>
            {
                try
                {
                    completion.SetResult(await action());
                }
                catch (Exception ex)
                {
                    completion.SetException(ex);
                }
            }));
            if (!completion.Task.Wait(TimeSpan.FromSeconds(timeoutSeconds)))
            {
                throw new TimeoutException("UI work did not finish");
            }
            return completion.Task.Result;
        }

        /// <summary>Clears the kept message texts and the answers for the next test.</summary>
        public static void Reset()
        {
            while (Messages.TryDequeue(out _))
            {
            }
            MessageBoxAnswer = DialogResult.OK;
            DialogHandler = null;
        }

        private static void HandleDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name.Contains("MessageBox"))
                {
                    Messages.Enqueue(MessageText(form));
                    form.DialogResult = MessageBoxAnswer;
                    form.Close();
                }
                else if (form != host)
                {
                    DialogHandler?.Invoke(form);
                }
            }
        }

        private static string MessageText(Form messageBox)
        {
            var texts = messageBox.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(field => field.FieldType == typeof(string))
                .Select(field => field.GetValue(messageBox) as string)
                .Where(text => !string.IsNullOrEmpty(text) && text != messageBox.Text);
            return string.Join(" ", texts);
        }
    }
}
