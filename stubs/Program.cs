// Entry of the stand-ins assembly: starts a device stand-in by hand (see README).
static class Program
{
    static void Main(string[] args)
    {
    }
}
