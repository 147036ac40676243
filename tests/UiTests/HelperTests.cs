/*
 * Exercises the shared message box and wait window by clicking their named buttons and reading
 * private static state.
 */
using System.Reflection;
using System.Windows.Forms;
using NewSetup;
using Xunit;

namespace UiTests
{
    // The message box and the wait window every screen uses.
    public class HelperTests
    {
        static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void ShowMsg_RaisesQueDingOnlyWhenAsked_AndQuXiaoOnCancel()
        {
            int queding = 0, quxiao = 0;
            // With the last two flags false, OK closes and disposes the box without raising
            // QueDingEvent. With both flags true, OK raises it once and Cancel raises QuXiaoEvent.
            ShowMsg notice = new ShowMsg(null, "温馨提示", false, false);
            notice.QueDingEvent += () => queding++;
            notice.Show();
            Click(notice, "btnok");
            Assert.Equal(0, queding);
            Assert.True(notice.IsDisposed);

            ShowMsg ok = new ShowMsg("确定要删除该数据库？", "温馨提示", true, true);
            ok.QueDingEvent += () => queding++;
            ok.QuXiaoEvent += () => quxiao++;
            ok.Show();
            Click(ok, "btnok");
            Assert.Equal(1, queding);

            ShowMsg cancel = new ShowMsg("确定要删除该数据库？", "温馨提示", true, true);
            cancel.QueDingEvent += () => queding++;
            cancel.QuXiaoEvent += () => quxiao++;
            cancel.Show();
            Click(cancel, "btncancel");
            Assert.Equal(1, queding);
            Assert.Equal(1, quxiao);
        }

        [Fact]
        public void WaitFormService_ToleratesCloseWithoutShow_AndKeepsTextSetBeforeShow()
        {
            // The private static waitForm holds the open wait window and must be null once it is
            // closed.
            FieldInfo field = typeof(WaitFormService).GetField("waitForm", BindingFlags.NonPublic | BindingFlags.Static);
            WaitFormService.Close();
            WaitFormService.SetText("正在同步，请稍等.....");
            WaitFormService.Show();
            Form shown = (Form)field.GetValue(null);
            // The label is read through Invoke, so the read runs on the thread that owns the wait
            // window's handle.
            string text = (string)shown.Invoke(new System.Func<string>(() => shown.Controls.Find("labtext", true)[0].Text));
            Assert.Equal("正在同步，请稍等.....", text);
            WaitFormService.Close();
            // A second Close must not throw.
            WaitFormService.Close();
            Assert.Null(field.GetValue(null));
        }
    }
}
