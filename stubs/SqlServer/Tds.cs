// Stand-in for SQL Server: TDS packets, the token writer and the payload reader.
using System.Text;

/// <summary>Reads and writes whole TDS messages (packets joined until EOM).</summary>
sealed class TdsPipe(Stream s)
{
    public int PacketSize = 4096;

    public byte[] Read(out byte type, out byte status)
    {
        var ms = new MemoryStream(); var h = new byte[8]; type = status = 0;
        do
        {
            if (!Fill(h)) return null;
            type = h[0]; status |= h[1];
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(b)) return null;
            ms.Write(b);
        } while ((h[1] & 1) == 0);
        return ms.ToArray();
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, id = 1, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n == data.Length;
            // The header carries a fixed SPID and a window byte of 0 on every packet, whereas SQL
            // Server puts the session's own SPID in the header.
            s.Write([type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, (byte)id++, 0]);
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

/// <summary>Builds a response token stream (little endian).</summary>
sealed class W() : BinaryWriter(new MemoryStream())
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS
    public byte[] Bytes => ((MemoryStream)BaseStream).ToArray();

    public void BVar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void USVar(string s) { Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body is preceded by its 16-bit length.</summary>
    public void Len16(byte token, Action body)
    {
        Write(token); long p = BaseStream.Position; Write((ushort)0); body();
        long e = BaseStream.Position; BaseStream.Position = p; Write((ushort)(e - p - 2)); BaseStream.Position = e;
    }

    public void EnvStr(byte type, string nv, string ov) => Len16(0xE3, () => { Write(type); BVar(nv); BVar(ov); });
    public void EnvBin(byte type, byte[] nv, byte[] ov) => Len16(0xE3, () =>
    {
        Write(type); Write((byte)nv.Length); Write(nv); Write((byte)ov.Length); Write(ov);
    });

    public void Done(byte token, int status, int cmd, long count)
    {
        Write(token); Write((ushort)status); Write((ushort)cmd); Write(count);
    }

    public void Error(int number, string msg) => Len16(0xAA, () =>
    {
        Write(number); Write((byte)1); Write((byte)16); USVar(msg); BVar("SqlServer"); BVar(""); Write(1);
    });
}

/// <summary>Reads a request payload.</summary>
sealed class R(byte[] b, int pos = 0)
{
    public int Pos = pos;
    public bool End => Pos >= b.Length;
    public byte Peek => b[Pos];
    public byte U8() => b[Pos++];
    public ushort U16() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
    public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
    public long I64() { Pos += 8; return BitConverter.ToInt64(b, Pos - 8); }
    public double F64() { Pos += 8; return BitConverter.ToDouble(b, Pos - 8); }
    public float F32() { Pos += 4; return BitConverter.ToSingle(b, Pos - 4); }
    public byte[] Bytes(int n) { Pos += n; return b[(Pos - n)..Pos]; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string Rest() => Encoding.Unicode.GetString(b, Pos, b.Length - Pos);
    public void SkipHeaders() => Pos += BitConverter.ToInt32(b, Pos); // ALL_HEADERS

    /// <summary>A PLP value: total length, chunks, zero terminator; null when PLP_NULL.</summary>
    public byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) > 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}
