using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// Stack-trace helpers for naming the calling method in logs.
/// </summary>
public static class BGDebug {

    /// <summary>
    /// NoInlining keeps this frame on the stack, so frame 2 counted from GetCurrentMethod(int) is
    /// the caller of GetCurrentMethod.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetCurrentMethod() {
    
        return GetCurrentMethod(2)
;    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetCurrentMethod(int frame) {

        // Frame 0 is this method; the frame argument counts callers from here.
        var st = new StackTrace();
        var sf = st.GetFrame(frame);

        return sf.GetMethod().Name;
    }

    /// <summary>
    /// Builds a method name line followed by one line per object; an empty array gives just the
    /// name.
    /// </summary>
    public static string Log(int frame, params object[] objects) {

        string theLog =  GetCurrentMethod(frame) + "\n";

        foreach (var o in objects) {
            theLog += o + "\n";
        }

        return theLog;
    }

}
