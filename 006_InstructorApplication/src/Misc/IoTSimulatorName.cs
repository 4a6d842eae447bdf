using InstructorApplication.BluetoothHandling;
using System;
using System.Windows;
using Windows.Foundation;


namespace InstructorApplication.Misc
{
    public static class IoTSimulatorName
    {
      public static string Get(IoTSimulator sim)
      {
        return sim.ToString().Replace('_', ' ');
      }
    }
}
