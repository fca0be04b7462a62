// Stands in for the S7 PLC driver library (namespace S7) and for the Siemens S7 PLC itself, a device: the driver
// talks a plain line protocol over TCP ("READ DB1.DBW2" answered by the value) to the stand-in PLC below, which
// serves the values it was given. Port 102 unless the setting S7_PORT (environment) names another.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace S7
{
    public enum CPU_Type
    {
        S7300
    }

    public enum ErrorCode
    {
        NoError = 0,
        ConnectionError = 1,
        WrongVarFormat = 10
    }

    public class PLC
    {
        // DB<n>.DBX<byte>.<bit>, DB<n>.DBB<byte>, DB<n>.DBW<byte>, DB<n>.DBD<byte>
        static readonly Regex AddressFormat = new Regex(@"^DB\d+\.DB(X\d+\.[0-7]|[BWD]\d+)$");

        string ip;
        TcpClient client;
        StreamReader reader;
        StreamWriter writer;

        /// <summary>
        /// The CPU type, rack and slot are ignored here; the real driver sends them in its
        /// connection request, and this one keeps only the address.
        /// </summary>
        public PLC(CPU_Type cpu, string ip, short rack, short slot)
        {
            this.ip = ip;
        }

        public static int Port
        {
            get
            {
                string port = Environment.GetEnvironmentVariable("S7_PORT");
                return string.IsNullOrEmpty(port) ? 102 : int.Parse(port);
            }
        }

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public ErrorCode Open()
        {
            try
            {
                client = new TcpClient();
                if (!client.ConnectAsync(ip, Port).Wait(3000))
                {
                    Close();
                    return ErrorCode.ConnectionError;
                }
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 3000;
                reader = new StreamReader(stream);
                writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\n" };
                return ErrorCode.NoError;
            }
            catch (Exception)
            {
                Close();
                return ErrorCode.ConnectionError;
            }
        }

        public void Close()
        {
            if (client != null)
                client.Close();
            client = null;
        }

        public object Read(string variable)
        {
            string address = variable.ToUpper().Replace(" ", "");
            if (!AddressFormat.IsMatch(address))
                return ErrorCode.WrongVarFormat;

            writer.WriteLine("READ " + address);
            string answer = reader.ReadLine();
            if (answer == null)
                throw new IOException("The PLC closed the connection");

            if (address.Contains(".DBX"))
                return answer == "1" || answer.ToLower() == "true";
            // Bit addresses give bool, as in the S7 library, but every byte, word and double-word
            // address gives a double here, where the library gives byte, ushort and uint values.
            return double.Parse(answer, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The stand-in PLC: answers "READ address" with the value it holds for it (0 if it was given none).</summary>
    public class PlcStandIn
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        TcpListener listener;

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Listens on loopback; port 0 takes a free one (see Port).</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    // stopped
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    StreamReader reader = new StreamReader(client.GetStream());
                    StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Split(' ');
                        string value;
                        lock (Values)
                        {
                            if (words.Length != 2 || !Values.TryGetValue(words[1], out value))
                                value = "0";
                        }
                        writer.WriteLine(value);
                    }
                }
                catch (IOException)
                {
                    // the driver went away
                }
            }
        }
    }
}
