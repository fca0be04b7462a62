// Test helper: a small Modbus TCP device on loopback port 502 (the port the server polls) that answers
// "read holding registers" (function 3) from the registers it was given.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Serves one poller connection at a time, on a background thread, until Dispose.
/// </summary>
class ModbusTestServer : IDisposable
{
    /// <summary>
    /// The port is fixed, so only one instance can listen at once; Start throws a SocketException
    /// if the port is taken.
    /// </summary>
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 502);
    readonly ushort[] registers;

    public ModbusTestServer(params ushort[] registers)
    {
        this.registers = registers;
        listener.Start();
        // A background thread, so it doesn't keep the test process alive.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                // After one client disconnects, the next is accepted.
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Answer(client.GetStream());
                    }
                    catch (IOException)
                    {
                        // the poller went away
                    }
                }
            }
        }
        catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
        {
            // stopped
        }
    }

    /// <summary>
    /// Each request is read as a fixed 12-byte frame: the 7-byte header (transaction id, protocol
    /// id, length, unit id), then function code, start register and count. The function code is not
    /// checked: every request is answered as function 3.
    /// </summary>
    void Answer(NetworkStream stream)
    {
        byte[] request = new byte[12];
        while (Fill(stream, request))
        {
            // Start register and count are big-endian.
            int start = (request[8] << 8) | request[9];
            int count = (request[10] << 8) | request[11];
            // The header, function code and byte count take 9 bytes, followed by two bytes per
            // register; for a count of 2 that is 13 bytes, with a length field of 7.
            byte[] answer = new byte[9 + 2 * count];
            // Echoes the transaction and protocol ids; answer[4], the length's high byte, stays 0,
            // so the length fits only while count is at most 126.
            Array.Copy(request, answer, 4);
            answer[5] = (byte)(3 + 2 * count);
            // Echoes the unit id.
            answer[6] = request[6];
            answer[7] = 3;
            answer[8] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                // High byte first: registers 0x2345 and 0x0001 go out as 23 45 00 01.
                answer[9 + 2 * i] = (byte)(registers[start + i] >> 8);
                answer[10 + 2 * i] = (byte)registers[start + i];
            }
            stream.Write(answer, 0, answer.Length);
        }
    }

    /// <summary>
    /// Loops because Read may return fewer bytes than asked for; a Read of 0 means the peer closed,
    /// which ends Answer's loop.
    /// </summary>
    static bool Fill(NetworkStream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                return false;
        return true;
    }

    public void Dispose()
    {
        // Stopping the listener makes the blocked AcceptTcpClient throw, which ends Serve.
        listener.Stop();
    }
}
