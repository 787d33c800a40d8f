/*
 * Reads and writes unsigned 16-bit values. Read ignores the old value it is given and returns a
 * new boxed UInt16, and ExpectedType, Read and Write are virtual so they can be overridden.
 */
using System;

namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {
        public UInt16Serializer(ProtoBuf.Meta.TypeModel model) { }
        private static readonly System.Type expectedType = typeof(UInt16);

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public virtual System.Type ExpectedType { get { return expectedType; } }

        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }

        public virtual void Write(object value, ProtoWriter dest)
        {
            // The unboxing cast needs exactly a boxed UInt16; a boxed int here throws
            // InvalidCastException.
            ProtoWriter.WriteUInt16((UInt16)value, dest);
        }
    }
}
