// Stand-in for vbAccelerator's ShellLink (a wrapper of the Windows shell's IShellLink). Without the Windows shell
// it writes the shortcut file itself, in the documented Shell Link (.lnk) binary format: a header, a LinkInfo with
// the target as local base path, and the description, working directory and icon location as string data.
using System;
using System.IO;
using System.Text;

namespace vbAccelerator.Components.Shell
{
    public class ShellLink : IDisposable
    {
        public enum LinkDisplayMode : uint
        {
            edmNormal = 1,
            edmMaximized = 3,
            edmMinimized = 7
        }

        private const uint HasLinkInfo = 0x2, HasName = 0x4, HasWorkingDir = 0x10, HasIconLocation = 0x40, IsUnicode = 0x80;
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        public string Target { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string IconPath { get; set; } = string.Empty;
        public int IconIndex { get; set; }
        public LinkDisplayMode DisplayMode { get; set; } = LinkDisplayMode.edmNormal;

        public void Save(string linkFile)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(linkFile)))
            {
                w.Write(0x4Cu);
                w.Write(LinkClsid.ToByteArray());
                w.Write(HasLinkInfo | HasName | HasWorkingDir | HasIconLocation | IsUnicode);
                w.Write(0u);           // file attributes
                w.Write(new byte[24]); // creation, access and write times
                w.Write(0u);           // file size
                w.Write(IconIndex);
                w.Write((uint)DisplayMode);
                w.Write((ushort)0);    // hot key
                w.Write(new byte[10]); // reserved

                byte[] basePath = Encoding.Default.GetBytes(Target + "\0");
                const uint headerSize = 0x1C, volumeIdSize = 0x11;
                uint basePathOffset = headerSize + volumeIdSize;
                uint suffixOffset = basePathOffset + (uint)basePath.Length;
                w.Write(suffixOffset + 1); // LinkInfo size
                w.Write(headerSize);
                w.Write(1u);               // VolumeIDAndLocalBasePath
                w.Write(headerSize);       // VolumeID offset
                w.Write(basePathOffset);
                w.Write(0u);               // no network link
                w.Write(suffixOffset);
                w.Write(volumeIdSize);
                w.Write(3u);               // fixed drive
                w.Write(0u);               // drive serial number
                w.Write(0x10u);            // volume label offset
                w.Write((byte)0);          // empty volume label
                w.Write(basePath);
                w.Write((byte)0);          // empty common path suffix

                WriteString(w, Description);
                WriteString(w, WorkingDirectory);
                WriteString(w, IconPath);
                w.Write(0u);               // no extra data
            }
        }

        private static void WriteString(BinaryWriter w, string value)
        {
            w.Write((ushort)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }

        public void Dispose()
        {
        }
    }
}
