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

        private static bool isHandlerRunning;

        /// <summary>
        /// Closes open message boxes; otherwise hands the open forms to DialogHandler, queued
        /// rather than called here, since the handler may open a message box whose own loop must
        /// still see this timer tick.
        /// </summary>
        private static void HandleDialogs()
        {
            var forms = Application.OpenForms.Cast<Form>().Where(form => form != host).ToList();
            var messageBoxes = forms.Where(form => form.GetType().Name.Contains("MessageBox")).ToList();
            foreach (var messageBox in messageBoxes)
            {
                // A message box shown off this thread is closed on its own thread.
                messageBox.BeginInvoke(new Action(() =>
                {
                    if (messageBox.Visible)
                    {
                        Messages.Enqueue(MessageText(messageBox));
                        messageBox.DialogResult = MessageBoxAnswer;
                        messageBox.Close();
                    }
                }));
            }
            if (messageBoxes.Count > 0 || isHandlerRunning || DialogHandler == null)
            {
                return;
            }
            isHandlerRunning = true;
            host.BeginInvoke(new Action(() =>
            {
                try
                {
                    forms.Where(form => !form.IsDisposed).ToList().ForEach(form => DialogHandler?.Invoke(form));
                }
                finally
                {
                    isHandlerRunning = false;
                }
            }));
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
