/*
 * Counts named events in a process-wide table while profiling is switched on. It keeps one entry
 * per name, holding its count and the managed thread id of the first caller that reported it.
 * Report, Clear, GetEntries and GetDescription all lock the same dictionary; Enabled is read and
 * written without the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObsaVex
{
  public class ProfileEntry
  {
    public string Name { get; set; }
    public int ThreadId { get; set; }
    public int Count { get; set; }

    public override string ToString()
    {
      return string.Format("{0}({1}):{2}", this.Name, this.ThreadId, this.Count);
    }
  }

  public static class Profiler
  {
    private static Dictionary<string, ProfileEntry> profiles = new Dictionary<string, ProfileEntry>();
    private static bool enabled = false;

    /// <summary>
    /// The array is a new list of references; the entries in it still change through later Report
    /// calls.
    /// </summary>
    public static ProfileEntry[] GetEntries()
    {
      lock (profiles)
      {
        return profiles.Values.ToArray();
      }
    }

    public static void Clear()
    {
      lock (profiles)
      {
        profiles.Clear();
      }
    }

    public static string GetDescription()
    {
      lock (profiles)
      {
        List<string> entries = new List<string>();
        foreach (ProfileEntry item in profiles.Values)
        {
          entries.Add(item.ToString());
        }
        return string.Join(",", entries.ToArray());
      }
    }

    public static bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }

    /// <summary>
    /// Returns at once while disabled, so nothing is recorded and no lock is taken. A repeated name
    /// only increments Count; ThreadId stays that of the first report.
    /// </summary>
    public static void Report(string name)
    {
      if (!Profiler.Enabled)
        return;

      lock (profiles)
      {
        ProfileEntry entry;
        if (profiles.TryGetValue(name, out entry))
        {
          entry.Count++;
          return; // done here
        }

        entry = new ProfileEntry();
        entry.Name = name;
        entry.Count = 1;
        entry.ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        profiles.Add(name, entry);
      }
    }
  }
}
