/*
 * Reads and writes unsigned 64-bit values, and the constructor keeps nothing from the model.
 * Write's unboxing cast accepts only a boxed UInt64, so a boxed long or int throws
 * InvalidCastException.
 */
using System;

namespace ProtoBuf.Serializers
{
    sealed class UInt64Serializer : IProtoSerializer
    {
        public UInt64Serializer(ProtoBuf.Meta.TypeModel model) { }
        private static readonly System.Type expectedType = typeof(UInt64);

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public System.Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt64((UInt64)value, dest);
        }
    }
}
