// Part of the resource server stand-in: packs the plain-text config tables into data.tbl in the
// layout ByteArray and DataLoad read (see src/ByteArray.cs). <dataDir>/tables/<RowType>.txt is one
// table: a header line "Field:type" per column (int, float or string, in the row type's fromData
// order), then one row per line, cells separated by tabs; blank lines are skipped.
using System;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public static class DataPacker
{
    public static byte[] Pack(string dataDir)
    {
        string[] files = Directory.GetFiles(Path.Combine(dataDir, "tables"), "*.txt");
        Array.Sort(files, StringComparer.Ordinal);
        MemoryStream filled = new MemoryStream();
        MemoryStream empty = new MemoryStream();
        foreach (string file in files)
        {
            int rows;
            byte[] block = packTable(file, out rows);
            // DataLoad ignores a last block of 64 bytes or fewer, so tables without rows go first.
            (rows > 0 ? filled : empty).Write(block, 0, block.Length);
        }
        filled.WriteTo(empty);
        return empty.ToArray();
    }

    static byte[] packTable(string file, out int rows)
    {
        string[] lines = tableLines(file);
        string[] columns = lines[0].Split('\t');
        MemoryStream body = new MemoryStream();
        rows = 0;
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0)
            {
                continue;
            }
            string[] cells = lines[i].Split('\t');
            if (cells.Length != columns.Length)
            {
                throw new FormatException(string.Format("{0}:{1}: {2} cells, the header has {3}", file, i + 1, cells.Length, columns.Length));
            }
            for (int c = 0; c < cells.Length; c++)
            {
                string type = columns[c].Substring(columns[c].IndexOf(':') + 1);
                try
                {
                    writeCell(body, type, cells[c]);
                }
                catch (FormatException e)
                {
                    throw new FormatException(string.Format("{0}:{1}: {2}: {3}", file, i + 1, columns[c], e.Message));
                }
            }
            rows++;
        }
        MemoryStream block = new MemoryStream();
        writeInt(block, (int)body.Length);
        writeString(block, Path.GetFileNameWithoutExtension(file));
        if (block.Length > 60)
        {
            throw new FormatException(file + ": the table name does not fit the 64-byte header");
        }
        block.SetLength(60);
        block.Position = 60;
        writeInt(block, rows);
        body.WriteTo(block);
        return block.ToArray();
    }

    /// <summary>A table's lines as the client gets them (the tournament's dates moved by fromToday).</summary>
    internal static string[] tableLines(string file)
    {
        string[] lines = File.ReadAllLines(file, Encoding.UTF8);
        return Path.GetFileName(file) == "TopCompetitionBaseVo.txt" ? fromToday(lines) : lines;
    }

    /// <summary>Today on the client's clock (UTC+8).</summary>
    internal static DateTime clientToday => DateTime.UtcNow.AddHours(8).Date;

    /// <summary>
    /// The tournament's days are written from its first sign-up day (the first date of row 2); the server moves every
    /// date of the table by the days from there to today on the client's clock (UTC+8), so sign-up is open today.
    /// </summary>
    static string[] fromToday(string[] lines)
    {
        Regex date = new Regex(@"(\d{4})[- ](\d{1,2})[-/](\d{1,2})");
        DateTime dayOf(Match m) => new DateTime(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value));
        int days = (clientToday - dayOf(date.Match(lines[2]))).Days;
        return Array.ConvertAll(lines, line => date.Replace(line, m =>
            dayOf(m).AddDays(days).ToString(m.Value.Contains('/') ? "yyyy M/d" : "yyyy-MM-dd")));
    }

    static void writeCell(Stream s, string type, string cell)
    {
        switch (type)
        {
            case "int":
                writeInt(s, int.Parse(cell, CultureInfo.InvariantCulture));
                break;
            case "float":
                byte[] f = new byte[4];
                BinaryPrimitives.WriteSingleBigEndian(f, float.Parse(cell, CultureInfo.InvariantCulture));
                s.Write(f, 0, 4);
                break;
            case "string":
                writeString(s, cell);
                break;
            default:
                throw new FormatException("unknown column type " + type);
        }
    }

    static void writeInt(Stream s, int value)
    {
        byte[] b = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(b, value);
        s.Write(b, 0, 4);
    }

    static void writeString(Stream s, string value)
    {
        byte[] text = Encoding.UTF8.GetBytes(value);
        byte[] length = new byte[2];
        BinaryPrimitives.WriteUInt16BigEndian(length, checked((ushort)text.Length));
        s.Write(length, 0, 2);
        s.Write(text, 0, text.Length);
    }
}
