using System;

/// <summary>
/// Shape of the native callback for a Java method that takes no arguments and returns a boolean,
/// such as OnNavigateUpListener.onNavigateUp.
/// </summary>
internal delegate bool _JniMarshal_PP_Z(IntPtr jnienv, IntPtr native__this);
