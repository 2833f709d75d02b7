// CyvoZo's utilities in a small WinForms program: the message-bus console (LogServer), a local
// HTTP command server and its client, the password dialog, and the file and zip helpers.
// Start with "-port N" to choose the server port (default 7801), or with "plot" for the live plot.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyvoZo;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "plot")
        {
            PlotExample.Run();
            return;
        }
        var parser = new TCommandParser();
        parser.setArgs(args);
        int port = parser.isSet("-port") ? int.Parse(parser.getValue("-port")) : 7801;

        var form = new Form { Text = "CyvoZo example", ClientSize = new Size(640, 360) };
        var console = new LogServer { Dock = DockStyle.Fill };
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        void AddButton(string text, Action click)
        {
            var b = new Button { Text = text, AutoSize = true };
            b.Click += (s, e) => click();
            bar.Controls.Add(b);
        }
        form.Controls.Add(console);
        form.Controls.Add(bar);

        // The server hands each POST body to the callback, which answers that client.
        var server = new bcsHTTPServer(port);
        server.setGetCleintStrSlot((body, client) =>
        {
            bcs.appShowMessage("server got: " + body, 3);
            server.sendData("done " + body, client);
        });
        server.startSever();
        string url = "http://127.0.0.1:" + port + "/";
        AddButton("POST a command", () => bcs.appShowMessage("client got: " + bcsHTTPClient.Post(url, "detect " + bcs.getCurrentTime(6)), 2));
        AddButton("Password", () =>
        {
            string pw = new TPasswordInputDialog("Password").showInputDialog(form);
            bcs.appShowMessage(pw == "Cancel!" ? "password cancelled" : "password of " + pw.Length + " characters", pw == "Cancel!" ? 1 : 2);
        });
        AddButton("Zip its DLLs", () =>
        {
            var dlls = bcs.getFileList(AppDomain.CurrentDomain.BaseDirectory, ".dll");
            string zip = Path.Combine(Path.GetTempPath(), "cyvozo-" + bcs.getCurrentTime(2) + ".zip");
            bcs.compressFilesAndFolders(zip, null, dlls.ToArray());
            bcs.appShowMessage(dlls.Count + " files zipped into " + zip, 2);
        });
        AddButton("Save console", () =>
        {
            console.saveLogToFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "console.txt"));
            bcs.appShowMessage("console saved to log/console.txt next to the program", 0);
        });

        form.Shown += (s, e) =>
        {
            console.start(0);
            bcs.appShowMessage("HTTP server on " + url + " (try: curl -d hello " + url + ")", 0);
        };
        form.FormClosed += (s, e) => console.stop();
        Application.Run(form);
    }
}
