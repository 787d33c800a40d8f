/*
 * Lets other code read SubForm's loopCounter_ value; hash codes come unchanged from the base
 * class.
 */
namespace form
{
    public partial class SubForm : MyFormBase
    {
        public int GetLoopCounter ()
        {
            return loopCounter_;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
    }
}
