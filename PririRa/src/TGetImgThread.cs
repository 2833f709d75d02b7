/*
 * Runs a background loop that repeatedly takes and releases a mutex until it is told to stop.
 * GetImgThreadRun starts the thread once, guarded by _isRunning. Stop signals the exit event and
 * waits for the loop to return. ShutThread aborts the thread directly instead.
 */
using CyvoZo;
using PeldaVio;
using System.Linq;
using System.Threading;

namespace PririRa
{
    class TGetImgThread
    {
        public bool _isRunning;
        private Thread _GetImgThread;
        Mutex mutex;
        private AutoResetEvent _exitEvent;
        CameraView cameraView = null;
        public TGetImgThread()
        {
            _isRunning = false;
            mutex = new Mutex();
        }
        private void GetImgProcess()
        {
            while (true)
            {
                Thread.Sleep(1);
                // This waits up to one millisecond; once Stop sets the event, the loop returns and
                // the thread ends, which lets Join complete.
                if (_exitEvent.WaitOne(1)) return;
                try
                {
                    mutex.WaitOne();
                    mutex.ReleaseMutex();
                }
                catch
                {
                    bcs.appShowMessage("get image failed", 1);
                }
            }
        }

        public void SetCameraView(CameraView aCameraView)
        {
            cameraView = aCameraView;
        }

        public void GetImgThreadRun()
        {
            if (_isRunning)
            {

            }
            else
            {
                // Each start gets a new unsignalled event, so the new loop runs until the next
                // Stop.
                _exitEvent = new AutoResetEvent(false);
                _GetImgThread = new Thread(new ThreadStart(GetImgProcess));
                // As a background thread, it does not keep the process alive at exit.
                _GetImgThread.IsBackground = true;
                _GetImgThread.Start();
                _isRunning = true;
            }
        }
        public void Stop()
        {
            if (_isRunning)
            {
                _exitEvent.Set();
                // Join blocks until the loop's next event check sees the signal.
                _GetImgThread.Join();
                _isRunning = false;
            }
        }
        public void ShutThread()
        {
            if (_GetImgThread != null && _GetImgThread.IsAlive)
            {
                _GetImgThread.Abort();
                _GetImgThread = null;
            }
        }
    }
}
