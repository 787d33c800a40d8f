using UnityEngine;
using kairo.unity.ui;
using kairo.unity.surface;
using kairo.unity.form;
using kairo.unity.util;
using java.io;
using system.form;
using AssemblyCSharp;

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
