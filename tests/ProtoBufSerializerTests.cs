using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using Xunit;

public class ProtoBufSerializerTests
{
	// A string tail for UriDecorator, written through protobuf-net itself.
	sealed class StringTail : IProtoSerializer
	{
		public Type ExpectedType { get { return typeof(string); } }
		public bool RequiresOldValue { get { return false; } }
		public bool ReturnsValue { get { return true; } }
		public void Write(object value, ProtoWriter dest) { ProtoWriter.WriteString((string)value, dest); }
		public object Read(object value, ProtoReader source) { return source.ReadString(); }
	}

	static object RoundTrip(IProtoSerializer ser, object value, WireType wire)
	{
		var model = RuntimeTypeModel.Create();
		var ms = new MemoryStream();
		using (var w = ProtoWriter.Create(ms, model, null)) {
			ProtoWriter.WriteFieldHeader(1, wire, w);
			ser.Write(value, w);
			w.Close();
		}
		ms.Position = 0;
		using (var r = ProtoReader.Create(ms, model, null)) {
			Assert.Equal(1, r.ReadFieldHeader());
			return ser.Read(null, r);
		}
	}

	[Fact]
	public void UnsignedSerializersRoundTrip()
	{
		var model = RuntimeTypeModel.Create();
		Assert.Equal((ushort)65535, RoundTrip(new UInt16Serializer(model), (ushort)65535, WireType.Variant));
		Assert.Equal(4000000000u, RoundTrip(new UInt32Serializer(model), 4000000000u, WireType.Variant));
		Assert.Equal(ulong.MaxValue, RoundTrip(new UInt64Serializer(model), ulong.MaxValue, WireType.Variant));
	}

	[Fact]
	public void UriDecoratorRoundTripsAndReadsEmptyAsNull()
	{
		var model = RuntimeTypeModel.Create();
		var ser = new UriDecorator(model, new StringTail());
		var uri = new Uri("http://127.0.0.1/save.php");
		Assert.Equal(uri, RoundTrip(ser, uri, WireType.String));
		Assert.Null(RoundTrip(new StringTailEmpty(ser), "", WireType.String));
	}

	// Writes an empty string through the tail, then reads through the decorator.
	sealed class StringTailEmpty : IProtoSerializer
	{
		readonly IProtoSerializer dec;
		public StringTailEmpty(IProtoSerializer dec) { this.dec = dec; }
		public Type ExpectedType { get { return typeof(string); } }
		public bool RequiresOldValue { get { return false; } }
		public bool ReturnsValue { get { return true; } }
		public void Write(object value, ProtoWriter dest) { ProtoWriter.WriteString("", dest); }
		public object Read(object value, ProtoReader source) { return dec.Read(value, source); }
	}
}
