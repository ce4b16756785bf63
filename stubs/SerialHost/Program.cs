// Stand-in for the Windows serial driver behaviour that Mono lacks (not part of the product).
// Mono's System.IO.Ports.SerialPort never raises DataReceived and cannot open a pseudo-terminal
// (setting DTR/RTS on it throws). This launcher runs a program in an AppDomain whose base directory
// is the program's own folder, with two Harmony patches applied there:
//   - after SerialPort.Open, a background thread raises DataReceived whenever bytes are waiting (on the
//     UI thread when the port was opened on one: Mono's X11 WinForms deadlocks on other threads' drawing);
//   - SerialPortStream.SetSignal no longer throws.
// Usage: mono SerialHost.exe <program.exe> [arguments...]
// Tests call SerialPatches.Apply() in their own process.
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using HarmonyLib;

namespace SerialHost
{
    public static class SerialPatches
    {
        static bool applied;

        public static void Apply()
        {
            lock (typeof(SerialPatches))
            {
                if (applied) return;
                applied = true;
                var harmony = new Harmony("stubs.serialhost");
                harmony.Patch(AccessTools.Method(typeof(SerialPort), "Open"),
                    postfix: new HarmonyMethod(AccessTools.Method(typeof(SerialPatches), nameof(AfterOpen))));
                Type stream = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
                harmony.Patch(AccessTools.Method(stream, "SetSignal"),
                    finalizer: new HarmonyMethod(AccessTools.Method(typeof(SerialPatches), nameof(DropException))));
            }
        }

        static Exception DropException(Exception __exception)
        {
            return null;
        }

        static void AfterOpen(SerialPort __instance)
        {
            MethodInfo raise = AccessTools.Method(typeof(SerialPort), "OnDataReceived", new[] { typeof(SerialDataReceivedEventArgs) });
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
            SynchronizationContext ui = SynchronizationContext.Current;
            if (ui != null && ui.GetType().Name != "WindowsFormsSynchronizationContext") ui = null;
            var watcher = new Thread(() =>
            {
                try
                {
                    while (__instance.IsOpen)
                    {
                        if (__instance.BytesToRead > 0 && ui != null)
                            ui.Send(_ => raise.Invoke(__instance, new object[] { args }), null);
                        else if (__instance.BytesToRead > 0)
                            raise.Invoke(__instance, new object[] { args });
                        Thread.Sleep(10);
                    }
                }
                catch (Exception) { }
            });
            watcher.IsBackground = true;
            watcher.Start();
        }
    }

    public class Runner : MarshalByRefObject
    {
        public int Run(string exe, string[] args)
        {
            SerialPatches.Apply();
            return AppDomain.CurrentDomain.ExecuteAssembly(exe, args);
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: SerialHost.exe <program.exe> [arguments...]");
                return 2;
            }
            string exe = Path.GetFullPath(args[0]);
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(exe) + Path.DirectorySeparatorChar,
                ConfigurationFile = exe + ".config",
            };
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(exe), null, setup);
            var runner = (Runner)domain.CreateInstanceFromAndUnwrap(typeof(Runner).Assembly.Location, typeof(Runner).FullName);
            return runner.Run(exe, rest);
        }
    }
}
