/*
 * Shared helpers for a Windows Forms application: command-line lookup, debug and message output
 * passed to csUse, time strings, file and process utilities, control value checks, zip packing,
 * event removal by reflection, bitmap resizing and a point-in-polygon test. TEmbeddedExe starts
 * another executable and reparents its main window into a control, retrying from Application.Idle
 * until that window exists and resizing it along with the container. bcsHTTPServer listens on a
 * loopback TCP port and gives each accepted socket its own background receive thread. Each thread
 * hands request bodies, with the client's remote port, to one static callback, and replies go back
 * by that port as minimal HTTP responses. bcsHTTPClient sends blocking GET and JSON POST requests
 * and returns the response text.
 */
namespace CyvoZo;
using BCClrLib.bcclr2cs;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.IO.Compression;

/// <summary>
/// Looks up "key value" pairs in an argument array; setArgs must be called before isSet or
/// getValue, which read mArgs directly.
/// </summary>
public class TCommandParser
{
	private string[] mArgs;
	public void setArgs(string[] Args)
	{
		this.mArgs = Args;
	}
	/// <summary>
	/// A key matches if it appears anywhere inside an argument, and the result is true only for
	/// exactly one match. Example: args {"-port","80","-portB","1"} with key "-port" match twice,
	/// so the result is false. The loop stops before the last element, so a key there, which has no
	/// value after it, is not counted.
	/// </summary>
	public bool isSet(string key)
	{
		int matchCount = 0;
		for (int i = 0; i < mArgs.Count() - 1; i++)
		{
			string arg = this.mArgs[i];
			if (arg.IndexOf(key) != -1)
			{
				matchCount++;
			}
		}
		if (matchCount == 1)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	/// <summary>
	/// Returns the element after the first argument containing key, or "" when isSet fails.
	/// Example: {"-n","5"} with key "-n" returns "5".
	/// </summary>
	public string getValue(string key)
	{
		if (!this.isSet(key))
		{
			return "";
		}
		for (int i = 0; i < mArgs.Count() - 1; i++)
		{
			string arg = this.mArgs[i];
			if (arg.IndexOf(key) != -1)
			{
				return this.mArgs[i + 1];
			}
		}
		return "";
	}
}
public static class bcs
{
	[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
	static extern void OutputDebugString(string message);
	/// <summary>
	/// Every message goes to the Windows debug output with the same fixed prefix.
	/// </summary>
	public static void outputDebugString(string msg)
	{
		bcs.OutputDebugString("EVVIZA---" + msg);
	}
	public static void appShowMessage(string msg, int type = 0)
	{
		csUse.APPshowMessage(msg, type);
	}

	/// <summary>
	/// The address of a local int is passed so the native call can fill in the type; the result is
	/// true only when that call wrote something other than -1.
	/// </summary>
	public static bool appGetMessage(out string aMsg, out int type)
	{
		aMsg = "";
		type = -1;
		int nativeType = -1;
		unsafe
		{
			aMsg = csUse.APPgetMessage(&nativeType);
			type = nativeType;
		}
		return type != -1;
	}
	/// <summary>
	/// Each part reads the clock separately, and "hh" is the 12-hour hour. Type 0 gives
	/// "(yyyy-MM-dd hh:mm:ss)", 1 gives "yyyy-MM-dd-hh-mm-ss", 2 gives the digits run together, and
	/// 3 to 5 give only the year, month or day. Any other type falls through to "hh-mm-ss".
	/// </summary>
	public static string getCurrentTime(int type)
	{
		if (type == 0)
		{
			return "(" + DateTime.Now.ToString("yyyy-MM-dd") + " " + DateTime.Now.ToString("hh:mm:ss") + ")";
		}
		else if (type == 1)
		{
			return DateTime.Now.ToString("yyyy-MM-dd") + "-" + DateTime.Now.ToString("hh-mm-ss");
		}
		else if (type == 2)
		{
			string time = DateTime.Now.ToString("yyyy");
			time += DateTime.Now.ToString("MM");
			time += DateTime.Now.ToString("dd");
			time += DateTime.Now.ToString("hh");
			time += DateTime.Now.ToString("mm");
			time += DateTime.Now.ToString("ss");
			return time;
		}
		else if (type == 3)
		{
			return System.DateTime.Now.ToString("yyyy");
		}
		else if (type == 4)
		{
			return System.DateTime.Now.ToString("MM");
		}
		else if (type == 5)
		{
			return System.DateTime.Now.ToString("dd");
		}
		string _time = DateTime.Now.ToString("hh-mm-ss");
		return _time;
	}

	/// <summary>
	/// suffix is compared exactly, and case-sensitively, with Path.GetExtension, so it must include
	/// the dot, such as ".txt"; "" keeps every file. A missing path yields an empty list. With
	/// needSubDir, each subdirectory's files are appended after the directory's own files,
	/// recursively.
	/// </summary>
	public static List<string> getFileList(string path, string suffix, bool needSubDir = false)
	{
		List<string> result = new List<string>();
		if (Directory.Exists(path))
		{
			string[] files = Directory.GetFiles(path);
			for (int i = 0; i < files.Count(); i++)
			{
				if (suffix != "")
				{
					string extension = System.IO.Path.GetExtension(files[i]);
					if (suffix == extension)
					{
						result.Add(files[i]);
					}
				}
				else
				{
					result.Add(files[i]);
				}
			}
			if (needSubDir)
			{
				string[] directories = Directory.GetDirectories(path);
				for (int i = 0; i < directories.Count(); i++)
				{
					result.AddRange(bcs.getFileList(directories[i], suffix, needSubDir));
				}
			}
		}
		return result;
	}
	public static bool IsProcessStarted(string processName)
	{
		Process[] processesByName = Process.GetProcessesByName(processName);
		return processesByName.Length != 0;
	}
	/// <summary>
	/// Returns false without starting anything when the file does not exist.
	/// </summary>
	public static bool OpenProcess(string pathName)
	{
		bool result;
		if (!System.IO.File.Exists(pathName))
		{
			result = false;
		}
		else
		{
			Process.Start(pathName);
			result = true;
		}
		return result;
	}
	/// <summary>
	/// Waits for each process to exit, so every match found at the call has ended when this
	/// returns.
	/// </summary>
	public static void KillProcess(string processName)
	{
		Process[] processesByName = Process.GetProcessesByName(processName);
		foreach (Process process in processesByName)
		{
			if (!process.HasExited)
			{
				process.Kill();
				process.WaitForExit();
			}
		}
	}
	/// <summary>
	/// Clamps aValue into the control's range. Example: with Minimum 0 and Maximum 100, 150 gives
	/// 100, -5 gives 0 and 42.5 gives 42.5.
	/// </summary>
	public static decimal CheckControlValue(double aValue, NumericUpDown aControl)
	{
		decimal result;
		if (aControl.Minimum > (decimal)aValue)
		{
			result = aControl.Minimum;
		}
		else
		{
			if (aControl.Maximum < (decimal)aValue)
			{
				result = aControl.Maximum;
			}
			else
			{
				result = (decimal)aValue;
			}
		}
		return result;
	}
	/// <summary>
	/// Returns false for an empty list or when aValue exceeds Items.Count; otherwise returns true.
	/// </summary>
	public static bool CheckControlValue(int aValue, ComboBox aControl)
	{
		bool result;
		if (aControl.Items.Count == 0)
		{
			result = false;
		}
		else
		{
			if (aControl.Items.Count < aValue)
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		return result;
	}
	/// <summary>
	/// Marking wheel events as handled keeps scrolling from changing NumericUpDown and ComboBox
	/// values. Other children are searched recursively, so nested panels are covered as well. A
	/// non-Control argument does nothing.
	/// </summary>
	public static void SetMouseWheelDisable(object aFatherControl = null)
	{
		if (!(aFatherControl is Control))
		{
			return;
		}
		foreach (object child in ((Control)aFatherControl).Controls)
		{
			if (child is NumericUpDown)
			{
				((NumericUpDown)child).MouseWheel += delegate (object sender, MouseEventArgs e)
				{
					((HandledMouseEventArgs)e).Handled = true;
				};
			}
			else
			{
				if (child is ComboBox)
				{
					((ComboBox)child).MouseWheel += delegate (object sender, MouseEventArgs e)
					{
						((HandledMouseEventArgs)e).Handled = true;
					};
				}
				else
				{
					bcs.SetMouseWheelDisable(child);
				}
			}
		}
	}
	/// <summary>
	/// Does nothing unless the target ends exactly in ".zip". ZipFile.Open in Create mode creates a
	/// new file and throws if the target already exists.
	/// </summary>
	public static void compressFilesAndFolders(string destinationZipPath, string[] aFolderPaths = null, string[] aFilePaths = null)
	{
		if (System.IO.Path.GetExtension(destinationZipPath) == ".zip")
		{
			try
			{
				using (ZipArchive zipArchive = ZipFile.Open(destinationZipPath, ZipArchiveMode.Create))
				{
					// The staging folder is relative to the current directory and is deleted
					// before and after packing.
					string offsetFolder = "tmpCompress";
					if (Directory.Exists(offsetFolder))
					{
						Directory.Delete(offsetFolder, true);
					}
					if (aFilePaths != null)
					{
						foreach (string filePath in aFilePaths)
						{
							if (File.Exists(filePath))
							{
								string entryName = System.IO.Path.GetFileName(filePath);
								string stagedPath = offsetFolder + System.IO.Path.DirectorySeparatorChar.ToString() + entryName;
								Directory.CreateDirectory(System.IO.Path.GetDirectoryName(stagedPath));
								File.Copy(filePath, stagedPath);
								// Loose files become entries named by their file name alone, read
								// from the original path. Two inputs with the same name make
								// File.Copy into the staging folder throw, because it does not
								// overwrite.
								zipArchive.CreateEntryFromFile(filePath, entryName);
							}
						}
					}
					if (aFolderPaths != null)
					{
						foreach (string folderPath in aFolderPaths)
						{
							if (Directory.Exists(folderPath))
							{
								string folderName = System.IO.Path.GetFileName(folderPath);
								string entryPrefix = folderName + System.IO.Path.DirectorySeparatorChar.ToString();
								foreach (string folderFile in Directory.GetFiles(folderPath, "*", SearchOption.AllDirectories))
								{
									if (File.Exists(folderFile))
									{
										// This assumes folderPath has no trailing separator.
										// Example: folder "C:\data" and file "C:\data\a\b.txt"
										// give relative path "a\b.txt" and entry "data\a\b.txt".
										string relativePath = folderFile.Substring(folderPath.Length + 1);
										string fileName = entryPrefix + relativePath;
										string stagedFile = offsetFolder + System.IO.Path.DirectorySeparatorChar.ToString() + relativePath;
										Directory.CreateDirectory(System.IO.Path.GetDirectoryName(stagedFile));
										// Staged copies overwrite each other across folders, which
										// is harmless because each entry is written from its copy
										// straight away.
										File.Copy(folderFile, stagedFile, true);
										zipArchive.CreateEntryFromFile(stagedFile, fileName);
									}
								}
							}
						}
					}
					if (Directory.Exists(offsetFolder))
					{
						Directory.Delete(offsetFolder, true);
					}
				}
			}
			catch (Exception ex)
			{
				// The error is shown as message type 1 and then rethrown to the caller.
				bcs.appShowMessage(ex.Message, 1);
				throw;
			}
		}
	}

	/// <summary>
	/// Reads the component's non-public Events list and looks up aEventType as a static non-public
	/// field declared on Control itself, which serves as the key in that list. Every delegate
	/// stored under the key is removed. If the property or field is not found, nothing happens.
	/// </summary>
	public static void clearEvents(object aObj, string aEventType)
	{
		PropertyInfo property = aObj.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
		if (property != null)
		{
			EventHandlerList eventHandlerList = (EventHandlerList)property.GetValue(aObj, null);
			FieldInfo field = typeof(Control).GetField(aEventType, BindingFlags.Static | BindingFlags.NonPublic);
			if (field != null)
			{
				Delegate handlers = eventHandlerList[field.GetValue(aObj)];
				if (handlers != null)
				{
					foreach (Delegate handler in handlers.GetInvocationList())
					{
						eventHandlerList.RemoveHandler(field.GetValue(null), handler);
					}
				}
			}
		}
	}
	/// <summary>
	/// Stretches the image to exactly aWidth by aHeight, ignoring aspect ratio. The caller owns the
	/// new bitmap, and aImg is left untouched.
	/// </summary>
	public static Bitmap resizeBitmap(Bitmap aImg, int aWidth, int aHeight)
	{
		Bitmap bitmap = new Bitmap(aWidth, aHeight);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(aImg, new Rectangle(0, 0, aWidth, aHeight));
		}
		return bitmap;
	}
	/// <summary>
	/// Cross product of (p1-p0) and (p2-p0), whose sign gives the turn direction. Example: p0
	/// (0,0), p1 (1,0) and p2 (0,1) give 1*1 - 0*0 = 1.
	/// </summary>
	private static double multiply(PointF p1, PointF p2, PointF p0)
	{
		return (p1.X - p0.X) * (p2.Y - p0.Y) - (p2.X - p0.X) * (p1.Y - p0.Y);
	}
	/// <summary>
	/// Segment p0-p1 meets segment p2-p3 when their bounding boxes overlap and each segment's end
	/// points lie on opposite sides of the other, or on its line. Because the tests use &gt;= 0,
	/// touching counts as crossing.
	/// </summary>
	private static bool judge(PointF p0, PointF p1, PointF p2, PointF p3)
	{
		return Math.Max(p0.X, p1.X) >= Math.Min(p2.X, p3.X) && Math.Max(p2.X, p3.X) >= Math.Min(p0.X, p1.X) && Math.Max(p0.Y, p1.Y) >= Math.Min(p2.Y, p3.Y) && Math.Max(p2.Y, p3.Y) >= Math.Min(p0.Y, p1.Y) && bcs.multiply(p2, p1, p0) * bcs.multiply(p1, p3, p0) >= 0.0 && bcs.multiply(p0, p3, p2) * bcs.multiply(p3, p1, p2) >= 0.0;
	}
	/// <summary>
	/// Ray casting: a horizontal segment runs from the point to past the rightmost vertex, and an
	/// odd number of edge crossings means inside. Example: for the square
	/// (0,0),(10,0),(10,10),(0,10) and point (5,5), the ray to (20,5) crosses only the edge at
	/// x=10, so the result is true.
	/// </summary>
	public static bool isInPolygonContour(List<PointF> aPoints, PointF aSrcP)
	{
		bool result;
		if (aPoints.Count == 0)
		{
			result = false;
		}
		else
		{
			PointF point = default(PointF);
			point.X = aSrcP.X;
			point.Y = aSrcP.Y;
			int count = aPoints.Count;
			float rayEndX = aPoints.Max((PointF p) => p.X);
			rayEndX += 10f;
			int crossings = 0;
			for (int i = 0; i < aPoints.Count(); i++)
			{
				PointF rayEnd = default(PointF);
				rayEnd.X = rayEndX;
				rayEnd.Y = aSrcP.Y;
				// The modulo joins the last vertex back to the first, closing the contour.
				if (bcs.judge(point, rayEnd, aPoints[i], aPoints[(i + 1) % count]))
				{
					crossings++;
				}
			}
			if (crossings % 2 == 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		return result;
	}
	/// <summary>
	/// Hosts another program's main window inside a control. The process starts minimized; the
	/// window is then reparented, given a plain visible style, maximized and sized to the
	/// container. Application.Idle retries the embedding until the process has a main window
	/// handle.
	/// </summary>
	public class TEmbeddedExe
	{
		[DllImport("User32.dll")]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);
		[DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		[DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, int dwNewLong);
		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, int dwNewLong);
		private const int WS_THICKFRAME = 262144;
		private const int WS_BORDER = 8388608;
		private const int GWL_STYLE = -16;
		private const int WS_CAPTION = 12582912;
		private const int WS_VISIBLE = 268435456;
		/// <summary>
		/// The SizeChanged subscription keeps the embedded window filling the control whenever the
		/// control is resized.
		/// </summary>
		public void LoadEXE(Control control, string exepath)
		{
			this.ContainerControl = control;
			control.SizeChanged += new EventHandler(this.Control_SizeChanged);
			ProcessStartInfo psi = new ProcessStartInfo(exepath);
			psi.WindowStyle = ProcessWindowStyle.Minimized;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = false;
			this.proApp = Process.Start(psi);
			// Right after Start the main window usually does not exist yet, so the Idle handler
			// keeps trying after this first attempt.
			Application.Idle += new EventHandler(Application_Idle);
			EmbedProcess(proApp, control);
		}

		public void LoadEXE(Control control, string exepath, string[] args)
		{
			if (args.Length == 0)
			{
				this.LoadEXE(control, exepath);
				return;
			}
			if (!File.Exists(exepath))
			{
				bcs.appShowMessage("找不到路径:" + exepath, 1);
				return;
			}
			// Arguments are joined with single spaces and no quoting, so an argument that contains
			// spaces reaches the child as several.
			string argStr = "";
			foreach (string arg in args)
			{
				argStr += arg + " ";
			}
			argStr = argStr.Trim();
			this.ContainerControl = control;
			control.SizeChanged += new EventHandler(this.Control_SizeChanged);
			ProcessStartInfo psi = new ProcessStartInfo(exepath, argStr);
			psi.WindowStyle = ProcessWindowStyle.Minimized;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = false;
			proApp = Process.Start(psi);
			Application.Idle += new EventHandler(Application_Idle);
			EmbedProcess(proApp, control);
		}
		public void LoadEXE(Form form, string exepath)
		{
			this.ContainerControl = form;
			form.SizeChanged += new EventHandler(this.Control_SizeChanged);
			this.proApp = new Process();
			this.proApp.StartInfo.UseShellExecute = false;
			this.proApp.StartInfo.CreateNoWindow = false;
			this.proApp.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
			this.proApp.StartInfo.FileName = exepath;
			// The only argument passed to the child is this process's id.
			this.proApp.StartInfo.Arguments = Process.GetCurrentProcess().Id.ToString();
			this.proApp.Start();
			Application.Idle += new EventHandler(Application_Idle);
			EmbedProcess(proApp, form);
		}
		private IntPtr WindowHandle = IntPtr.Zero;
		private Process proApp = null;
		private Control ContainerControl = null;
		/// <summary>
		/// Chooses the SetWindowLong entry point by pointer size: 4 bytes means a 32-bit process.
		/// </summary>
		private IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong)
		{
			if (IntPtr.Size == 4)
			{
				return SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
			}
			return SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
		}
		/// <summary>
		/// Unsubscribes itself once the process is gone or its window has been embedded. A new
		/// delegate removes the old one because delegates on the same target and method compare
		/// equal.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			if (this.proApp == null || this.proApp.HasExited)
			{
				this.proApp = null;
				Application.Idle -= new EventHandler(Application_Idle);
				return;
			}
			if (this.proApp.MainWindowHandle == IntPtr.Zero) return;
			Application.Idle -= new EventHandler(Application_Idle);
			EmbedProcess(proApp, this.ContainerControl);
		}
		private void EmbedProcess(Process app, Control control)
		{
			if (app != null && app.MainWindowHandle != IntPtr.Zero && control != null)
			{
				try
				{
					SetParent(app.MainWindowHandle, control.Handle);
					// Replacing the whole style with WS_VISIBLE drops the caption, border and
					// sizing frame.
					SetWindowLong(new HandleRef(this, app.MainWindowHandle), GWL_STYLE, WS_VISIBLE);
					// 3 is the Win32 show command for maximizing.
					ShowWindow(app.MainWindowHandle, 3);
					MoveWindow(app.MainWindowHandle, 0, 0, control.Width, control.Height, true);
				}
				catch (Exception ex)
				{
					System.Console.WriteLine(ex.Message);
				}
			}
		}
		/// <summary>
		/// Only moves the window once a process and its handle exist.
		/// </summary>
		private void Control_SizeChanged(object sender, EventArgs e)
		{
			if (this.proApp == null)
			{ }
			else
              if (this.proApp.MainWindowHandle != IntPtr.Zero && this.ContainerControl != null)
			{
				MoveWindow(proApp.MainWindowHandle, 0, 0, this.ContainerControl.Width, this.ContainerControl.Height, true);
			}
		}

	}
}
/// <summary>
/// Plain value holder whose constructor sets the defaults; showFrameRate and lowPixelScale start at
/// 1 and isNeedGetImg starts true.
/// </summary>
public class TCameraPara
{

	public int exploreTime;

	public int gain;

	public int gamma;

	public int brightness;

	public int showFrameRate;

	public int rotation;

	public bool needReverseX;

	public bool needShowLowPixel;

	public int lowPixelScale;

	public bool isAutoExposureModel;
	public bool isNeedGetImg;
	public double pixelLength;

	public TCameraPara()
	{
		this.exploreTime = 0;
		this.gain = 0;
		this.gamma = 0;
		this.brightness = 0;
		this.showFrameRate = 1;
		this.rotation = 0;
		this.needReverseX = false;
		this.needShowLowPixel = false;
		this.lowPixelScale = 1;
		this.isAutoExposureModel = false;
		this.isNeedGetImg = true;
		this.pixelLength = 0.0;
	}
}
class bcsHTTPServer
{
	public delegate void getCleintStrSlot(string aStr, int aPort);
	private int mIPort = 6678;
	private System.Net.IPAddress mIPAdress = new(new byte[] { 127, 0, 0, 1 });
	private int mMaxBufferSize = 8192;

	private System.Net.Sockets.Socket mSoket = null;
	private System.Threading.Thread mAcceptThread = null;

	private List<TReceiveThread> mReceiveThreads = new();
	private class TReceiveThread
	{
		/// <summary>
		/// Static, so one callback is shared by every connection of every server instance; it runs
		/// on the receive thread.
		/// </summary>
		public static getCleintStrSlot getCleintStr;

		private int mPort = 0;
		private System.Net.Sockets.Socket mSocket;
		private System.Threading.Thread mReceiveThread = null;
		/// <summary>
		/// Set when a header arrived with no body, so the next chunk without "HTTP" is taken as
		/// that body.
		/// </summary>
		private bool mIsHttpHead = false;
		private int mBufferSize = 8192;
		public void start(System.Net.Sockets.Socket aSocket)
		{
			mSocket = aSocket;
			// The client's remote port is its id; sendData picks the connection by this number.
			// It is set before the receive thread starts, which hands it to the callback.
			mPort = ((System.Net.IPEndPoint)mSocket.RemoteEndPoint).Port;
			mReceiveThread = new System.Threading.Thread(doReceiveWork);
			mReceiveThread.IsBackground = true;
			mReceiveThread.Start();
		}

		public bool isConnected()
		{
			return mSocket != null && mSocket.Connected;
		}
		public int IPcom
		{
			get { return mPort; }
			set { mPort = value; }
		}
		public int BufferSize
		{
			get { return mBufferSize; }
			set { mBufferSize = value; }
		}
		/// <summary>
		/// Content-Length is counted in Encoding.Default bytes, the same encoding serverWrite uses
		/// to send, so the two always agree.
		/// </summary>
		public bool serverWriteHTTP(string aReplyMsg)
		{
			string httpResponse = "";

			httpResponse += "HTTP/1.1 200 OK";
			httpResponse += "\r\n";
			httpResponse += "Content-Length: " + System.Text.Encoding.Default.GetByteCount(aReplyMsg).ToString() + "\r\n";
			httpResponse += "\r\n";
			httpResponse += aReplyMsg.ToString();

			return this.serverWrite(httpResponse);
		}

		/// <summary>
		/// Allocates a fresh buffer for each read. A zero-length read means the peer closed, and a
		/// SocketException also ends the thread after closing the socket. Chunks that are not HTTP
		/// are reported and skipped, and empty bodies are not passed on.
		/// </summary>
		void doReceiveWork()
		{
			while (true)
			{
				try
				{
					byte[] buffer = new byte[mBufferSize];
					int len = mSocket.Receive(buffer, System.Net.Sockets.SocketFlags.None);
					if (len == 0)
					{
						mSocket.Close();
						return;
					}

					string tmpStr = System.Text.Encoding.UTF8.GetString(buffer, 0, len);

					string reStr = "";

					if (!dealHttpStr(tmpStr, ref reStr))
					{
						bcs.appShowMessage("非http 通信" + tmpStr, 1);
						continue;
					}
					if (reStr.Length == 0)
					{ continue; }

					getCleintStr(reStr, mPort);

				}
				catch (System.Net.Sockets.SocketException ex)
				{
					bcs.appShowMessage(ex.Message, 0);
					bcs.appShowMessage("[监听异常，退出某一个客户端的连接]", 0);
					mSocket.Close();
					return;
				}

			}
		}

		/// <summary>
		/// "HTTP" must appear after position 0, as in a request line like "POST / HTTP/1.1".
		/// Example: "POST / HTTP/1.1\r\nHost: a\r\n\r\n{"x":1}" yields {"x":1}.
		/// </summary>
		private bool dealHttpStr(string aStr, ref string aMsg)
		{
			int httpIndex = aStr.IndexOf("HTTP", 0);
			if (httpIndex > 0)
			{
				string commandMsg = getClientCommandStr(aStr);
				if (commandMsg.Length == 0)
				{
					mIsHttpHead = true;
					aMsg = "";
					return true;
				}
				else
				{
					aMsg = commandMsg;
					return true;
				}
			}
			if (mIsHttpHead)
			{
				mIsHttpHead = false; aMsg = aStr; return true;
			}
			else return false;

		}

		/// <summary>
		/// Returns the text after the last blank line, or "" if there is no blank line.
		/// </summary>
		private string getClientCommandStr(string aMsg)
		{
			string reStr = "";
			int index = aMsg.LastIndexOf("\r\n\r\n");
			if (index != -1)
			{
				reStr = aMsg.Substring(index + 4, aMsg.Length - index - 4);
				return reStr;
			}
			else return reStr;

		}
		private bool serverWrite(string aStr)
		{
			if (mSocket.Connected)
			{
				var httpBuffer = System.Text.Encoding.Default.GetBytes(aStr);
				mSocket.Send(httpBuffer);
				return true;
			}
			return false;
		}
	}

	public bcsHTTPServer()
	{

	}
	public bcsHTTPServer(int aIPCom)
	{
		mIPort = aIPCom;
	}

	/// <summary>
	/// The TcpListener start and stop throws if the port is already taken. In that case the catch
	/// reports it and returns false before the real socket is bound.
	/// </summary>
	public bool startSever()
	{
		try
		{
			System.Net.Sockets.TcpListener testSoket = new(mIPAdress, mIPort);
			testSoket.Start();
			testSoket.Stop();

			mSoket = new System.Net.Sockets.Socket(mIPAdress.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
			System.Net.IPEndPoint point = new System.Net.IPEndPoint(mIPAdress, mIPort);
			mSoket.Bind(point);
			// A backlog of 0 lets the system choose its minimum queue of pending connections.
			mSoket.Listen(0);

			mAcceptThread = new System.Threading.Thread(doAcceptWork);
			mAcceptThread.IsBackground = true;
			mAcceptThread.Start();

			bcs.appShowMessage("通信线程：" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(), 0);
			bcs.appShowMessage("服务器已经启动!", 0);

			return true;

		}
		catch (System.Exception)
		{
			string str = "已经监听了!";
			bcs.appShowMessage(str, 1);
			return false;
		}

	}
	/// <summary>
	/// Replies through the first connected client whose remote port equals aPort, and returns false
	/// if none matches.
	/// </summary>
	public bool sendData(string aReplyStr, int aPort)
	{
		for (int i = 0; i < mReceiveThreads.Count; i++)
		{
			if (mReceiveThreads[i].isConnected())
			{
				if (mReceiveThreads[i].IPcom == aPort)
				{
					return mReceiveThreads[i].serverWriteHTTP(aReplyStr);
				}
			}
		}
		return false;

	}
	public void setGetCleintStrSlot(getCleintStrSlot aGetCleintStrSlot)
	{
		TReceiveThread.getCleintStr = aGetCleintStrSlot;
	}
	public System.Net.IPAddress IPAdress { get => mIPAdress; set => mIPAdress = value; }
	public int IPcom { get => mIPort; set => mIPort = value; }
	public int MaxBufferSize { get => mMaxBufferSize; set => mMaxBufferSize = value; }

	/// <summary>
	/// Blocks in Accept forever on its background thread, which ends with the process.
	/// </summary>
	private void doAcceptWork()
	{
		while (true)
		{
			System.Net.Sockets.Socket clientSocket = mSoket.Accept();

			bcs.appShowMessage("接收到新的客户端连接", 0);

			TReceiveThread receiveThread = new TReceiveThread();
			receiveThread.BufferSize = mMaxBufferSize;
			// Listed before its thread starts, so a reply sent from the first callback finds it.
			// Connections are never removed from the list; sendData skips those no longer
			// connected.
			mReceiveThreads.Add(receiveThread);
			receiveThread.start(clientSocket);
		}

	}
}
/// <summary>
/// Blocking helpers that return the whole response body decoded as UTF-8. Error status codes
/// surface as WebException from GetResponse.
/// </summary>
class bcsHTTPClient
{
	static public string Get(string aUrl)
	{
		System.Net.HttpWebRequest request;
		//创建一个HTTP请求
		request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(aUrl);
		// No proxy and no keep-alive, so each call opens and closes its own connection; gzip
		// responses are decompressed automatically.
		request.Proxy = null;
		request.KeepAlive = false;
		
		request.Method = "GET";
		request.ContentType = "application/x-www-form-urlencoded";
		request.AutomaticDecompression = System.Net.DecompressionMethods.GZip;//启用GZIP压缩
	
		//获取被请求服务器的响应
		HttpWebResponse response = (HttpWebResponse)request.GetResponse();
		Stream stream = response.GetResponseStream();
		

		//读取返回的信息
		StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
		string result = streamReader.ReadToEnd();
		
		streamReader.Close();
		stream.Close();
		
		if (response != null) response.Close();
		if (request != null) request.Abort();
		
	
		return result;

	}
	/// <summary>
	/// Sends aData as a UTF-8 JSON body and returns the reply text.
	/// </summary>
	static public string Post(string aUrl, string aData, string aReferer = "")
	{
		System.Net.HttpWebRequest request;
		//创建一个HTTP请求
		request = (HttpWebRequest)WebRequest.Create(aUrl);
		request.Method = "POST";
		request.Referer = aReferer;
		byte[] postData = Encoding.UTF8.GetBytes(aData);
		request.ContentType = "application/json; charset=UTF-8";
		// ContentLength must be set before the request stream is opened, and the body is written
		// before GetResponse sends the request.
		request.ContentLength = postData.Length;

		Stream newStream = request.GetRequestStream();
		newStream.Write(postData, 0, postData.Length);

		HttpWebResponse response = (HttpWebResponse)request.GetResponse();
		StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
		string result = reader.ReadToEnd();
		reader.Close();
		newStream.Close();

		if (response != null) response.Close();
		if (request != null) request.Abort();

		return result;
	}
}
