// Stands in for SnmpSharpNet: an SNMP GET over UDP, BER encoded, for versions 1 and 2c. Version 3 needs a
// user-based security engine that this stand-in does not have: asking for it throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3
    }

    public enum PduType
    {
        /// <summary>
        /// Only Get is defined here, whereas SnmpSharpNet's PduType also has GetNext, Response,
        /// Set, GetBulk, Inform, the trap types and Report.
        /// </summary>
        Get = 0xA0
    }

    public class OctetString
    {
        byte[] data;

        public OctetString(string value)
        {
            data = Encoding.UTF8.GetBytes(value);
        }

        public OctetString(byte[] value)
        {
            data = value;
        }

        public byte[] ToArray()
        {
            return data;
        }

        /// <summary>The text, or the bytes in hex when they are not printable.</summary>
        public override string ToString()
        {
            if (data.All(b => b >= 0x20 && b < 0x7F || b == '\r' || b == '\n' || b == '\t'))
                return Encoding.ASCII.GetString(data);
            return BitConverter.ToString(data).Replace('-', ' ');
        }
    }

    public class AgentParameters
    {
        public OctetString Community;
        public SnmpVersion Version = SnmpVersion.Ver1;

        public AgentParameters(OctetString community)
        {
            Community = community;
        }
    }

    public class IpAddress
    {
        IPAddress address;

        /// <summary>A dotted address or a host name (its first IPv4 address).</summary>
        public IpAddress(string value)
        {
            if (!IPAddress.TryParse(value, out address))
                address = Dns.GetHostAddresses(value).First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        public static explicit operator IPAddress(IpAddress value)
        {
            return value.address;
        }

        public override string ToString()
        {
            return address.ToString();
        }
    }

    public class Vb
    {
        /// <summary>
        /// Oid is a dotted string and Value a plain .NET value here (long, ulong, OctetString,
        /// string or IPAddress, as Ber.Decode gives them), unlike SnmpSharpNet, whose Vb holds Oid
        /// and AsnType objects.
        /// </summary>
        public string Oid;
        public object Value;
    }

    public class VbCollection : List<Vb>
    {
        public void Add(string oid)
        {
            Add(new Vb { Oid = oid });
        }
    }

    public class Pdu
    {
        public PduType Type;
        public int RequestId;
        public int ErrorStatus;
        public int ErrorIndex;
        public VbCollection VbList = new VbCollection();

        public Pdu(PduType type)
        {
            Type = type;
        }
    }

    public abstract class SnmpPacket
    {
        public Pdu Pdu;
    }

    public class SnmpV1Packet : SnmpPacket
    {
    }

    public class SnmpV2Packet : SnmpPacket
    {
    }

    public class SnmpV3Packet : SnmpPacket
    {
    }

    public class UdpTarget
    {
        static readonly Random Ids = new Random();
        IPEndPoint agent;
        int timeout;
        int retry;
        UdpClient udp = new UdpClient();

        public UdpTarget(IPAddress peer, int port, int timeout, int retry)
        {
            agent = new IPEndPoint(peer, port);
            this.timeout = timeout;
            this.retry = retry;
        }

        /// <summary>Sends the request and returns the agent's answer, or null when none came after the retries.</summary>
        public SnmpPacket Request(Pdu pdu, AgentParameters param)
        {
            if (param.Version == SnmpVersion.Ver3)
                throw new NotSupportedException("SNMP version 3 needs a user-based security engine that is not available here; use V1 or V2");

            int requestId;
            lock (Ids) requestId = Ids.Next(1, int.MaxValue);

            List<byte> varbinds = new List<byte>();
            foreach (Vb vb in pdu.VbList)
                varbinds.AddRange(Ber.Tlv(0x30, Ber.Concat(Ber.Tlv(0x06, Ber.EncodeOid(vb.Oid)), Ber.Tlv(0x05, new byte[0]))));
            byte[] body = Ber.Concat(Ber.Integer(requestId), Ber.Integer(0), Ber.Integer(0), Ber.Tlv(0x30, varbinds.ToArray()));
            byte[] message = Ber.Tlv(0x30, Ber.Concat(Ber.Integer((int)param.Version),
                Ber.Tlv(0x04, param.Community.ToArray()), Ber.Tlv((byte)pdu.Type, body)));

            for (int attempt = 0; attempt <= retry; attempt++)
            {
                udp.Send(message, message.Length, agent);
                Stopwatch waited = Stopwatch.StartNew();
                try
                {
                    // Poll, not a receive timeout: the runtime interrupts and restarts a blocked receive with its
                    // full timeout, so each wait is given only what is left.
                    for (long left; (left = timeout - waited.ElapsedMilliseconds) > 0; )
                    {
                        if (!udp.Client.Poll((int)left * 1000, SelectMode.SelectRead))
                            continue;
                        IPEndPoint from = null;
                        SnmpPacket answer = Parse(udp.Receive(ref from), param.Version);
                        if (answer != null && answer.Pdu.RequestId == requestId)
                            return answer;
                    }
                }
                catch (SocketException)
                {
                    // the receive failed: try again
                }
            }
            // Running out of retries gives null here, whereas SnmpSharpNet throws an SnmpException
            // for the timed-out request.
            return null;
        }

        static SnmpPacket Parse(byte[] data, SnmpVersion version)
        {
            int pos = 0;
            Ber.Element message = Ber.Read(data, ref pos);
            int inner = message.Start;
            Ber.Element ver = Ber.Read(data, ref inner);
            Ber.Read(data, ref inner); // community
            Ber.Element response = Ber.Read(data, ref inner);
            if (Ber.ToLong(data, ver) != (long)version || response.Tag != 0xA2)
                return null;

            // The answer's Pdu is marked Get here even though it arrived as a Response (tag 0xA2),
            // whereas SnmpSharpNet's decoded Pdu carries the Response type.
            Pdu pdu = new Pdu(PduType.Get);
            int p = response.Start;
            pdu.RequestId = (int)Ber.ToLong(data, Ber.Read(data, ref p));
            pdu.ErrorStatus = (int)Ber.ToLong(data, Ber.Read(data, ref p));
            pdu.ErrorIndex = (int)Ber.ToLong(data, Ber.Read(data, ref p));
            Ber.Element list = Ber.Read(data, ref p);
            int v = list.Start;
            while (v < list.Start + list.Length)
            {
                Ber.Element item = Ber.Read(data, ref v);
                int q = item.Start;
                Ber.Element oid = Ber.Read(data, ref q);
                Ber.Element value = Ber.Read(data, ref q);
                pdu.VbList.Add(new Vb { Oid = Ber.DecodeOid(data, oid), Value = Ber.Decode(data, value) });
            }

            SnmpPacket packet = version == SnmpVersion.Ver1 ? (SnmpPacket)new SnmpV1Packet() : new SnmpV2Packet();
            packet.Pdu = pdu;
            return packet;
        }

        public void Close()
        {
            udp.Close();
        }
    }

    /// <summary>Basic Encoding Rules, as far as an SNMP GET needs them.</summary>
    static class Ber
    {
        public struct Element
        {
            public byte Tag;
            public int Start;
            public int Length;
        }

        public static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(x => x).ToArray();
        }

        public static byte[] Tlv(byte tag, byte[] content)
        {
            List<byte> result = new List<byte> { tag };
            if (content.Length < 0x80)
            {
                result.Add((byte)content.Length);
            }
            else
            {
                byte[] length = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                result.Add((byte)(0x80 | length.Length));
                result.AddRange(length);
            }
            result.AddRange(content);
            return result.ToArray();
        }

        public static byte[] Integer(int value)
        {
            List<byte> bytes = BitConverter.GetBytes(value).Reverse().ToList();
            while (bytes.Count > 1 && (bytes[0] == 0 && bytes[1] < 0x80 || bytes[0] == 0xFF && bytes[1] >= 0x80))
                bytes.RemoveAt(0);
            return Tlv(0x02, bytes.ToArray());
        }

        public static byte[] EncodeOid(string oid)
        {
            uint[] arcs = oid.Trim('.').Split('.').Select(uint.Parse).ToArray();
            List<byte> result = new List<byte> { (byte)(arcs[0] * 40 + arcs[1]) };
            foreach (uint arc in arcs.Skip(2))
            {
                List<byte> groups = new List<byte> { (byte)(arc & 0x7F) };
                for (uint rest = arc >> 7; rest > 0; rest >>= 7)
                    groups.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                result.AddRange(groups);
            }
            return result.ToArray();
        }

        public static Element Read(byte[] data, ref int pos)
        {
            Element element = new Element { Tag = data[pos++] };
            int length = data[pos++];
            if (length >= 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | data[pos++];
            }
            element.Start = pos;
            element.Length = length;
            pos += length;
            return element;
        }

        public static long ToLong(byte[] data, Element e)
        {
            long value = e.Tag == 0x02 && e.Length > 0 && data[e.Start] >= 0x80 ? -1 : 0;
            for (int i = 0; i < e.Length; i++)
                value = (value << 8) | data[e.Start + i];
            return value;
        }

        public static string DecodeOid(byte[] data, Element e)
        {
            List<ulong> arcs = new List<ulong> { (ulong)(data[e.Start] / 40), (ulong)(data[e.Start] % 40) };
            ulong arc = 0;
            for (int i = e.Start + 1; i < e.Start + e.Length; i++)
            {
                arc = (arc << 7) | (byte)(data[i] & 0x7F);
                if (data[i] < 0x80)
                {
                    arcs.Add(arc);
                    arc = 0;
                }
            }
            return string.Join(".", arcs);
        }

        public static object Decode(byte[] data, Element e)
        {
            switch (e.Tag)
            {
                case 0x02: // INTEGER
                    return ToLong(data, e);
                case 0x41: // Counter32
                case 0x42: // Gauge32
                case 0x43: // TimeTicks
                case 0x46: // Counter64
                    return (ulong)ToLong(data, new Element { Start = e.Start, Length = e.Length });
                case 0x04: // OCTET STRING
                case 0x44: // Opaque
                    return new OctetString(data.Skip(e.Start).Take(e.Length).ToArray());
                case 0x06:
                    return DecodeOid(data, e);
                case 0x40: // IpAddress
                    return new IPAddress(data.Skip(e.Start).Take(e.Length).ToArray());
                // The SNMPv2 exception values come back as plain strings here, where SnmpSharpNet
                // gives its NoSuchObject, NoSuchInstance and EndOfMibView objects.
                case 0x80:
                    return "noSuchObject";
                case 0x81:
                    return "noSuchInstance";
                case 0x82:
                    return "endOfMibView";
                default:
                    return "Null";
            }
        }
    }
}
