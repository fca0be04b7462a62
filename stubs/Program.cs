// Entry of the stand-ins assembly: starts a device stand-in by hand (see README).
static class Program
{
    static void Main(string[] args)
    {
        // mono stubs.exe plc DB1.DBW2=42 DB1.DBD4=3.5 : the stand-in S7 PLC on loopback, port 102 or S7_PORT
        if (args.Length > 0 && args[0] == "plc")
        {
            S7.PlcStandIn plc = new S7.PlcStandIn();
            for (int i = 1; i < args.Length; i++)
            {
                string[] pair = args[i].Split('=');
                plc.Values[pair[0].ToUpper()] = pair[1];
            }
            plc.Start(S7.PLC.Port);
            System.Console.WriteLine("Stand-in PLC listening on port " + plc.Port + ", Ctrl+C to stop");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
