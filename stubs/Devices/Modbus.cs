// Stands in for NModbus (namespace Modbus.Device): a small Modbus TCP client, "read holding registers"
// (function 3) framed with the MBAP header, over the TcpClient the caller connected.
using System;
using System.IO;
using System.Net.Sockets;

namespace Modbus.Device
{
    public class ModbusIpMaster
    {
        TcpClient tcpClient;
        ushort transactionId;

        ModbusIpMaster(TcpClient tcpClient)
        {
            this.tcpClient = tcpClient;
        }

        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(tcpClient);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            NetworkStream stream = tcpClient.GetStream();
            transactionId++;

            // MBAP: transaction, protocol 0, length of what follows, unit; PDU: function, start, count
            byte[] request = new byte[]
            {
                (byte)(transactionId >> 8), (byte)transactionId, 0, 0, 0, 6, slaveAddress,
                3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints
            };
            stream.Write(request, 0, request.Length);

            byte[] header = ReadExactly(stream, 7);
            int length = (header[4] << 8) | header[5];
            byte[] pdu = ReadExactly(stream, length - 1);
            // NModbus raises a SlaveException for an exception answer, while this stub throws an
            // IOException, and it checks neither the answer's transaction id nor its unit.
            if (pdu[0] != 3)
                throw new IOException("Modbus slave answered with exception code " + pdu[1]);

            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                registers[i] = (ushort)((pdu[2 + 2 * i] << 8) | pdu[3 + 2 * i]);
            return registers;
        }

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("Modbus slave closed the connection");
                read += n;
            }
            return buffer;
        }
    }
}
