// Part of the netDxf stand-in: writes DXF group codes and values, as text lines or in the binary DXF layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using netDxf.Header;

namespace netDxf
{
    internal class DxfWriter
    {
        private readonly Stream _stream;
        private readonly bool _binary;
        private readonly Encoding _encoding;
        private int _handle;

        public DxfWriter(Stream stream, bool binary, DxfVersion version)
        {
            _stream = stream;
            _binary = binary;
            // Files from 2007 on are UTF-8; older ones escape what is not ASCII as \U+XXXX
            _encoding = version >= DxfVersion.AutoCad2007 ? new UTF8Encoding(false) : null;
            if (binary)
                Raw(Encoding.ASCII.GetBytes("AutoCAD Binary DXF\r\n\x1a\0"));
        }

        public string LastHandle { get; private set; }

        public string NextHandle()
        {
            LastHandle = (++_handle).ToString("X");
            return LastHandle;
        }

        public void Section(string name)
        {
            Write(0, "SECTION");
            Write(2, name);
        }

        public void EndSection()
        {
            Write(0, "ENDSEC");
        }

        /// <summary>
        /// The groups that open every entity and block mark: its name, handle, owner and layer
        /// </summary>
        public void EntityStart(string dxfName, string owner)
        {
            Write(0, dxfName);
            Write(5, NextHandle());
            Write(330, owner);
            Write(100, "AcDbEntity");
            // Every entity and block mark lands on layer 0, since this method takes no layer;
            // netDxf writes each entity's own layer name.
            Write(8, "0");
        }

        public void Table<T>(string name, IEnumerable<T> records, string subclass, Action<T> writeRecord)
        {
            var list = new List<T>(records);
            Write(0, "TABLE");
            Write(2, name);
            var table = NextHandle();
            Write(5, table);
            Write(330, "0");
            Write(100, "AcDbSymbolTable");
            Write(70, (short)list.Count);
            if (name == "DIMSTYLE")
                Write(100, "AcDbDimStyleTable");
            foreach (var record in list)
            {
                Write(0, name);
                Write(name == "DIMSTYLE" ? 105 : 5, NextHandle());
                Write(330, table);
                Write(100, "AcDbSymbolTableRecord");
                Write(100, subclass);
                writeRecord(record);
            }
            Write(0, "ENDTAB");
        }

        public void WritePoint(int code, Vector3 p)
        {
            Write(code, p.X);
            Write(code + 10, p.Y);
            Write(code + 20, p.Z);
        }

        public void Write(int code, string value)
        {
            if (_binary)
            {
                Code(code);
                Raw(Bytes(value));
                _stream.WriteByte(0);
            }
            else
                Line(code, value);
        }

        public void Write(int code, double value)
        {
            if (_binary)
            {
                Code(code);
                Raw(BitConverter.GetBytes(value));
            }
            else
                Line(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
        }

        public void Write(int code, short value)
        {
            if (_binary)
            {
                Code(code);
                Raw(BitConverter.GetBytes(value));
            }
            else
                Line(code, value.ToString(CultureInfo.InvariantCulture));
        }

        public void Flush()
        {
            _stream.Flush();
        }

        private void Code(int code)
        {
            Raw(BitConverter.GetBytes((short)code));
        }

        private void Line(int code, string value)
        {
            Raw(Bytes(code.ToString(CultureInfo.InvariantCulture).PadLeft(3) + "\r\n" + value + "\r\n"));
        }

        private byte[] Bytes(string text)
        {
            if (_encoding != null)
                return _encoding.GetBytes(text);
            var sb = new StringBuilder();
            foreach (var c in text)
                sb.Append(c < 128 ? c.ToString() : string.Format("\\U+{0:X4}", (int)c));
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        private void Raw(byte[] bytes)
        {
            _stream.Write(bytes, 0, bytes.Length);
        }
    }
}
