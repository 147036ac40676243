/*
 * Shows and hides the panel's wait window ("正在…") while a page does slow work. The window runs
 * its own message loop on its own thread, so it stays painted while the calling thread is busy,
 * and every call may come from any thread. SetText before Show keeps the text for the next Show;
 * a second Show reuses the open window; Close with nothing open does nothing.
 */
using System.Threading;

namespace NewSetup
{
    public static class WaitFormService
    {
        private static readonly object locker = new object();
        /// <summary>The open wait window, or null.</summary>
        private static WaitForm waitForm;
        /// <summary>Text shown by the open window or by the next one.</summary>
        private static string text = "正在加载数据....";

        public static void Show()
        {
            lock (locker)
            {
                if (waitForm != null)
                {
                    return;
                }
                // Made on the thread that runs it: a control belongs to the thread that created it.
                WaitForm form = null;
                string current = text;
                ManualResetEvent shown = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    form = new WaitForm(current);
                    form.Shown += delegate { shown.Set(); };
                    System.Windows.Forms.Application.Run(form);
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Close and SetText marshal through the window's handle, so it must exist first.
                shown.WaitOne(5000);
                waitForm = form;
            }
        }

        public static void SetText(string value)
        {
            lock (locker)
            {
                text = value;
                WaitForm form = waitForm;
                if (form != null && form.IsHandleCreated)
                {
                    form.BeginInvoke(new System.Action(() => form.SetText(value)));
                }
            }
        }

        public static void Close()
        {
            lock (locker)
            {
                if (waitForm == null)
                {
                    return;
                }
                WaitForm form = waitForm;
                waitForm = null;
                try
                {
                    if (form.IsHandleCreated)
                    {
                        form.Invoke(new System.Action(form.Close));
                    }
                }
                catch (System.Exception)
                {
                    // The window is already gone.
                }
            }
        }
    }
}
