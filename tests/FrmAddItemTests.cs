/*
 * Tests a live FrmAddItem beside a plain form titled AdTitle at a known place on screen. Each test
 * gets a fresh temporary working directory and newly shown windows, and TearDown disposes both
 * windows and deletes the directory. The tests move the real pointer and pump messages so the
 * form's scan fills its text boxes. They press buttons while a timer reads and closes any message
 * box, and they feed key presses through the title box's window procedure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace pop_up_killer.Tests
{
    [TestFixture]
    public class FrmAddItemTests
    {
        private const string AdTitle = "Big Ad Test";

        private Form _AdWindow;
        private FrmAddItem _FrmAddItem;
        private string _WorkingDirectory;
        private string _OldDirectory;

        [SetUp]
        public void SetUp()
        {
            // ads.csv and killer.log go to the working directory
            _OldDirectory = Environment.CurrentDirectory;
            // A random name under the temp path means each test starts with no ads.csv or
            // killer.log, which the refusal test's file checks depend on.
            _WorkingDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_WorkingDirectory);
            Environment.CurrentDirectory = _WorkingDirectory;

            _AdWindow = new Form();
            _AdWindow.Text = AdTitle;
            _AdWindow.StartPosition = FormStartPosition.Manual;
            // The bounds span x 500 to 699 and y 300 to 449, so the points the tests use,
            // (600,375), (610,380) and (620,390), all fall on this window.
            _AdWindow.Bounds = new Rectangle(500, 300, 200, 150);
            _AdWindow.Show();
            _FrmAddItem = new FrmAddItem();
            _FrmAddItem.Show();
            // Lets both windows appear and the first timer ticks run before a test starts.
            Pump(300);
        }

        [TearDown]
        public void TearDown()
        {
            _FrmAddItem.Dispose();
            _AdWindow.Dispose();
            Environment.CurrentDirectory = _OldDirectory;
            Directory.Delete(_WorkingDirectory, true);
        }

        private Control Find(string name)
        {
            // The string indexer looks only at direct children and gives null for an unknown name,
            // so a typo fails with a NullReferenceException at the caller.
            return _FrmAddItem.Controls[name];
        }

        /// <summary>
        /// runs the messages and timers for some time, or until done says so
        /// </summary>
        private static void Pump(int milliseconds, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Stops at whichever comes first, the deadline or done returning true; done is checked
            // before each round of DoEvents.
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// puts the pointer on a screen point and lets the scan run until it shows that point
        /// </summary>
        private void ScanAt(Point point)
        {
            Cursor.Position = point;
            // Waits up to 5 s for the X box to show the new X, then runs 100 ms more of ticks
            // before the caller reads the boxes.
            Pump(5000, () => Find("TxtPosXValue").Text == point.X.ToString());
            Pump(100);
        }

        /// <summary>
        /// presses a button and returns the text of the message box that it shows, which is dismissed
        /// </summary>
        private string PressAndDismiss(string buttonName)
        {
            string message = null;
            // A Forms timer ticks on the UI thread, so it still fires inside the message box's
            // modal loop while PerformClick is blocked.
            System.Windows.Forms.Timer dismisser = new System.Windows.Forms.Timer();
            dismisser.Interval = 50;
            dismisser.Tick += delegate
            {
                // Mono's message box is a form that keeps its text in msgbox_text
                foreach (Form form in Application.OpenForms)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        // Only the first form with this field is read and closed; if no box
                        // appears, message stays null.
                        message = (string)text.GetValue(form);
                        form.Close();
                        return;
                    }
                }
            };
            dismisser.Start();
            ((Button)Find(buttonName)).PerformClick();
            // Disposing stops the timer, so it cannot close a later box that belongs to another
            // press.
            dismisser.Dispose();
            return message;
        }

        /// <summary>
        /// a key press in the title box, as its window receives it; KeyPreview hands it to the form
        /// </summary>
        private void PressKey(Keys key)
        {
            Control textBox = Find("TxtWinTitleValue");
            // WndProc is protected, so it is reached through reflection; reading Handle creates
            // the window if it has none yet.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            wndProc.Invoke(textBox, new object[] { Message.Create(textBox.Handle, 0x0100, (IntPtr)key, IntPtr.Zero) });
        }

        [Test]
        public void ScanShowsTheWindowUnderThePointer()
        {
            // (600,375) is the ad window's centre: 500 + 200/2 and 300 + 150/2.
            ScanAt(new Point(600, 375));

            Assert.AreEqual(AdTitle, Find("TxtWinTitleValue").Text);
            Assert.AreEqual("600", Find("TxtPosXValue").Text);
            Assert.AreEqual("375", Find("TxtPosYValue").Text);
        }

        [Test]
        public void EEndsTheScanAndSRestartsIt()
        {
            ScanAt(new Point(600, 375));
            PressKey(Keys.E);
            Cursor.Position = new Point(620, 390);
            Pump(300);
            // After E the pointer moves to 620, but the box keeps 600; after S it follows to 620.
            Assert.AreEqual("600", Find("TxtPosXValue").Text);

            PressKey(Keys.S);
            Pump(300);
            Assert.AreEqual("620", Find("TxtPosXValue").Text);
        }

        [Test]
        public void AddWritesTheWindowToAdsCsvAndKillerLog()
        {
            ScanAt(new Point(600, 375));
            ((CheckBox)Find("ChkSimulateMouseClick")).Checked = true;
            // The row is title, class, x, y, then the check box's bool, which prints as True.
            string row = AdTitle + "," + Find("TxtClassNameValue").Text + ",600,375,True";

            string message = PressAndDismiss("BtnAdd");

            Assert.AreEqual(row + Environment.NewLine, File.ReadAllText("ads.csv"));
            string[] log = File.ReadAllLines("killer.log");
            Assert.AreEqual(1, log.Length);
            // Only the end of the log line is checked, so any prefix before the quoted row is
            // allowed.
            StringAssert.EndsWith("\"" + row + "\" is added into ads.csv", log[0]);
            Assert.AreEqual("String \"" + row + "\" added", message);

            // a title with a comma and quotes is quoted, so the row keeps its five fields
            _AdWindow.Text = "Big, \"Ad\"";
            ScanAt(new Point(610, 380));
            PressAndDismiss("BtnAdd");
            // The title is quoted and its inner quotes are doubled: Big, "Ad" becomes "Big,
            // ""Ad""".
            Assert.AreEqual("\"Big, \"\"Ad\"\"\"," + Find("TxtClassNameValue").Text + ",610,380,True",
                File.ReadAllLines("ads.csv")[1]);
        }

        [Test]
        public void AddRefusesTheProgramsOwnWindows()
        {
            Control add = Find("BtnAdd");
            // The centre of BtnAdd in screen coordinates, where the scan reports the button's own
            // title, Add.
            ScanAt(add.PointToScreen(new Point(add.Width / 2, add.Height / 2)));
            Assert.AreEqual("Add", Find("TxtWinTitleValue").Text);
            Assert.AreEqual("This program can not kill itself", PressAndDismiss("BtnAdd"));

            // A point 3 px inside the right edge of the client area, where the reported title
            // starts with Add Item.
            ScanAt(_FrmAddItem.PointToScreen(new Point(_FrmAddItem.ClientSize.Width - 3, 100)));
            StringAssert.StartsWith("Add Item", Find("TxtWinTitleValue").Text);
            Assert.AreEqual("This program can not kill itself", PressAndDismiss("BtnAdd"));

            Assert.IsFalse(File.Exists("ads.csv"));
            Assert.IsFalse(File.Exists("killer.log"));
        }

        [Test]
        public void CloseHidesTheFormAndOnlyAnotherReasonClosesIt()
        {
            ((Button)Find("BtnClose")).PerformClick();
            Assert.IsFalse(_FrmAddItem.Visible);

            _FrmAddItem.Show();
            // a user's close, as the close box sends it
            _FrmAddItem.Close();
            Pump(100);
            // A user's close is cancelled, so the form only hides and is not disposed.
            Assert.IsFalse(_FrmAddItem.Visible);
            Assert.IsFalse(_FrmAddItem.IsDisposed);

            _FrmAddItem.Show();
            // the close that the start makes when the form has hidden
            Application.Exit();
            Pump(100);
            Assert.IsTrue(_FrmAddItem.IsDisposed);
        }
    }
}
