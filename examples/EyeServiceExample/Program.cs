/*
 * Connects to the simulator as an instructor client, mirrors the eye parameters, attaches printing
 * handlers to an EyeService, then runs five commands, each followed by a pause and one poll of the
 * client's buffered data. The client is started first and terminated in the finally block, so
 * every path after a successful start disconnects.
 */
using System;
using System.Configuration;
using System.Threading;
using NetClientLib;
using NetDataLib;
using SimulatorService;
using static Zalrevel.ScenarioFileLib.Enumerations;

namespace EyeServiceExample
{
    /// <summary>
    /// Example for 003 SimulatorService: connects to the simulator (start the stand-in first:
    /// SimulatorServer.exe 127.0.0.1), mirrors SimulatorApi's eye parameters and drives the manikin's eyes
    /// with EyeService, printing the events the simulator's answers raise. Run it under Xvfb (the RPC client
    /// waits with Application.DoEvents). Usage: EyeServiceExample.exe
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            string address = ConfigurationManager.AppSettings["EyeExample.SimulatorAddress"];
            NetClientManager client = NetClientManager.sGet();
            // A failed start returns exit code 1 before the try block, so terminateClient is only
            // called for a client that started.
            if (!client.startClient(address, null, ClientType.Instructor, FormatterType.FORMATTER_XML, true, false, 3, ""))
            {
                Console.Error.WriteLine("No simulator answers at " + address);
                return 1;
            }
            try
            {
                SimulatorApi.SimulatorApi.Parameters.Initialize();
                var eyes = new EyeService();
                // The handlers are attached before Initialize and TriggerEventsWithInitialState,
                // so any event those calls raise is printed.
                eyes.Blinked += signal => Console.WriteLine("blinked: " + signal);
                eyes.BlinkingFrequencyChanged += frequency => Console.WriteLine("blinking frequency: " + frequency);
                eyes.LidStatusChanged += status => Console.WriteLine("eyelids: " + status);
                eyes.PupilSizeChanged += (eye, size) => Console.WriteLine("pupil " + eye + ": " + size);
                eyes.PupilsLinked += () => Console.WriteLine("pupils linked");
                eyes.PupilsUnlinked += () => Console.WriteLine("pupils unlinked");
                eyes.Initialize();
                eyes.TriggerEventsWithInitialState();

                Step(client, "blink both eyes", () => eyes.Blink(EyeService.BlinkSignal.BOTH_EYES));
                Step(client, "blink infrequently", () => eyes.SetBlinkingFrequency(EyeService.BlinkingFrequency.INFREQUENTLY));
                Step(client, "unlink the pupils, make the left one big", () =>
                {
                    eyes.UnlinkPupils();
                    eyes.SetPupilSize(EyeService.Eye.LEFT, EyeService.PupilSizeOverride.BIG);
                });
                Step(client, "half-close the lids", () => eyes.SetLidStatus(EyelidStatusEnum.HALF_OPEN));
                Step(client, "reset the eyes", eyes.Reset);
                // This is read after the final poll in Step, once the reset command has been sent.
                Console.WriteLine("eyelids now " + eyes.EyelidStatus + ", pupils linked: " + eyes.LinkedPupils);
                return 0;
            }
            finally
            {
                client.terminateClient();
            }
        }

        /// <summary>Runs a command, then polls the simulator as the application's timer does.</summary>
        private static void Step(NetClientManager client, string what, Action command)
        {
            Console.WriteLine("> " + what);
            command();
            // The pause gives the simulator time to answer. processBufferedData, called with a
            // null sender and empty arguments as a timer's Tick handler would be, then handles the
            // buffered answers and raises the events printed above.
            Thread.Sleep(200);
            client.processBufferedData(null, EventArgs.Empty);
        }
    }
}
