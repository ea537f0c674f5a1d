// Part of the stand-in model maker (LocalAI's ONNX models and tokenizers cannot be downloaded here):
// a minimal protocol-buffers writer, enough to write ONNX ModelProto and SentencePiece ModelProto files.
using System;
using System.IO;
using System.Text;

namespace ModelMaker
{
    /// <summary>Writes the fields of one protobuf message.</summary>
    public class ProtoWriter
    {
        private readonly MemoryStream buffer = new MemoryStream();

        private void varint(ulong value)
        {
            while (value >= 0x80)
            {
                buffer.WriteByte((byte)(value | 0x80));
                value >>= 7;
            }
            buffer.WriteByte((byte)value);
        }

        private void tag(int field, int wireType)
        {
            varint((ulong)((field << 3) | wireType));
        }

        public ProtoWriter Int(int field, long value)
        {
            tag(field, 0);
            varint((ulong)value);
            return this;
        }

        public ProtoWriter Float(int field, float value)
        {
            tag(field, 5);
            byte[] bytes = BitConverter.GetBytes(value);
            buffer.Write(bytes, 0, 4);
            return this;
        }

        public ProtoWriter Bytes(int field, byte[] value)
        {
            tag(field, 2);
            varint((ulong)value.Length);
            buffer.Write(value, 0, value.Length);
            return this;
        }

        public ProtoWriter String(int field, string value)
        {
            return Bytes(field, Encoding.UTF8.GetBytes(value));
        }

        public ProtoWriter Message(int field, ProtoWriter message)
        {
            return Bytes(field, message.ToArray());
        }

        public byte[] ToArray()
        {
            return buffer.ToArray();
        }
    }
}
