using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NordaTor.Lic.LicensesMana;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Design;
using NordaTor.TMS.Design.Commands;
using NordaTor.TMS.Design.DesignArea;
using NordaTor.TMS.Design.Forms;
using NordaTor.TMS.Design.UIController;
using TMS.Tests.License;
using Xunit;

namespace TMS.Tests.Design
{
    /// <summary>
    /// 设计器主窗体：MainForm + MainFormController，同 009 Program.Main 的组装方式。
    /// 模式对话框由测试的定时器关闭；MainForm 的成员是 internal 的，经反射取得。
    /// </summary>
    public class DesignerTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static T Member<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        private static void Raise(Control control, string onMethod, EventArgs e)
        {
            typeof(Control).GetMethod(onMethod, Any).Invoke(control, new object[] { e });
        }

        private static void Mouse(ControlPanel controlPanel, string what, MouseButtons button, int x, int y)
        {
            Raise(controlPanel, "OnMouse" + what, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>
        /// 关闭设计器弹出的模式窗体（消息框、注册窗体），记下它们的类型和消息。
        /// </summary>
        private sealed class DialogCloser : IDisposable
        {
            private readonly Timer mTimer = new Timer();
            private readonly Form mMainForm;
            public readonly List<string> Seen = new List<string>();

            public DialogCloser(Form mainForm, DialogResult answer)
            {
                mMainForm = mainForm;
                mTimer.Interval = 100;
                mTimer.Tick += (s, e) =>
                {
                    List<Form> open = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                    {
                        open.Add(f);
                    }
                    foreach (Form f in open)
                    {
                        if (f == mMainForm || !f.Visible || !f.Modal)
                        {
                            continue;
                        }
                        FieldInfo msg = f.GetType().GetField("lblMsg", Any);
                        Seen.Add(f.GetType().Name + (msg == null ? "" : ":" + ((Control)msg.GetValue(f)).Text));
                        f.DialogResult = answer;
                        f.Close();
                    }
                };
                mTimer.Start();
            }

            public void Dispose()
            {
                mTimer.Dispose();
            }
        }

        [Fact]
        public void StartWithoutLicenceRefusesOpensRegisterAndCloses()
        {
            DesignAppInfo.StartType = StartTypes.Normal;
            DesignAppInfo.DefaultFileName = "";
            Assert.False(File.Exists(Path.Combine(BaseAppInfo.StartPath, "TMSLibLicense.lic")));
            MainForm mainForm = new MainForm();
            new MainFormController(mainForm);

            using (DialogCloser closer = new DialogCloser(mainForm, DialogResult.Cancel))
            {
                mainForm.Show();
                for (int i = 0; i < 50 && !mainForm.IsDisposed; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(mainForm.IsDisposed);
                Assert.Equal(2, closer.Seen.Count);
                Assert.StartsWith("MsgHelperForm:许可信息不合法，请使用合法许可文件重新注册软件！", closer.Seen[0]);
                Assert.Equal("Register", closer.Seen[1]);
            }
            Assert.False(DesignAppInfo.LicenseInfo.LicenseIsRight);
        }

        [Fact]
        public void EmbeddedDesignerDrawsUndoesAddsAlignLineAndReportsInStatusBar()
        {
            //模板文件：一个标签
            string file = Path.Combine(Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N") + ".tic");
            Form host = new Form();
            PanelContainer container = new PanelContainer();
            host.Controls.Add(container);
            host.Show();
            container.controlPanel.InitializeFileds();
            container.controlPanel.Initialize(host);
            new BaseAddControlCommand(container.controlPanel).AddControlInitialize(new LabelControl(10, 10, 80, 20));
            new SaveController(host, container.controlPanel).SaveTicket(file);
            host.Close();

            //嵌入方式启动（同 006 TicketService）：测试自己签发的许可
            DesignAppInfo.StartType = StartTypes.Embed;
            DesignAppInfo.DefaultFileName = file;
            MainForm mainForm = new MainForm();
            MainFormController controller = new MainFormController(mainForm);
            controller.LicenseInfoForEmbed = new LicenseManager().ValidateLicenseString(
                LicenseManagerTests.Sign("NormalVersion", DateTime.Today.AddYears(1).ToString("yyyy-MM-dd")),
                LicenseManagerTests.TestKey.ToXmlString(false));
            mainForm.Show();
            CommandManager.ClearAllCommand();
            PanelContainer panelContainer = Member<PanelContainer>(mainForm, "panelContainer");
            ControlPanel controlPanel = panelContainer.controlPanel;
            Assert.Equal(1, controlPanel.ControlsList.Count);

            //绘图菜单的矩形工具 + 鼠标拖动
            Member<ToolStripMenuItem>(mainForm, "menuDrawRectangle").PerformClick();
            Mouse(controlPanel, "Down", MouseButtons.Left, 100, 100);
            Mouse(controlPanel, "Move", MouseButtons.Left, 200, 150);
            Mouse(controlPanel, "Up", MouseButtons.Left, 200, 150);
            Assert.Equal(2, controlPanel.ControlsList.Count);
            Assert.Equal("Rectangle", controlPanel.ControlsList[0].TypeIdentity);
            string positionAndSize = Member<StatusBarPanel>(mainForm, "stbPanelControlPositionAndSize").Text;
            Assert.StartsWith("位置:20", positionAndSize);
            Assert.Contains("大小:20", positionAndSize);

            //指针工具下移动鼠标：状态栏显示鼠标位置（毫米）
            Mouse(controlPanel, "Move", MouseButtons.None, 60, 40);
            Assert.StartsWith("鼠标位置:12", Member<StatusBarPanel>(mainForm, "stbPanelMousePosition").Text);

            //撤销、恢复
            Member<ToolStripMenuItem>(mainForm, "menuEditUndo").PerformClick();
            Assert.Equal(1, controlPanel.ControlsList.Count);
            Member<ToolStripMenuItem>(mainForm, "menuEditRedo").PerformClick();
            Assert.Equal(2, controlPanel.ControlsList.Count);

            //双击上标尺：添加水平对齐线，可撤销
            Raise(Member<Panel>(panelContainer, "pnlRuleTop"), "OnDoubleClick", EventArgs.Empty);
            Assert.Single(controlPanel.AlignLineLists);
            AlignLineControl alignLine = (AlignLineControl)controlPanel.ControlsList[0];
            Assert.Equal(AlignTypes.Horizontal, alignLine.AlighType);
            Member<ToolStripMenuItem>(mainForm, "menuEditUndo").PerformClick();
            Assert.Empty(controlPanel.AlignLineLists);

            //关闭：模板已修改，询问是否保存，回答“否”
            using (DialogCloser closer = new DialogCloser(mainForm, DialogResult.No))
            {
                mainForm.Close();
                Assert.Single(closer.Seen);
            }
            Assert.True(mainForm.IsDisposed);
            File.Delete(file);
        }
    }
}
