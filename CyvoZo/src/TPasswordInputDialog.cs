/*
 * Asks for a password in a small modeless form and hands it back to the caller as if the call were
 * blocking. showInputDialog shows the form and then pumps window messages in a loop until the OK
 * or Cancel handler sets its flag. When the user closes the window, that is routed to Cancel. The
 * text box accepts only letters and digits from the keyboard, and Enter and Esc act as OK and
 * Cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CyvoZo
{
    public class TPasswordInputDialog : Form
    {

        private TableLayoutPanel mTlp;
        private Label mLblHint;
        private TextBox mTbPassword;
        private Button mBtnOk, mBtnCancel;
        /// <summary>
        /// The button handlers set these two flags and nothing clears them, so a second
        /// showInputDialog call on the same instance returns at once with the earlier outcome.
        /// </summary>
        private bool mIsInputFinished = false;
        private bool mIsCancelClicked = false;

        public TPasswordInputDialog(string aTitle, Action<Control> aStyleSetAction = null)
        {
            initializeComponent(aTitle);
            // The style action runs after the controls exist but before the border and maximize
            // settings, so it cannot undo those two.
            aStyleSetAction?.Invoke(this);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
        }

        /// <summary>
        /// 显示对话框，等待输入完成
        /// </summary>
        /// <param name="aFatherControl">用于确定显示位置的父窗口</param>
        /// <returns>输入的文本；如果“取消”或关闭，则返回"Cancel!"</returns>
        public string showInputDialog(Control aFatherControl = null)
        {
            if (aFatherControl != null)
            {
                StartPosition = FormStartPosition.Manual;
                // Centres the form on the parent's Location; for example a parent at (100,100)
                // sized 800x600 and this 300x150 form give (350,325).
                Location = new Point(aFatherControl.Location.X+(aFatherControl.Width - this.Width) / 2
                    , aFatherControl.Location.Y + (aFatherControl.Height - this.Height) / 2);
            }
            TopMost = true;
            // Show returns at once; the loop below keeps the UI responsive with DoEvents and
            // checks the flags about every millisecond.
            Show();
            while (true)
            {
                // OK is checked first, so if both flags were set the entered text is returned.
                if (mIsInputFinished)
                    return mTbPassword.Text;
                if (mIsCancelClicked)
                    return "Cancel!";
                Application.DoEvents(); Thread.Sleep(1);
            }
        }

        #region 控件

        private void initializeComponent(string aTitle)
        {
            mTlp = new TableLayoutPanel();
            mLblHint = new Label();
            mTbPassword = new TextBox();
            mBtnOk = new Button();
            mBtnCancel = new Button();

            Controls.Add(mTlp);
            Size = new Size(300, 150);
            Text = aTitle;
            // Closing by the user is cancelled and turned into a Cancel click, so the form is only
            // hidden then; other close reasons such as application exit or shutdown proceed.
            FormClosing += (sender, e) => { mBtnCancel.PerformClick(); if (e.CloseReason == CloseReason.UserClosing) e.Cancel = true; };

            #region TableLayoutPanel

            mTlp.SuspendLayout();

            // Two equal columns and three equal rows: the hint and the text box span both columns,
            // and OK and Cancel share the bottom row.
            mTlp.ColumnCount = 2;
            mTlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            mTlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            mTlp.RowCount = 3;
            mTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            mTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            mTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));

            mTlp.Dock = DockStyle.Fill;
            mTlp.Location = new Point(0, 0);
            mTlp.Margin = new Padding(4);
            mTlp.Controls.Add(mLblHint, 0, 0);
            mTlp.Controls.Add(mTbPassword, 0, 1);
            mTlp.Controls.Add(mBtnOk, 0, 2);
            mTlp.Controls.Add(mBtnCancel, 1, 2);

            #endregion

            #region Label_1
            mTlp.SetColumnSpan(mLblHint, 2);

            mLblHint.Dock = DockStyle.Fill;
            mLblHint.TextAlign = ContentAlignment.MiddleLeft;
            mLblHint.Margin = new Padding(4);
            mLblHint.Text = "请输入密码：";
            #endregion

            #region TextBox

            mTlp.SetColumnSpan(mTbPassword, 2);

            mTbPassword.Name = "tbPassword";
            mTbPassword.Dock = DockStyle.Fill;
            mTbPassword.PasswordChar = '*';
            mTbPassword.KeyPress += (sender, e) =>
            {
                // Enter and Esc are not letters or digits themselves, so after their click they
                // are also swallowed.
                if (e.KeyChar == '\r') mBtnOk.PerformClick();
                if (e.KeyChar == (char)27/*Esc键*/) mBtnCancel.PerformClick();
                if (e.KeyChar == (char)8/*BackSpace键*/) return;
                if (!Char.IsLetterOrDigit(e.KeyChar))//输入非法字符
                {
                    e.Handled = true;  //表示不处理该字符
                }
            };
            mTbPassword.KeyDown += (sender, e) =>
            {
                // Pasting adds the clipboard text at the end, wherever the caret or selection is,
                // and this text does not pass through the KeyPress filter.
                if (!(e.Control && e.KeyCode == Keys.V))//判断用户的按键是不是Ctrl+v
                    return; // 获取一个System.Windows.Forms.IDataObject对象，供Clipboard类使用
                IDataObject d = Clipboard.GetDataObject();
                if (d != null && d.GetDataPresent(DataFormats.Text))
                {//如果剪切板的里内容可以被当作文本处理
                    mTbPassword.Text += (string)d.GetData(DataFormats.Text);
                }
                else
                    MessageBox.Show("当前剪切板内容无法粘贴！", "提示");
            };

            #endregion

            #region Ok按钮

            mBtnOk.Dock = DockStyle.Fill;
            mBtnOk.Name = "btnOk";
            mBtnOk.Text = "确定";
            mBtnOk.Click += (sender, e) =>
            {
                mIsInputFinished = true;
                // This click runs inside the DoEvents call of showInputDialog, so that loop can
                // return only after this handler, including the hide, has finished.
                Stopwatch t = new Stopwatch(); t.Start();//给予点对话框关闭的时间，避免程序结束时，还有线程访问已经被显式卸载的对话框而崩溃
                while (t.ElapsedMilliseconds < 100L)
                {
                    Application.DoEvents(); Thread.Sleep(1); 
                }
                Visible = false;
            };

            #endregion

            #region Cancel按钮

            mBtnCancel.Dock = DockStyle.Fill;
            mBtnCancel.Name = "btnCancel";
            mBtnCancel.Text = "取消";
            mBtnCancel.Click += (sender, e) =>
            {
                mIsCancelClicked = true;
                // Cancel hides the form at once, without the wait that OK uses.
                Visible = false;
            };

            #endregion

            mTlp.ResumeLayout(false);
            mTlp.PerformLayout();
        }

        #endregion
    }
}
