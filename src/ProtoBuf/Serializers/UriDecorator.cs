/*
 * Stores a Uri through an inner string serializer. Write passes the Uri's AbsoluteUri text to the
 * tail, and Read turns the string the tail returns back into a Uri.
 */
using System;

namespace ProtoBuf.Serializers
{
    sealed class UriDecorator : ProtoDecoratorBase
    {
        private static readonly System.Type expectedType = typeof(System.Uri);
        public override System.Type ExpectedType { get { return expectedType; } }
        public override bool RequiresOldValue { get { return false; } }
        public override bool ReturnsValue { get { return true; } }

        public UriDecorator(ProtoBuf.Meta.TypeModel model, IProtoSerializer tail) : base(tail) { }

        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest); 
        }

        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            // An empty string reads back as null rather than a Uri; any other text goes to the Uri
            // constructor, which throws UriFormatException on text it cannot parse.
            return s.Length == 0 ? null : new Uri(s);
        }
    }
}
