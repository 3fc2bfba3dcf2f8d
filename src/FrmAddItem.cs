/*
 * Samples the window under the mouse cursor on a timer, shows its title, class name and cursor
 * coordinates in text boxes, and on Add appends them as a CSV row to ads.csv. The timer runs while
 * the form is active and stops when it loses focus or when E is pressed. S restarts it, so the
 * user can freeze and correct the values before adding. Each accepted row is also logged with a
 * timestamp to killer.log. A user close or a minimize only hides the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace pop_up_killer
{
    public partial class FrmAddItem : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(int hWnd, int msg, int wParam, int lparam);

        [DllImport("user32.dll")]
        public static extern int GetCursorPos(ref POINTAPI lpPoint);

        [DllImport("user32.dll")]
        public static extern int WindowFromPoint(int xPoint, int yPoint);

        /// <summary>
        /// Both calls fill the caller's StringBuilder up to nMaxCount characters. The tick passes
        /// 256, matching the builders' capacity, so longer titles or class names are cut short.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern int GetClassName(int hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Laid out like the Win32 POINT: two 32-bit ints, X then Y, which GetCursorPos fills in
        /// place.
        /// </summary>
        public struct POINTAPI
        {
            public int X;
            public int Y;
        } 

        /// <summary>
        /// The tick fills these fields and AllTextboxRefresh reads them.
        /// </summary>
        private POINTAPI _CursorCurrentPos;
        private int _HWnd;
        private StringBuilder _WindowText = new StringBuilder(256);
        private StringBuilder _ClassName = new StringBuilder(256);

        public FrmAddItem()
        {
            InitializeComponent();        
        }

        private void CheckKillerLogOk()
        {
            if (!File.Exists("killer.log"))
            {
                File.Create("killer.log").Close();
            }
        }

        /// <summary>
        /// Runs every 10 ms while enabled. WindowFromPoint returns the child control under the
        /// cursor, so hovering this form's own buttons or labels yields their captions as the
        /// title.
        /// </summary>
        private void TimRefreshPos_Tick(object sender, EventArgs e)
        {
            GetCursorPos(ref _CursorCurrentPos);
            _HWnd = WindowFromPoint(_CursorCurrentPos.X, _CursorCurrentPos.Y);
            GetWindowText(_HWnd, _WindowText, 256);
            GetClassName(_HWnd, _ClassName, 256);           
            AllTextboxRefresh();         
        }

        /// <summary>
        /// Overwrites whatever is in the text boxes, so manual edits survive only while the timer
        /// is stopped.
        /// </summary>
        private void AllTextboxRefresh()
        {
            TxtWinTitleValue.Text = _WindowText.ToString();
            TxtClassNameValue.Text = _ClassName.ToString();
            TxtPosXValue.Text = _CursorCurrentPos.X.ToString();
            TxtPosYValue.Text = _CursorCurrentPos.Y.ToString(); 
        }

        /// <summary>
        /// if false, the window belongs to this program and nothing is written to csv
        /// </summary>
        private bool WriteCurrentWindowInfoToCsv()
        {
            // Rejects titles matching captions of this form's controls and title bar, plus other
            // captions listed here. For example, hovering the Add button gives title "Add", and no
            // row is written.
            if (TxtWinTitleValue.Text == "Add" ||
                TxtWinTitleValue.Text == "Close" ||
                TxtWinTitleValue.Text == "WindowTitle:" ||
                TxtWinTitleValue.Text == "Position Y:" ||
                TxtWinTitleValue.Text == "Position X:" ||
                TxtWinTitleValue.Text == "Class Name:" ||
                TxtWinTitleValue.Text == "Simulate Mouse Click" ||
                TxtWinTitleValue.Text.StartsWith("Move mouse to the ad window") ||
                TxtWinTitleValue.Text.StartsWith("Add Item") ||
                TxtWinTitleValue.Text.StartsWith("Press S to Start scanning window info") ||                
                TxtWinTitleValue.Text == "Add" ||
                TxtWinTitleValue.Text == "Delete" ||
                TxtWinTitleValue.Text == "Log" ||
                TxtWinTitleValue.Text == "Hide" ||
                TxtWinTitleValue.Text == "Window List" ||
                TxtWinTitleValue.Text.StartsWith("Pop-up Killer")
                )
            {
                MessageBox.Show("This program can not kill itself", "Message");
                return false;
            }
             
            // Field order is title, class, X, Y, click flag; a title or class with a comma, quote or line
            // break is quoted.
            string currentWindowInfo = ToCsvField(TxtWinTitleValue.Text) + "," 
                + ToCsvField(TxtClassNameValue.Text) + ","
                + TxtPosXValue.Text + "," 
                + TxtPosYValue.Text + ","
                + (ChkSimulateMouseClick.Checked ? "True" : "False");
            // X and Y go in as typed in their boxes, without the quoting applied to title and
            // class.
            File.AppendAllText("ads.csv", currentWindowInfo + Environment.NewLine);

            return true;
        }

        /// <summary>
        /// quotes a field that holds a comma, quote or line break, doubling its quotes, so the row keeps its five fields
        /// </summary>
        private static string ToCsvField(string field)
        {
            // Example: a,b becomes "a,b", and say "hi" becomes "say ""hi""", each inner quote
            // doubled. A title with none of the four characters is returned unchanged.
            if (field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return field;
            }
            return '"' + field.Replace("\"", "\"\"") + '"';
        }

        /// <summary>
        /// Regaining focus restarts scanning even after E was pressed, so values must be checked
        /// before switching away.
        /// </summary>
        private void FrmAddItem_Activated(object sender, EventArgs e)
        {
            TimRefreshPos.Enabled = true;
        }

        private void FrmAddItem_Deactivate(object sender, EventArgs e)
        {
            TimRefreshPos.Enabled = false;
        }

        private void FrmAddItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // if the user closes the form, do nothing, just hide form
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form and its state for later showing. Other close reasons,
                // such as application shutdown, are not cancelled.
                e.Cancel = true;
                this.Hide();
            }
        }

        private void FrmAddItem_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void FrmAddItem_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets E reach the form even when a text box has focus; there S is typed, so
            // the scan does not overwrite the values being corrected.
            if (e.KeyCode == Keys.S && !(ActiveControl is TextBox))
            {
                TimRefreshPos.Enabled = true;
            }
            else if (e.KeyCode == Keys.E)
            {
                TimRefreshPos.Enabled = false;
            }
        }
        
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (WriteCurrentWindowInfoToCsv())
            {
                CheckKillerLogOk();

                // Unlike the CSV row, title and class are joined here without quoting, so a comma
                // inside them is not escaped in the log text.
                string strLog = (TxtWinTitleValue.Text + "," 
                    + TxtClassNameValue.Text + "," 
                    + TxtPosXValue.Text + "," 
                    + TxtPosYValue.Text + ","
                    + (ChkSimulateMouseClick.Checked ? "True" : "False"));
                File.AppendAllText("killer.log", DateTime.Now + ", "
                    + '"' + strLog + '"' + " is added into ads.csv" + Environment.NewLine);

                MessageBox.Show("String \"" + strLog + "\" added", "Message");
            }

            // Runs whether or not the row was written, so scanning resumes after the message box
            // closes.
            TimRefreshPos.Enabled = true;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
