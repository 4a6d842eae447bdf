/*
 * Returns the simulator's ToString text with each underscore replaced by a space.
 */
using System;
using System.Windows;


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
