using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace BMS_Unified
{
    /// <summary>
    /// SerialPort 的安全封装：读写和清缓冲不抛异常，关闭可异步进行。
    /// 串口打开后由自己的后台线程检查接收缓冲，有数据就触发 DataReceived
    /// （Mono 下 SerialPort 不会触发该事件）。
    /// </summary>
    public class SafeSerialPort : SerialPort
    {
        private Thread readerThread;
        private volatile bool readerRunning;

        /// <summary>
        /// This event hides the base one. Handlers added through a SerialPort-typed reference
        /// attach to the base event, which ReaderLoop never raises. Open and Close called through
        /// such a reference also bypass the reader thread.
        /// </summary>
        public new event SerialDataReceivedEventHandler DataReceived;

        /// <summary>
        /// 接收事件由本类的后台线程触发，阈值只在这里保存（Mono 的 SerialPort 不支持设置它）。
        /// </summary>
        public new int ReceivedBytesThreshold { get; set; } = 1;

        public new void Open()
        {
            // base.Open runs first, so a failed open throws before any reader thread starts.
            base.Open();
            readerRunning = true;
            readerThread = new Thread(ReaderLoop) { IsBackground = true, Name = "SafeSerialPort" };
            readerThread.Start();
        }

        public new void Close()
        {
            // The flag is cleared first, so the loop stops at its next check. A pass already in
            // progress is covered by the try block in ReaderLoop.
            readerRunning = false;
            base.Close();
        }

        private void ReaderLoop()
        {
            while (readerRunning)
            {
                bool waiting;
                try
                {
                    // IsOpen and BytesToRead can throw while another thread is closing the port.
                    // That pass is then treated as having no data.
                    waiting = IsOpen && BytesToRead > 0;
                }
                catch
                {
                    waiting = false;
                }
                if (waiting)
                {
                    // The event is raised on this background thread, not the UI thread, and with
                    // null event args. It repeats every 10 ms while unread bytes remain, so a
                    // handler should read what is waiting.
                    DataReceived?.Invoke(this, null);
                }
                // The 10 ms pause limits CPU use and also sets the longest delay before a handler
                // sees new bytes.
                Thread.Sleep(10);
            }
        }

        public bool SafeWrite(byte[] buffer, int offset, int count)
        {
            try
            {
                // false means either the port was closed or Write threw. The exception message
                // goes only to the console.
                if (!IsOpen) return false;
                Write(buffer, offset, count);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[SafeWrite] {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 只读取已到达的字节，不阻塞；无数据或出错时返回 0。
        /// </summary>
        public int SafeRead(byte[] buffer, int offset, int count)
        {
            try
            {
                if (!IsOpen) return 0;
                int available = BytesToRead;
                if (available <= 0) return 0;
                // Reading no more than what is already buffered keeps Read from blocking. The
                // result can be smaller than count.
                return Read(buffer, offset, Math.Min(count, available));
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[SafeRead] {ex.Message}");
                return 0;
            }
        }

        public void SafeDiscardBuffers()
        {
            try
            {
                if (!IsOpen) return;
                DiscardInBuffer();
                DiscardOutBuffer();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[SafeDiscardBuffers] {ex.Message}");
            }
        }

        /// <summary>
        /// 在后台关闭串口，完成后调用 onClosed。
        /// </summary>
        public void CloseAsync(Action onClosed)
        {
            // The reader is told to stop before the close begins.
            readerRunning = false;
            Task.Run(() =>
            {
                try
                {
                    base.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"[CloseAsync] {ex.Message}");
                }
                // onClosed runs on a thread-pool thread, including when Close threw. It must
                // marshal to the UI thread itself before it touches controls.
                onClosed?.Invoke();
            });
        }

        /// <summary>
        /// 关闭后复位：停止接收线程，清掉事件订阅，等待下次 Open。
        /// </summary>
        public void Reset()
        {
            readerRunning = false;
            // Only the handlers of the hiding event are dropped. The port itself is not closed
            // here.
            DataReceived = null;
        }
    }
}
