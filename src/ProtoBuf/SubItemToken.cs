namespace ProtoBuf
{
    /// <summary>
    /// Token used to contain state between SubItem operations; this makes it easier
    /// to nest sub-objects, but requires some care upon approprate use.
    /// </summary>
    public struct SubItemToken
    {
        internal readonly int value;
    	internal SubItemToken(int value) {
            this.value = value;
        }
    }
}
