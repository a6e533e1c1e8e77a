/*
 * Besides showing the form and closing dialogs, the harness gives reflection access to private
 * fields and handlers (Get, Call) and time-based helpers (Pump, Request, WaitUntil) that keep the
 * message loop running. Dispose closes the form first, then stops the timer, kills the device
 * process and deletes the temp directory that holds the link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BMS_Unified.Tests
{
    /// <summary>
    /// 真实窗体 + 设备替身：启动 stubs/bms_device.py（各测试自己的链接路径），
    /// 在测试线程上显示 TORTAVIA 并泵消息，弹出的对话框由定时器记录后关闭。
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        public readonly TORTAVIA Form;
        public readonly string Link;
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>下一次输入框（Prompt）或文件对话框要填的文字。</summary>
        public string PromptAnswer = "";
        private readonly Process device;
        private readonly System.Windows.Forms.Timer closer;
        private readonly string dir;

        /// <summary>
        /// Walks up from the test output directory until it reaches the folder containing stubs;
        /// TrimEnd('/') makes GetDirectoryName step up a level instead of only dropping a trailing
        /// separator.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(d, "stubs")))
                    d = Path.GetDirectoryName(d.TrimEnd('/'));
                return d;
            }
        }

        public FormHarness(bool startDevice = true, string deviceArgs = "")
        {
            // A fresh temp directory per harness gives each test its own link path for the device
            // script.
            dir = Path.Combine(Path.GetTempPath(), "bms-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            Link = Path.Combine(dir, "ttyBMS");
            if (startDevice)
            {
                device = Process.Start(new ProcessStartInfo("python3",
                    $"\"{Path.Combine(RepoRoot, "stubs", "bms_device.py")}\" --link {Link} {deviceArgs}")
                { UseShellExecute = false, RedirectStandardOutput = true });
                // Blocks until the device script writes its first line of output before the form
                // is created.
                device.StandardOutput.ReadLine();
            }
            // A WinForms timer ticks on this thread, so it still fires while a modal dialog runs
            // its own message loop, which keeps ShowDialog calls from blocking the test.
            closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += CloseDialogs;
            closer.Start();
            Form = new TORTAVIA();
            Form.Show();
            Pump(300);
        }

        private void CloseDialogs(object sender, EventArgs e)
        {
            // ToList takes a snapshot, because closing a dialog changes Application.OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || !f.Visible) continue;
                Dialogs.Add(f.Text);
                // 输入框（Prompt）的文本框，或文件对话框的文件名框
                Control box = (Control)f.Controls.OfType<TextBox>().FirstOrDefault()
                    ?? f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (box != null) box.Text = PromptAnswer;
                // 像用户一样点“确定”/“是”；找不到这样的按钮时直接以确定关闭
                Button accept = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult != DialogResult.Cancel && b.DialogResult != DialogResult.No);
                if (accept != null) accept.PerformClick();
                else f.DialogResult = DialogResult.OK;
            }
        }

        public T Get<T>(string field) where T : class
        {
            // A misspelled name makes GetField return null, so the call throws
            // NullReferenceException instead of returning null.
            return (T)typeof(TORTAVIA).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(TORTAVIA).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
        }

        /// <summary>
        /// Handles pending messages about every 10 ms for the given time, so timers, serial events
        /// and dialogs all get to run.
        /// </summary>
        public void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public bool WaitUntil(Func<bool> condition, int timeoutMs = 8000)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(20);
            }
            // One last check after the timeout, so a condition that turns true on the final pass
            // still counts.
            return condition();
        }

        /// <summary>像用户一样：在端口框里选中替身的端口，点击“连接端口”。</summary>
        public void Connect()
        {
            Get<TextBox>("textBox_mainmodbusaddr").Text = "15";
            var ports = Get<ComboBox>("comboBox_ComPort");
            ports.Items.Add(Link);
            ports.SelectedItem = Link;
            Get<Button>("button_OpenComPort").PerformClick();
            // The button text changing to the close-port label shows the port opened.
            Assert.True(WaitUntil(() => Get<Button>("button_OpenComPort").Text == "关闭端口"));
        }

        /// <summary>发出一条读请求并等应答解析完（接收检查定时器处理之后）。</summary>
        public void Request(Action action)
        {
            action();
            // A fixed 900 ms pump is used rather than a condition, so slower replies would arrive
            // after the asserts.
            Pump(900);
        }

        public void Dispose()
        {
            try
            {
                // ObjectDisposedException is ignored so cleanup continues when the form is already
                // gone.
                Form.Close();
                Pump(300);
                Form.Dispose();
            }
            catch (ObjectDisposedException)
            {
            }
            closer.Stop();
            if (device != null && !device.HasExited)
            {
                device.Kill();
                device.WaitForExit();
            }
            // The recursive delete also removes the link created inside dir.
            Directory.Delete(dir, true);
        }
    }
}
