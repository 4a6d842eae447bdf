/*
 * Persists remembered message answers as key=value lines in MessageChoices.txt under local
 * application data, keyed "group/id". Every Get, Set or Clear rereads the whole file, and Set and
 * Clear rewrite it, so no choices are cached between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ElteNo
{
    /// <summary>
    /// The answers the user asked a message not to be asked again for: one "group/id=answer" line each,
    /// in a file of the user's application data.
    /// </summary>
    internal static class ChoiceStore
    {
        internal static string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElteNo", "MessageChoices.txt");

        private static Dictionary<string, string> ReadAll()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            // Each line is split at its first '=' only, so "g/a=x=y" stores "x=y". Lines without
            // '=' are dropped, and a repeated key keeps its last value.
            return File.ReadAllLines(FilePath)
                .Select(line => line.Split(new[] { '=' }, 2))
                .Where(parts => parts.Length == 2)
                .GroupBy(parts => parts[0])
                .ToDictionary(g => g.Key, g => g.Last()[1]);
        }

        private static void WriteAll(Dictionary<string, string> choices)
        {
            // The folder is created on first write; a missing file simply reads as empty.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, choices.Select(c => c.Key + "=" + c.Value));
        }

        public static string Get(string group, string id)
        {
            return ReadAll().TryGetValue(group + "/" + id, out string value) ? value : null;
        }

        public static void Set(string group, string id, string value)
        {
            var choices = ReadAll();
            choices[group + "/" + id] = value;
            WriteAll(choices);
        }

        public static void Clear(string group)
        {
            var choices = ReadAll();
            // The trailing slash keeps group "A" from clearing the keys of group "AB"; keys are
            // copied to a list before removal.
            foreach (var key in choices.Keys.Where(k => k.StartsWith(group + "/")).ToList())
                choices.Remove(key);
            WriteAll(choices);
        }
    }
}
