using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace SingleInstance
{
    /// <summary>
    /// Runs the main form once: a second start, while the first one runs, ends without a window.
    /// The running program holds a loopback port (a named Mutex is not shared between processes
    /// under Mono).
    /// </summary>
    public static class SingleApplication
    {
        private const int Port = 48732;

        public static bool Run(Form form)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                // another instance is running
                form.Dispose();
                return false;
            }

            try
            {
                Application.Run(form);
            }
            finally
            {
                listener.Stop();
            }
            return true;
        }
    }
}
