/*
 * A WinForms log viewer control that shows recent log entries as coloured RTF, plus static methods
 * that forward writing and configuration calls to LogSystemRef. StartDisplay starts two
 * long-running loops. The first wakes every 500 ms, asks LogSystemRef for recent entries at the
 * display level, merges new ones into a bounded RtfLogList, rebuilds the whole RTF document and
 * hands it to the RichTextBox through Invoke. The second pulls messages from GetAPPShowMessageLog
 * about every millisecond and writes them back through Log. Theme, display level, custom colours
 * and the pause flag are plain fields that the display loop reads on its next pass, and Dispose or
 * the finalizer cancels both loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace valreVo
{
    /// <summary>
    /// Seven colours used only by the eCustom theme; GetRtfFormatContents writes them as colour
    /// table entries 13 to 19.
    /// </summary>
    public struct CustomLogColor
    {
        /// <summary>
        /// Six-colour form: the timestamp colour is copied from the info colour, so times print in
        /// the same colour as info lines.
        /// </summary>
        public CustomLogColor(Color aTraceLogColor, Color aDebugLogColor, Color aInfoLogColor, Color aWarnLogColor,
            Color aErrorLogColor, Color aCriticalLogColor)
        {
            traceLogColor = aTraceLogColor;
            debugLogColor = aDebugLogColor;
            infoLogColor = aInfoLogColor;
            warnLogColor = aWarnLogColor;
            errorLogColor = aErrorLogColor;
            criticalLogColor = aCriticalLogColor;
            timeStampColor = infoLogColor;
        }

        /// <summary>
        /// Full form with a separate timestamp colour, which becomes \cf19 and is written before
        /// each entry's time.
        /// </summary>
        public CustomLogColor(Color aTraceLogColor, Color aDebugLogColor, Color aInfoLogColor, Color aWarnLogColor,
            Color aErrorLogColor, Color aCriticalLogColor, Color aTimeStampColor)
        {
            traceLogColor = aTraceLogColor;
            debugLogColor = aDebugLogColor;
            infoLogColor = aInfoLogColor;
            warnLogColor = aWarnLogColor;
            errorLogColor = aErrorLogColor;
            criticalLogColor = aCriticalLogColor;
            timeStampColor = aTimeStampColor;
        }

        public Color traceLogColor;
        public Color debugLogColor;
        public Color infoLogColor;
        public Color warnLogColor;
        public Color errorLogColor;
        public Color criticalLogColor;
        public Color timeStampColor;
    }

    public enum LogLevel
    {
        eTrace,
        eDebug,
        eInfo,
        eWarn,
        eError,
        eCritical,
        eOff
    };

    /// <summary>
    /// Selects a block of the RTF colour table: eBright uses \cf1 to \cf6 with black times, eDark
    /// uses \cf7 to \cf12 with white times, and eCustom uses \cf13 to \cf19 from mCustomLogColors.
    /// </summary>
    public enum LogColorTheme
    {
        eBright, //Bright 主题
        eDark,   //Dark 主题
        eCustom  //自定义主题
    }
    
    public enum HostSoftware // 上位机软件
    {
        eCypWeld = 0,
        eOther = 999        //其他
    }

    public enum EmbeddedSoftware      //嵌入式软件
    {
        eEVVIZAWeldTrack = 0,  //熔覆,跟踪设备
        eOther = 999        //其他
    }

    /// <summary>
    /// Nothing appears until StartDisplay is called, because that call adds the RichTextBox to
    /// Controls and starts the polling loops.
    /// </summary>
    public class LogView : UserControl
    {
        /// <summary>
        /// Copy of the entries currently rendered, oldest first. The display loop keeps it at no
        /// more than _mDisplayLogNumbers entries.
        /// </summary>
        private readonly RtfLogList _mMsgCaches; //消息队列
        private readonly RichTextBox _mRtb = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
        /// <summary>
        /// Passed to GetRecentLog on every poll. A change takes effect on the next 500 ms tick, and
        /// entries already cached stay until they are evicted.
        /// </summary>
        private LogLevel _mCurDisplayLogLevel = LogLevel.eInfo;
        private LogColorTheme _mCurLogColorTheme = LogColorTheme.eBright;

        private Task _mDisplayTask;
        /// <summary>
        /// Each loop checks its token only at the top of an iteration, so a cancelled loop finishes
        /// the step it is in before it stops.
        /// </summary>
        private readonly CancellationTokenSource _mDisplayTaskCancellationToken = new CancellationTokenSource();
        /// <summary>
        /// Limits both the slice taken from GetRecentLog and the size of _mMsgCaches, for example
        /// 500 by default.
        /// </summary>
        private readonly uint _mDisplayLogNumbers;
        private Task _mLogTransferTask;
        private readonly CancellationTokenSource _mLogTransferTaskCancellationToken = new CancellationTokenSource();
        /// <summary>
        /// When true, the display loop still wakes every 500 ms but skips fetching and redrawing,
        /// so the text stays frozen; the transfer loop keeps running.
        /// </summary>
        private bool _mIsPauseRefresh = false;
        /// <summary>
        /// Log界面 双击信号
        /// </summary>
        public delegate void signalDoubleClick();

        /// <summary>
        /// Raised when the box is double-clicked; with no handler assigned, nothing happens.
        /// </summary>
        public signalDoubleClick DoubleClickSignal = null;
        private IContainer components = null;
        /// <summary>
        /// show_log_level_flag adds a "[level]" tag to each line; display_log_numbers is the
        /// display cap. Handlers are attached here, but nothing is shown before StartDisplay.
        /// </summary>
        public LogView(bool show_log_level_flag = true, uint display_log_numbers = 500)
        {
            InitializeComponent();
            _mDisplayLogNumbers = display_log_numbers;
            _mMsgCaches = new RtfLogList(show_log_level_flag);

            _mRtb.DoubleClick += (sender, args) =>
            {
                // The field is read at click time, so a handler assigned after construction still
                // fires.
                DoubleClickSignal?.Invoke();
            };
            _mRtb.KeyDown += (sender, args) =>
            {
                // Ctrl+S is the only key handled; it saves _mRtb.Rtf, the whole document including
                // its colour table.
                if (args.Control && args.KeyCode == Keys.S)
                {
                    var saveFileDialog = new SaveFileDialog
                    {
                        AddExtension = true,
                        CheckFileExists = false,
                        CheckPathExists = true,
                        DefaultExt = ".rtf",
                        Filter = "富文本格式(*.rtf)|*.rtf"
                    };
                    // Cancelling the dialog writes nothing. WriteAllText replaces an existing
                    // file, and CheckFileExists false lets the user type a new name.
                    if (DialogResult.OK != saveFileDialog.ShowDialog()) return;
                    string path = saveFileDialog.FileName;
                    File.WriteAllText(path, _mRtb.Rtf);
                }
            };
        }

        /// <summary>
        /// Explicit disposal only requests cancellation and does not wait for the loops.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _mLogTransferTaskCancellationToken.Cancel();
                _mDisplayTaskCancellationToken.Cancel();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Cancels each loop and then blocks until its task ends. The ?. covers the case where
        /// StartDisplay was never called and both tasks are still null.
        /// </summary>
        ~LogView()
        {
            _mLogTransferTaskCancellationToken.Cancel();
            _mLogTransferTask?.Wait();
            _mDisplayTaskCancellationToken.Cancel();
            _mDisplayTask?.Wait();
        }

        /// <summary>
        /// Meant to be called once after construction. LongRunning gives each loop its own thread,
        /// since both block in Thread.Sleep.
        /// </summary>
        public void StartDisplay()
        {
            Controls.Add(_mRtb);
            _mDisplayTask = Task.Factory.StartNew(() =>
            {
                while (!_mDisplayTaskCancellationToken.Token.IsCancellationRequested)
                {
                    Thread.Sleep(500);

                    if (_mIsPauseRefresh)
                    {
                        continue;
                    }
                    // The cast requires GetRecentLog to return an actual List<MsgCacheRef>
                    // instance.
                    var cacheList = (List<MsgCacheRef>)LogSystemRef.GetRecentLog(_mCurDisplayLogLevel);
                    // Keeps only the newest _mDisplayLogNumbers entries. For example, with 620
                    // entries and a cap of 500, GetRange(120, 500) takes indices 120 to 619; a
                    // shorter list is used whole.
                    var displayCacheList = cacheList.Count >= _mDisplayLogNumbers
                        ? cacheList.GetRange(cacheList.Count-(int)_mDisplayLogNumbers, (int)_mDisplayLogNumbers).Select(x => x).ToList()
                        : cacheList;
                    bool result = false;
                    // Entries already cached, as judged by equals, are skipped, so each poll adds
                    // only new ones. Once the cache is full, each new entry evicts the oldest:
                    // with 500 cached and 3 new, 3 are dropped and 3 are added.
                    foreach (var log in displayCacheList.Where(log => !_mMsgCaches.Contains(log)))
                    {
                        if (_mMsgCaches.Size() >= _mDisplayLogNumbers)
                        {
                            _mMsgCaches.Dequeue();
                            _mMsgCaches.Enqueue(log);
                        }
                        else
                        {
                            _mMsgCaches.Enqueue(log);
                        }

                        result = true;
                    }
                    // With nothing new there is no redraw. Invoke needs a window handle, so the
                    // redraw also waits until the box has one.
                    if(!result) continue;
                    if(!_mRtb.IsHandleCreated) continue;
                    // The RTF is built on the background thread with the theme as it is now; only
                    // the assignment runs on the UI thread, and Invoke blocks until it completes.
                    var rtf = _mMsgCaches.GetRtfFormatContents(_mCurLogColorTheme);
                    _mRtb.Invoke(new Action(() =>
                    {
                        _mRtb.Rtf = rtf;
                        // Every redraw moves the caret to the end and scrolls, so the newest line
                        // stays visible even if the user had scrolled up; SetRefreshStatus(true)
                        // stops this.
                        _mRtb.SelectionStart = _mRtb.TextLength;
                        _mRtb.ScrollToCaret();
                    }));
                }
            }, TaskCreationOptions.LongRunning);

            // Entries whose level is anything other than eOff are logged again through Log, so
            // they reach LogSystemRef and can show up in a later display poll; an eOff entry is
            // skipped.
            _mLogTransferTask = Task.Factory.StartNew(() =>
            {
                while (!_mLogTransferTaskCancellationToken.Token.IsCancellationRequested)
                {
                    MsgCacheRef tmp = LogSystemRef.GetAPPShowMessageLog();
                    if (tmp.m_log_level != LogLevelRef.eOff)
                        Log(tmp.m_log_level, tmp.m_message);
                    Thread.Sleep(1);
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Holds the displayed entries and renders them as RTF. Every queue access goes through
        /// _mLogListLock; Enqueue does not enforce a capacity, so the caller must.
        /// </summary>
        private class RtfLogList
        {
            private readonly object _mLogListLock = new object();
            private readonly Queue<MsgCacheRef> _mLogList = new Queue<MsgCacheRef>();
            private readonly bool _mShowLogLevelFlag = true;
            /// <summary>
            /// Defaults for the custom theme; the six-argument constructor makes the timestamp
            /// colour black, the same as info. SetCustomLogColor replaces the whole struct, and it
            /// is read at each render.
            /// </summary>
            public CustomLogColor mCustomLogColors = new CustomLogColor(
                Color.BlueViolet,
                Color.DeepPink,
                Color.Black,
                Color.Orange,
                Color.Red,
                Color.Purple);

            public RtfLogList(bool show_log_level_flag = true)
            {
                _mShowLogLevelFlag = show_log_level_flag;
            }

            /// <summary>
            /// Linear scan with MsgCacheRef.equals. A poll of 500 entries against a full cache of
            /// 500 can make up to 250,000 comparisons.
            /// </summary>
            public bool Contains(MsgCacheRef msg_cache)
            {
                lock (_mLogListLock)
                {
                    return _mLogList.Any(msgCache => msgCache.equals(msg_cache));
                }
            }

            public int Size()
            {
                lock (_mLogListLock)
                {
                    return _mLogList.Count;
                }
            }

            public void Enqueue(MsgCacheRef msg_cache)
            {
                lock (_mLogListLock)
                {
                    _mLogList.Enqueue(msg_cache);
                }
            }

            /// <summary>
            /// Queue.Dequeue throws InvalidOperationException on an empty queue; the display loop
            /// calls this only when Size() has reached the cap.
            /// </summary>
            public void Dequeue()
            {
                lock (_mLogListLock)
                {
                    _mLogList.Dequeue();
                }
            }

            /// <summary>
            /// Produces a complete RTF document: header, font table, a 19-entry colour table, then
            /// for each entry a timestamp, an optional level tag, the escaped message and \par.
            /// </summary>
            public string GetRtfFormatContents(LogColorTheme color_theme)
            {
                var sb = new StringBuilder();
                sb.Append("{");
                sb.Append("\\rtf1");
                sb.Append("\\ansi");
                sb.Append("\\ansicpg65001");
                sb.Append("\\deff0");
                sb.Append("\\deflang1033");
                sb.Append("\\deflangfe2052");

                sb.Append("{\\fonttbl{\\f0\\fnil\\fcharset134 SimSun;}}");

                // The leading ";" makes entry 0 the automatic colour, so the first explicit colour
                // is \cf1. Append order sets every index, so inserting or reordering shifts all
                // the \cf numbers used below.
                sb.Append("{");
                sb.Append("\\colortbl;");
                sb.Append($"\\red{Color.BlueViolet.R}\\green{Color.BlueViolet.G}\\blue{Color.BlueViolet.B};");//\cf1
                sb.Append($"\\red{Color.DeepPink.R}\\green{Color.DeepPink.G}\\blue{Color.DeepPink.B};");//\cf2
                sb.Append($"\\red{Color.Black.R}\\green{Color.Black.G}\\blue{Color.Black.B};");//\cf3
                sb.Append($"\\red{Color.Orange.R}\\green{Color.Orange.G}\\blue{Color.Orange.B};");//\cf4
                sb.Append($"\\red{Color.Red.R}\\green{Color.Red.G}\\blue{Color.Red.B};");//\cf5
                sb.Append($"\\red{Color.Purple.R}\\green{Color.Purple.G}\\blue{Color.Purple.B};");//\cf6
                sb.Append($"\\red{Color.Aqua.R}\\green{Color.Aqua.G}\\blue{Color.Aqua.B};");//\cf7
                sb.Append($"\\red{Color.DeepPink.R}\\green{Color.DeepPink.G}\\blue{Color.DeepPink.B};");//\cf8
                sb.Append($"\\red{Color.White.R}\\green{Color.White.G}\\blue{Color.White.B};");//\cf9
                sb.Append($"\\red{Color.Orange.R}\\green{Color.Orange.G}\\blue{Color.Orange.B};");//\cf10
                sb.Append($"\\red{Color.Red.R}\\green{Color.Red.G}\\blue{Color.Red.B};");//\cf11
                sb.Append($"\\red{Color.Purple.R}\\green{Color.Purple.G}\\blue{Color.Purple.B};");//\cf12


                // Custom colours are read on each render, so SetCustomLogColor shows on the next
                // redraw.
                sb.Append($"\\red{mCustomLogColors.traceLogColor.R}\\green{mCustomLogColors.traceLogColor.G}\\blue{mCustomLogColors.traceLogColor.B};");//\cf13
                sb.Append($"\\red{mCustomLogColors.debugLogColor.R}\\green{mCustomLogColors.debugLogColor.G}\\blue{mCustomLogColors.debugLogColor.B};");//\cf14
                sb.Append($"\\red{mCustomLogColors.infoLogColor.R}\\green{mCustomLogColors.infoLogColor.G}\\blue{mCustomLogColors.infoLogColor.B};");//\cf15
                sb.Append($"\\red{mCustomLogColors.warnLogColor.R}\\green{mCustomLogColors.warnLogColor.G}\\blue{mCustomLogColors.warnLogColor.B};");//\cf16
                sb.Append($"\\red{mCustomLogColors.errorLogColor.R}\\green{mCustomLogColors.errorLogColor.G}\\blue{mCustomLogColors.errorLogColor.B};");//\cf17
                sb.Append($"\\red{mCustomLogColors.criticalLogColor.R}\\green{mCustomLogColors.criticalLogColor.G}\\blue{mCustomLogColors.criticalLogColor.B};");//\cf18
                sb.Append($"\\red{mCustomLogColors.timeStampColor.R}\\green{mCustomLogColors.timeStampColor.G}\\blue{mCustomLogColors.timeStampColor.B};");//\cf19
                

                sb.Append("}");
                sb.Append("\\viewkind4");
                sb.Append("\\uc1");
                sb.Append("\\pard");
                sb.Append("\\lang2052"); // 中文
                sb.Append("\\f0");
                // RTF font size is given in half-points, so \fs20 means 10 pt.
                sb.Append("\\fs20");

                // The lock is held for the whole loop so another thread's Enqueue or Dequeue
                // cannot change the queue during iteration.
                lock (_mLogListLock)
                {
                    foreach (var log in _mLogList)
                    {
                        switch (color_theme)
                        {
                            case LogColorTheme.eBright:
                                {
                                    // The time is written in the theme's timestamp colour, then
                                    // the colour switches for the level tag and the message.
                                    sb.Append("\\cf3");
                                    sb.Append("[" + log.m_time_str + "] ");
                                    switch (log.m_log_level)
                                    {
                                        case LogLevelRef.eTrace:
                                            sb.Append("\\cf1");
                                            break;
                                        case LogLevelRef.eDebug:
                                            sb.Append("\\cf2");
                                            break;
                                        case LogLevelRef.eInfo:
                                            sb.Append("\\cf3");
                                            break;
                                        case LogLevelRef.eWarn:
                                            sb.Append("\\cf4");
                                            break;
                                        case LogLevelRef.eError:
                                            sb.Append("\\cf5");
                                            break;
                                        case LogLevelRef.eCritical:
                                            sb.Append("\\cf6");
                                            break;
                                        // eOff adds no colour change, so the rest of the line
                                        // keeps the timestamp colour.
                                        case LogLevelRef.eOff:
                                            break;
                                    }
                                }
                                break;
                            case LogColorTheme.eDark:
                                {
                                    sb.Append("\\cf9");
                                    sb.Append("[" + log.m_time_str + "] ");
                                    switch (log.m_log_level)
                                    {
                                        case LogLevelRef.eTrace:
                                            sb.Append("\\cf7");
                                            break;
                                        case LogLevelRef.eDebug:
                                            sb.Append("\\cf8");
                                            break;
                                        case LogLevelRef.eInfo:
                                            sb.Append("\\cf9");
                                            break;
                                        case LogLevelRef.eWarn:
                                            sb.Append("\\cf10");
                                            break;
                                        case LogLevelRef.eError:
                                            sb.Append("\\cf11");
                                            break;
                                        case LogLevelRef.eCritical:
                                            sb.Append("\\cf12");
                                            break;
                                        case LogLevelRef.eOff:
                                            break;
                                    }
                                }
                                break;
                            case LogColorTheme.eCustom:
                                {
                                    sb.Append("\\cf19");
                                    sb.Append("[" + log.m_time_str + "] ");
                                    switch (log.m_log_level)
                                    {
                                        case LogLevelRef.eTrace:
                                            sb.Append("\\cf13");
                                            break;
                                        case LogLevelRef.eDebug:
                                            sb.Append("\\cf14");
                                            break;
                                        case LogLevelRef.eInfo:
                                            sb.Append("\\cf15");
                                            break;
                                        case LogLevelRef.eWarn:
                                            sb.Append("\\cf16");
                                            break;
                                        case LogLevelRef.eError:
                                            sb.Append("\\cf17");
                                            break;
                                        case LogLevelRef.eCritical:
                                            sb.Append("\\cf18");
                                            break;
                                        case LogLevelRef.eOff:
                                            break;
                                    }
                                }
                                break;
                        }
                        if (_mShowLogLevelFlag)
                            sb.Append("[" + LogSystemRef.LogLevelToString(log.m_log_level) + "] ");
                        var content = log.m_message;
                        var enconde_rtf_unicode_content = EncodeRtfUnicode(content);
                        sb.Append(" " + enconde_rtf_unicode_content);

                        // Ends the entry's paragraph; the next entry's \cf control word starts
                        // directly after it.
                        sb.Append("\\par");
                    }
                }
                sb.Append("}");
                return sb.ToString();
            }

            private string EncodeRtfUnicode(string text)
            {
                var sb = new StringBuilder();
                foreach (char c in text)
                {
                    switch (c)
                    {
                        case '\\':
                            sb.Append("\\\\");
                            break;
                        case '{':
                            sb.Append("\\{");
                            break;
                        case '}':
                            sb.Append("\\}");
                            break;
                        case '\n':
                        case '\r':
                            sb.Append("\\par ");
                            break;
                        default:
                            if (c > 127)
                                sb.Append(@"\u" + (int)c + "?");
                            else
                                sb.Append(c);
                            break;
                    }
                }
                return sb.ToString();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TLogView";
            this.Size = new System.Drawing.Size(423, 184);
            this.ResumeLayout(false);
        }

        public static void InitSaving(string aLogFilePath)
        {
            // CreateDirectory also creates any missing parent folders, so the path exists before
            // Init receives it.
            if(!Directory.Exists(aLogFilePath)) Directory.CreateDirectory(aLogFilePath);
            LogSystemRef.Init(aLogFilePath);
        }

        /// <summary>
        /// 打印本地日志
        /// </summary>
        /// <param name="aLogLevel">日志级别</param>
        /// <param name="aContent">日志内容</param>
        public static bool Log(LogLevel aLogLevel, string aContent)
        {
            // Static, so it works without a LogView instance; the transfer loop also feeds fetched
            // messages through here.
            return LogSystemRef.Log(aLogLevel,aContent);
        }

        /// <summary>
        /// 打印用于slog组件上传的日志
        /// </summary>
        /// <param name="aLogLevel">日志级别</param>
        /// <param name="aContent">日志内容</param>
        /// <param name="aHostSoftware">上位机软件</param>
        /// <param name="aEmbeddedSoftware">嵌入式软件</param>
        public static bool Log2Host(LogLevel aLogLevel, string aContent, HostSoftware aHostSoftware, EmbeddedSoftware aEmbeddedSoftware)
        {
            // Passes the enum values unchanged to LogSystemRef, and returns its result.
            return LogSystemRef.Log2Host(aLogLevel, aContent, aHostSoftware, aEmbeddedSoftware);
        }

        /// <summary>
        /// Like the members after it, a plain forwarder to the LogSystemRef method of matching
        /// name, with no checks of its own.
        /// </summary>
        public static void SetLog2HostParamEx(string embedded_software_name, string host_software_name, string url)
        {
            LogSystemRef.SetLog2HostParamEx(embedded_software_name, host_software_name, url);
        }

        public static void SetLog2HostLevelMapEx(Dictionary<int, int> dict)
        {
            LogSystemRef.SetLog2HostLevelMapEx(dict);
        }

        public static bool Log2HostEx(LogLevel aLogLevel, string aContent)
        {
            return LogSystemRef.Log2HostEx(aLogLevel, aContent);
        }

        public static bool Log2DebugString(string aLogContent)
        {
            return LogSystemRef.Log2DebugString(aLogContent);
        }

        public static bool SetThreadName(string aThreadName)
        {
            return LogSystemRef.SetThreadName(aThreadName);
        }

        public static bool SetSavingLogLevel(LogLevel aLogLevel)
        {
            // Forwards to SetLogLevel; it is separate from the display level set by
            // SetDisplayLogLevel.
            return LogSystemRef.SetLogLevel(aLogLevel);
        }

        /// <summary>
        /// 设置显示日志级
        /// </summary>
        /// <param name="log_level"></param>
        public void SetDisplayLogLevel(LogLevel log_level)
        {
            _mCurDisplayLogLevel = log_level;
        }

        public void SetBackColor(Color color)
        {
            // Only the backgrounds change; the text colours come from the theme, so a dark
            // background needs eDark or custom colours to stay readable.
            BackColor=color;
            _mRtb.BackColor=color;
        }

        public void SetLogColorTheme(LogColorTheme theme)
        {
            // Applied at the next redraw, which only happens once new entries arrive.
            _mCurLogColorTheme = theme;
        }

        public void SetCustomLogColor(CustomLogColor custom_log_color)
        {
            // Replaces the colours read by GetRtfFormatContents; visible at the next redraw.
            _mMsgCaches.mCustomLogColors = custom_log_color;
        }


        public void SetRefreshStatus(bool is_pause_refresh)
        {
            _mIsPauseRefresh = is_pause_refresh;
        }

        /// <summary>
        /// Touches the box directly without Invoke, so it must be called on the UI thread.
        /// </summary>
        public void SetCursorToLatest()
        {
            _mRtb.SelectionStart = _mRtb.TextLength;
            _mRtb.ScrollToCaret();
        }
    }
}
