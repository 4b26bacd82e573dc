/*
 * Builds binary report files for tests. Section turns one section into bytes: two length-prefixed
 * identifiers, a byte 1, three fixed header strings, then each field in argument order. Save
 * writes sections one after another into a new temporary file and returns its path.
 */
using System.IO;
using System.Text;

namespace ReportForGPSPro.Tests
{
    /// <summary>
    /// Writes report files in the layout that Form1's readers read.
    /// </summary>
    static class ReportFile
    {
        // A section: file and content identifiers, the shared header, then the fields in order.
        public static byte[] Section(string content, params object[] fields)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            Write(writer, "GPSREPORT");
            Write(writer, content);
            writer.Write((byte)1);
            // Each header string ends in a NUL character, which the length prefix counts:
            // "Project\0" writes 8, then 16 bytes.
            Write(writer, "Project\0");
            Write(writer, "Dept\0");
            Write(writer, "2026-12-01\0");
            // Nothing marks where fields start or how many there are, so the reader must expect
            // this exact sequence.
            foreach (object field in fields)
            {
                Write(writer, field);
            }
            return stream.ToArray();
        }

        public static string Save(params byte[][] sections)
        {
            string path = Path.GetTempFileName();
            using (FileStream file = File.Create(path))
            {
                foreach (byte[] section in sections)
                {
                    file.Write(section, 0, section.Length);
                }
            }
            // The file is not deleted here.
            return path;
        }

        // A string is a UInt16 count of UTF-16 code units, then the text.
        private static void Write(BinaryWriter writer, object field)
        {
            switch (field)
            {
                case string text:
                    // The prefix counts code units, not bytes: "ab" writes 2, then 4 bytes.
                    writer.Write((ushort)text.Length);
                    writer.Write(Encoding.Unicode.GetBytes(text));
                    break;
                case byte value:
                    writer.Write(value);
                    break;
                case ushort value:
                    writer.Write(value);
                    break;
                case uint value:
                    writer.Write(value);
                    break;
                case int value:
                    writer.Write(value);
                    break;
                default:
                    // Every other type is unboxed as double, so a float or long argument throws
                    // InvalidCastException.
                    writer.Write((double)field);
                    break;
            }
        }
    }
}
