/*
 * Calls a callback repeatedly on a background thread, about every 5 ms, until the object is
 * finalized. The thread starts in the constructor, so the callback runs at once. Stop pauses it
 * with 50 ms idle sleeps, and Start resumes it. The callback runs on the worker thread, not on the
 * caller's.
 */
using System.Threading;

namespace PririRa
{
    class cameraImgUpdateTimer
    {
        public delegate void doUpdateImgFunc();
        //实时更新时候用来刷新图像，不需要线程刷新
        doUpdateImgFunc mDoUpdateImg = null;
        Thread mUpdateImgThread;
        bool mThreadRunSuspend = false;
        bool mThreadRunFlag = false;

        public cameraImgUpdateTimer(doUpdateImgFunc aFunc)
        {
            mThreadRunFlag = true;
            mThreadRunSuspend = false;
            mDoUpdateImg = aFunc;
            // IsBackground means this thread does not keep the process alive at exit.
            mUpdateImgThread = new Thread(this.Run);
            mUpdateImgThread.IsBackground = true;
            mUpdateImgThread.Start();
        }

        ~cameraImgUpdateTimer()
        {
            // Clearing the flag is what lets Run's loop end.
            mThreadRunFlag = false;
        }
        public void Start()//启动线程或者继续运行
        {
            mThreadRunFlag = true;
            mThreadRunSuspend = false;
        }
        public void Stop()//挂起线程
        {
            // Stop keeps the run flag true, so the thread stays alive and only idles; only the
            // finalizer ends the loop.
            mThreadRunFlag = true;
            mThreadRunSuspend = true;
        }

        void Run()
        {
            while (mThreadRunFlag == true)
            {
                if (mThreadRunSuspend == true)
                {
                    Thread.Sleep(50);
                }
                else
                {
                    // The sleep before each call caps the rate near 200 calls a second, less the
                    // time the callback itself takes.
                    Thread.Sleep(5);
                    if (mDoUpdateImg != null)
                    {
                        mDoUpdateImg();
                    }
                }
            }
        }
    }
}
