/*
 * Reads and writes unsigned 32-bit values. Read ignores the old value it is passed and returns a
 * new boxed UInt32 from the reader, which matches ReturnsValue being true and RequiresOldValue
 * being false.
 */
using System;

namespace ProtoBuf.Serializers
{
    sealed class UInt32Serializer : IProtoSerializer
    {
        public UInt32Serializer(ProtoBuf.Meta.TypeModel model) { }
        private static readonly System.Type expectedType = typeof(UInt32);

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public System.Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt32((UInt32)value, dest);
        }
    }
}
