using System;
using JalraNo;

namespace JalraNoExample
{
    /// <summary>
    /// Does a COM host's part, as there is no COM here: creates the component, attaches its three
    /// events, connects by own number, lists the lines, dials, hangs up, prints the status log and
    /// shuts down. Usage: JalraNoExample OWN-NUMBER NUMBER-TO-DIAL
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: JalraNoExample OWN-NUMBER NUMBER-TO-DIAL");
                return 2;
            }
            var component = new TopTapiInterface();
            component.OnCallIncoming += n => Console.WriteLine("OnCallIncoming: " + n);
            component.OnCallConnected += n => Console.WriteLine("OnCallConnected: " + n);
            component.OnCallDisconnected += n => Console.WriteLine("OnCallDisconnected: " + n);

            bool connected = component.Init(args[0]);
            Console.WriteLine("Init(" + args[0] + "): " + connected);
            for (int i = 0; i < component.GetLinesCount(); i++)
                Console.WriteLine("line " + i + ": " + component.GetLineName(i));
            if (connected)
            {
                component.Dial(args[1]);
                component.HangUp();
            }
            Console.Write(component.GetStatusLog(0));
            component.ShutDown();
            return connected ? 0 : 1;
        }
    }
}
