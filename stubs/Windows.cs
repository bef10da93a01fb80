// Stand-in for the Windows API: the interlocked counters, and SendMessageA with the answers of the
// common controls that Module1 talks to (a progress bar and a check box), kept per window handle.
using System.Collections.Generic;
using System.Threading;

internal partial class Module1
{
    private sealed class CommonControl
    {
        internal int Lower;
        internal int Upper = 100;
        internal int Position;
        internal int Step = 10;
        internal int Check;
    }

    private static readonly Dictionary<int, CommonControl> windows = new Dictionary<int, CommonControl>();

    internal static unsafe int InterlockedIncrement(int* value)
    {
        return Interlocked.Increment(ref *value);
    }

    internal static unsafe int InterlockedDecrement(int* value)
    {
        return Interlocked.Decrement(ref *value);
    }

    internal static int SendMessageA(int hwnd, uint msg, uint wParam, int lParam)
    {
        if (hwnd == 0)
        {
            return 0;
        }
        if (!windows.TryGetValue(hwnd, out CommonControl control))
        {
            control = new CommonControl();
            windows[hwnd] = control;
        }
        int old;
        switch (msg)
        {
            // PBM_SETPOS
            case 1026U:
                old = control.Position;
                control.Position = System.Math.Clamp((int)wParam, control.Lower, control.Upper);
                return old;
            // PBM_SETSTEP
            case 1028U:
                old = control.Step;
                control.Step = (int)wParam;
                return old;
            // PBM_STEPIT: past the top it starts over from the bottom.
            case 1029U:
                old = control.Position;
                control.Position += control.Step;
                if (control.Position > control.Upper)
                {
                    control.Position = control.Lower + (control.Position - control.Upper) % (control.Upper - control.Lower + 1);
                }
                return old;
            // PBM_SETRANGE32
            case 1030U:
                old = (control.Lower & 0xFFFF) | (control.Upper << 16);
                control.Lower = (int)wParam;
                control.Upper = lParam;
                return old;
            // BM_GETCHECK
            case 240U:
                return control.Check;
            // BM_SETCHECK
            case 241U:
                control.Check = (int)wParam;
                return 0;
            default:
                return 0;
        }
    }
}
