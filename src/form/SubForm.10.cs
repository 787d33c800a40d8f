using UnityEngine;
using bririlin.unity.ui;
using bririlin.unity.surface;
using bririlin.unity.form;
using bririlin.unity.util;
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
