/*
 * Declares JNI callback delegate shapes: environment and class pointers, a boolean, then object
 * handles.
 */
using System;

delegate void _JniMarshal_PPZLLLLL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
delegate void _JniMarshal_PPZLLLL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
