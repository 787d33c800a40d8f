using System;

namespace ProtoBuf.Serializers
{
    // protobuf-net keeps this interface internal; the serializers here implement it.
    interface IProtoSerializer
    {
        Type ExpectedType { get; }
        void Write(object value, ProtoWriter dest);
        object Read(object value, ProtoReader source);
        bool RequiresOldValue { get; }
        bool ReturnsValue { get; }
    }
}
