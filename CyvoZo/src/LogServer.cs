/*
 * Shows log messages in a read-only rich text box and colours each line by a numeric type. start
 * picks the colour used for type 0 and launches a background thread that polls two message sources
 * every 5 ms. Each message it finds is passed to the UI thread through BeginInvoke, appended with
 * a timestamp and coloured. stop aborts the polling thread and also runs when the control is
 * disposed. saveLogToFile writes the box's plain text, without colours, to a file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BCClrLib.bcclr2cs;
namespace CyvoZo
{
    public partial class LogServer : UserControl
    {
        /// <summary>
        /// 构造函数，初始化Logserver控件
        /// </summary>
        /// <param name="aSceneWith">控件宽</param>
        /// <param name="aSceneHeight">控件高</param>
        public LogServer(int aSceneWith = 400, int aSceneHeight = 70)
        {
            InitializeComponent();
            // Disposing the control ends the polling loop, which otherwise runs until it is
            // aborted.
            this.Disposed += (s, e) => stop();
        }
        /// <summary>
        /// 起始线程并设置打印颜色：aDefaultType为0：黑色，aDefaultType为1：红色，aDefaultType为2：绿色，aDefaultType为3：蓝色，aDefaultType为4：黄色，aDefaultType为5：白色
        /// </summary>
        /// <param name="aDefaultType"></param>
        public void start(int aDefaultType = 0)
        {
            // Values outside 0 to 5 fall back to black, the same as 0; for example start(2) makes
            // later type-0 messages green.
            switch (aDefaultType)
            {
                case 0:
                    mDefaultColor = Color.Black;
                    break;
                case 1:
                    mDefaultColor = Color.Red;
                    break;
                case 2:
                    mDefaultColor = Color.Green;
                    break;
                case 3:
                    mDefaultColor = Color.Blue;
                    break;
                case 4:
                    mDefaultColor = Color.Yellow;
                    break;
                case 5:
                    mDefaultColor = Color.White;
                    break;
                default:
                    mDefaultColor = Color.Black;
                    break;
            }
            mLogThread = new Thread(doWork);
            // A background thread does not keep the process alive when the application exits.
            mLogThread.IsBackground = true;
            mLogThread.Start();
        }
        /// <summary>
        /// 停止线程
        /// </summary>
        public void stop()
        {
            // Does nothing when start was never called or the thread has already ended.
            if(mLogThread!=null)
            {
                if (mLogThread.IsAlive)
                    mLogThread.Abort();
            }
        }
        /// <summary>
        /// 将Log保存到文件
        /// </summary>
        /// <param name="aFilePath"></param>
        public void saveLogToFile(string aFilePath)
        {
            // GetDirectoryName returns an empty or null value for a bare file name, and
            // then no directory is created and the file goes to the working directory.
            string tDir = Path.GetDirectoryName(aFilePath);
            if (!string.IsNullOrEmpty(tDir) && !Directory.Exists(tDir))
                Directory.CreateDirectory(tDir);
            File.WriteAllText(aFilePath, richTextBox_Log.Text);
        }
        /// <summary>
        /// 消息传送至UI界面
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="aType"></param>
        private void appShowMsg(string msg, int aType)
        {
           
            this.BeginInvoke(new Action(() =>
            {
                richTextBox_Log.AppendText(DateTime.Now.ToString() + ": " + msg + "\n");
                var tLogStr = DateTime.Now.ToString() + ": " + msg + "\n";
                // Selects the line just appended by counting back its length from the end of the
                // text, so the colour below applies only to that line.
                richTextBox_Log.Select(richTextBox_Log.Text.Length - tLogStr.Length, tLogStr.Length);
                // Type 0 takes the colour chosen in start, types 1 to 5 use fixed colours, and any
                // other type sets no colour.
                switch (aType)
                {
                    case 0:
                        richTextBox_Log.SelectionColor = mDefaultColor;
                        break;
                    case 1:
                        richTextBox_Log.SelectionColor =Color.Red;
                        break;
                    case 2:
                        richTextBox_Log.SelectionColor = Color.Green;
                        break;
                    case 3:
                        richTextBox_Log.SelectionColor = Color.Blue;
                        break;
                    case 4:
                        richTextBox_Log.SelectionColor = Color.Yellow;
                        break;
                    case 5:
                        richTextBox_Log.SelectionColor = Color.White;
                        break;
                }
                // Moves the caret to the end and scrolls, so the newest line stays in view.
                richTextBox_Log.SelectionStart = richTextBox_Log.Text.Length;
                richTextBox_Log.ScrollToCaret();
            }));
        }
        /// <summary>
        /// 线程Log获取
        /// </summary>
        private unsafe void doWork()
        {
            while (true)
            {
                Thread.Sleep(5);
                int aType = 0;
                string tMes;
                // The first source reports whether it has a message through its boolean result.
                if(bcs.appGetMessage(out tMes, out aType))
                {
                    appShowMsg(tMes, aType);
                }
                int aType1 = 0;
                // The second source writes the message type through a pointer, which is why the
                // method is unsafe; a negative type means there is no message.
                string tMes1 = csUse.APPgetMessage(&aType1);
                if (aType1 >= 0)
                {
                    appShowMsg(tMes1, aType1);
                }

            }
        }
    }
}
