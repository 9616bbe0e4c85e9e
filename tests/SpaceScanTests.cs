/*
 * Drives frmSpaceScan on a hosted WebBrowser that uses the mono-webkit engine, which prints each
 * script call to standard output. Console.Out is redirected to a StringWriter, so calls holds the
 * scripts the dialog sends. Tests fill its text boxes by control name and press its buttons. They
 * then check the scripts, the location stored in DownloadSetting and whether the dialog closed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GoogleMap.ConstantDefine;
using GoogleMap.Controls;
using Xunit;

namespace GoogleMap.Tests
{
    public class SpaceScanTests : IDisposable
    {
        private readonly Form host = new Form();
        private readonly WebBrowser map;
        private readonly StringWriter calls = new StringWriter();
        private readonly TextWriter output = Console.Out;

        public SpaceScanTests()
        {
            // This is set before the WebBrowser is created, so that the control uses the webkit
            // engine.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            map = new WebBrowser();
            host.Controls.Add(map);
            host.Show();
            map.Navigate("about:blank");
            Console.SetOut(calls);
        }

        public void Dispose()
        {
            Console.SetOut(output);
            host.Dispose();
        }

        private frmSpaceScan Open()
        {
            frmSpaceScan dialog = new frmSpaceScan(map);
            dialog.Show();
            return dialog;
        }

        private static string Text(Form dialog, string name)
        {
            return dialog.Controls[name].Text;
        }

        private static void Type(Form dialog, string name, string text)
        {
            dialog.Controls[name].Text = text;
        }

        private static void Search(Form dialog)
        {
            ((Button)dialog.Controls["button3"]).PerformClick();
        }

        // Runs the search and returns the text of the message box that it shows, closing it.
        private static string SearchForMessage(Form dialog)
        {
            string message = null;
            // A WinForms timer ticks through the UI message loop, which the modal message box
            // keeps running while Search is blocked inside it. The tick treats the open form that
            // declares a private msgbox_text field as the box, reads the message from that field
            // and closes the form.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        timer.Stop();
                        message = (string)text.GetValue(form);
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            Search(dialog);
            // If no box appeared, the timer was never stopped and message stays null.
            timer.Dispose();
            return message;
        }

        [Fact]
        public void DecimalSearchMakesTheFourCallsThenCloses()
        {
            frmSpaceScan dialog = Open();
            Type(dialog, "textBox_Lat", "25");
            Type(dialog, "textBox_Lng", "121.5");
            Search(dialog);
            // Decimal 25,121.5 gives a 0.1 by 0.1 rectangle centred on the point: X = 121.5 − 0.05
            // = 121.45 and Y = 25 − 0.05 = 24.95.
            Assert.Equal(
                "eval ('gotoPoint(25,121.5)');\n" +
                "eval ('zoomin()');\n" +
                "eval ('markCenter(\"<div style='width:100;font-size:16px;color:black;backgroup:#CCFF99#'>經緯度25,121.5</div>\")');\n" +
                "eval ('addgraphrect_frm({X=121.45,Y=24.95,Width=0.1,Height=0.1})');\n",
                calls.ToString());
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void DmsSearchStoresTheLocationThatTheNextOpeningShows()
        {
            frmSpaceScan dialog = Open();
            ((RadioButton)dialog.Controls["radioButton2"]).Checked = true;
            string[] fields = { "24", "57", "0", "121", "30", "36" };
            for (int i = 0; i < fields.Length; i++)
            {
                Type(dialog, "textBox_DMS_" + (i + 1), fields[i]);
            }
            Search(dialog);
            // 24°57'0" = 24 + 57/60 = 24.95 and 121°30'36" = 121 + 30/60 + 36/3600 = 121.51, and
            // these are stored as the scan location.
            Assert.Equal(24.95, DownloadSetting.SetForm.ScanLocation.Lat, 9);
            Assert.Equal(121.51, DownloadSetting.SetForm.ScanLocation.Lng, 9);
            Assert.StartsWith("eval ('gotoPoint(\"24.95\",\"121.51\")');\neval ('zoomin()');\neval ('markCenter(", calls.ToString());
            // The same half-width offset applies here: 121.51 − 0.05 = 121.46 and 24.95 − 0.05 =
            // 24.9.
            Assert.Contains("eval ('addgraphrect_frm({X=121.46,Y=24.9,Width=0.1,Height=0.1})');", calls.ToString());
            Assert.True(dialog.IsDisposed);

            // On reopening, the decimal option is selected with the stored latitude as text, while
            // the six DMS boxes keep what was typed.
            dialog = Open();
            Assert.True(((RadioButton)dialog.Controls["radioButton1"]).Checked);
            Assert.Equal("24.95", Text(dialog, "textBox_Lat"));
            for (int i = 0; i < fields.Length; i++)
            {
                Assert.Equal(fields[i], Text(dialog, "textBox_DMS_" + (i + 1)));
            }
            dialog.Close();
        }

        [Fact]
        public void InvalidFieldShowsItsMessageAndSendsNothing()
        {
            frmSpaceScan dialog = Open();
            // Each invalid field stops the search after its message, so no script is sent and the
            // dialog stays open, as the last assertions check.
            Type(dialog, "textBox_Lat", "");
            Assert.Equal("緯度不能為空！", SearchForMessage(dialog));
            Type(dialog, "textBox_Lat", "25");
            Type(dialog, "textBox_Lng", "east");
            Assert.Equal("經度格式不對！", SearchForMessage(dialog));
            ((RadioButton)dialog.Controls["radioButton2"]).Checked = true;
            Type(dialog, "textBox_DMS_5", "");
            Assert.Equal("经度分不能为空", SearchForMessage(dialog));
            Assert.Equal("", calls.ToString());
            Assert.False(dialog.IsDisposed);
            dialog.Close();
        }

        [Fact]
        public void EnterSearchesCancelClosesAndRadioButtonsSwitchTheBoxes()
        {
            frmSpaceScan dialog = Open();
            Assert.True(dialog.ClientRectangle.Contains(dialog.Controls["textBox_DMS_6"].Bounds));
            Assert.False(dialog.Controls["textBox_DMS_4"].Enabled);
            ((RadioButton)dialog.Controls["radioButton2"]).Checked = true;
            Assert.False(dialog.Controls["textBox_Lng"].Enabled);
            Assert.True(dialog.Controls["textBox_DMS_4"].Enabled);
            ((RadioButton)dialog.Controls["radioButton1"]).Checked = true;
            Type(dialog, "textBox_Lng", "121.5");
            // OnKeyPress is protected, so reflection delivers an Enter key ('\r') to the longitude
            // box as if typed, and that runs the search.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dialog.Controls["textBox_Lng"], new object[] { new KeyPressEventArgs('\r') });
            Assert.Contains("gotoPoint", calls.ToString());
            Assert.True(dialog.IsDisposed);

            dialog = Open();
            ((Button)dialog.Controls["button4"]).PerformClick();
            Assert.True(dialog.IsDisposed);
        }
    }
}
