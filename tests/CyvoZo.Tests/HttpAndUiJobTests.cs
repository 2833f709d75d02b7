/*
 * Checks bcsHTTPServer and bcsHTTPClient over loopback on a free port, the LogServer control that
 * shows and saves messages from the shared bcs queue, and TPasswordInputDialog, which a timer
 * answers while it is modal. Dispose empties the shared queue after each test so leftover messages
 * cannot reach another one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyvoZo;
using Xunit;

public class HttpAndUiJobTests : IDisposable
{
    public void Dispose()
    {
        while (bcs.appGetMessage(out _, out _)) { }
    }

    /// <summary>
    /// Binding to port 0 lets the system pick a free port, and the listener is stopped so the
    /// server can bind that number.
    /// </summary>
    private static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    private static void Pump(int ms)
    {
        // Sleeps 5 ms between rounds of DoEvents until the deadline passes.
        for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(5))
            Application.DoEvents();
    }

    [Fact]
    public void HttpServerHandsThePostBodyToTheCallbackAndSendDataAnswersTheClient()
    {
        int port = FreePort();
        var server = new bcsHTTPServer(port);
        string got = null;
        // The callback receives the body and the client it came from, and the reply is sent back
        // to that same client.
        server.setGetCleintStrSlot((body, client) => { got = body; server.sendData("echo:" + body, client); });
        Assert.True(server.startSever());
        Assert.Equal("echo:{\"a\":1}", bcsHTTPClient.Post("http://127.0.0.1:" + port + "/", "{\"a\":1}"));
        Assert.Equal("{\"a\":1}", got);
        // A second server on a port that is already in use is expected to fail to start.
        Assert.False(new bcsHTTPServer(port).startSever());
        // A client such as curl sends headers and body in one packet, so the callback runs as soon
        // as the connection is accepted; the reply must still find that client.
        for (int i = 0; i < 10; i++)
            using (var client = new TcpClient("127.0.0.1", port))
            {
                byte[] request = Encoding.ASCII.GetBytes("POST / HTTP/1.1\r\nHost: 127.0.0.1\r\nContent-Length: 1\r\n\r\n" + i);
                client.GetStream().Write(request, 0, request.Length);
                // The three-second receive timeout makes a lost reply fail the test instead of
                // hanging it.
                client.ReceiveTimeout = 3000;
                var reply = new StreamReader(client.GetStream()).ReadLine();
                Assert.Equal("HTTP/1.1 200 OK", reply);
            }
    }

    // A GET has no body, and bcsHTTPServer waits for one before it calls back, so Get is checked
    // against HttpListener.
    [Fact]
    public void HttpClientGetReturnsTheResponseBody()
    {
        int port = FreePort();
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        // The thread serves exactly one request and is joined for at most 5 seconds, so the test
        // cannot wait forever.
        var serve = new Thread(() =>
        {
            var ctx = listener.GetContext();
            byte[] reply = Encoding.UTF8.GetBytes("got " + ctx.Request.HttpMethod + " " + ctx.Request.Url.Query);
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        });
        serve.Start();
        try
        {
            Assert.Equal("got GET ?x=1", bcsHTTPClient.Get("http://127.0.0.1:" + port + "/?x=1"));
        }
        finally
        {
            serve.Join(5000);
            listener.Close();
        }
    }

    [Fact]
    public void LogServerShowsBusMessagesColouredByTypeAndSavesThemToAFile()
    {
        string path = Path.Combine(Path.GetTempPath(), "logsrv" + Guid.NewGuid().ToString("N"), "log.txt");
        using (var form = new Form())
        {
            var log = new LogServer();
            form.Controls.Add(log);
            form.Show();
            // The pump inside the try gives the log time to take both messages off the queue
            // before stop is called.
            log.start(0);
            try
            {
                // Type 0 is expected in black and type 1 in red.
                bcs.appShowMessage("plain", 0);
                bcs.appShowMessage("hello", 1);
                Pump(300);
            }
            finally
            {
                log.stop();
            }
            var rtb = (RichTextBox)log.Controls[0];
            int at = rtb.Text.IndexOf(": hello");
            Assert.True(at > 0);
            // Starting two characters after ": " and taking five characters selects exactly the
            // message word.
            rtb.Select(at + 2, 5);
            Assert.Equal(Color.Red.ToArgb(), rtb.SelectionColor.ToArgb());
            rtb.Select(rtb.Text.IndexOf(": plain") + 2, 5);
            Assert.Equal(Color.Black.ToArgb(), rtb.SelectionColor.ToArgb());
            // The folder of this path is never created beforehand, so saving is expected to create
            // it; the second save uses a bare name relative to the working directory and must hold
            // the same lines.
            log.saveLogToFile(path);
            log.saveLogToFile("logsrv-bare.txt");
        }
        string[] lines = File.ReadAllLines(path);
        Directory.Delete(Path.GetDirectoryName(path), true);
        Assert.Equal(lines, File.ReadAllLines("logsrv-bare.txt"));
        File.Delete("logsrv-bare.txt");
        Assert.Contains(lines, l => l.EndsWith(": hello"));
        Assert.Contains(lines, l => l.EndsWith(": plain"));
    }

    private static string AnswerDialog(string text, string button)
    {
        using (var dlg = new TPasswordInputDialog("pw"))
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            // The timer fires inside the dialog's modal loop and stops itself, so it acts only
            // once.
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // The dialog's first control holds the password box and the buttons, which are
                // found by name.
                var panel = dlg.Controls[0];
                if (text != null) panel.Controls["tbPassword"].Text = text;
                if (button != null) ((Button)panel.Controls[button]).PerformClick();
                else dlg.Close();
            };
            timer.Start();
            return dlg.showInputDialog();
        }
    }

    [Fact]
    public void PasswordDialogReturnsTheTypedTextOnOkAndCancelTextOtherwise()
    {
        // OK returns the typed text, while Cancel and closing the window both return the fixed
        // text "Cancel!".
        Assert.Equal("abc123", AnswerDialog("abc123", "btnOk"));
        Assert.Equal("Cancel!", AnswerDialog("abc123", "btnCancel"));
        Assert.Equal("Cancel!", AnswerDialog(null, null));
    }
}
