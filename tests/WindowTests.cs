/*
 * Exercises the Module1 wrappers for date spans, progress bars, check boxes, window handles,
 * message boxes and dialogs by passing them raw blocks from Native.Block and checking the fields
 * and return values they produce. Window-like blocks get a distinct handle stored at offset 32,
 * which GetSafeHwnd and SendMessageA then rely on.
 */
using System;
using System.IO;
using System.Text;
using Xunit;
using static Native;

public unsafe class WindowTests
{
    /// <summary>
    /// Incremented on each Window() call, so each test window gets its own handle value.
    /// </summary>
    private static int nextWindow = 0x100;

    private static byte* Window()
    {
        byte* window = Block(64U);
        *(int*)(window + 32) = nextWindow++;
        return window;
    }

    [Fact]
    public void InitDateTimeSpanAddsItsPartsInDays()
    {
        byte* span = Block(16U);
        Module1.InitDateTimeSpan((ATL.COleDateTimeSpan*)span, 1, 12, 30, 0);
        // The parts add up in days: 1 + 12/24 + 30/1440 = 1.5208333. The int at offset 8 is the
        // status, where 0 means valid.
        Assert.Equal(1.5208333, *(double*)span, 7);
        Assert.Equal(0, *(int*)(span + 8));
    }

    [Fact]
    public void InitDateTimeSpanTakesNegativePartsAndMarksASpanOutOfRangeInvalid()
    {
        byte* span = Block(16U);
        Module1.InitDateTimeSpan((ATL.COleDateTimeSpan*)span, -1, -12, 0, -43200);
        // Here -1 - 0.5 - 43200/86400 gives -2.0.
        Assert.Equal(-2.0, *(double*)span, 9);
        Assert.Equal(0, *(int*)(span + 8));
        // A span of exactly 3615897 days is still valid, but one more second in either direction
        // sets the status to 1.
        Module1.InitDateTimeSpan((ATL.COleDateTimeSpan*)span, 3615897, 0, 0, 1);
        Assert.Equal(1, *(int*)(span + 8));
        Module1.InitDateTimeSpan((ATL.COleDateTimeSpan*)span, -3615897, -1, 0, 0);
        Assert.Equal(1, *(int*)(span + 8));
        Module1.InitDateTimeSpan((ATL.COleDateTimeSpan*)span, 3615897, 0, 0, 0);
        Assert.Equal(0, *(int*)(span + 8));
    }

    [Fact]
    public void AProgressControlTakesItsRangeStepAndPositionAndSteps()
    {
        var bar = (CProgressCtrl*)Window();
        Module1.SetProgressRange(bar, 0, 4);
        // Each setter, and StepProgress, returns the previous value, so 10 here is the default
        // step.
        Assert.Equal(10, Module1.SetProgressStep(bar, 1));
        Assert.Equal(0, Module1.SetProgressPos(bar, 2));
        Assert.Equal(2, Module1.StepProgress(bar));
        Assert.Equal(3, Module1.SetProgressPos(bar, 3));
    }

    [Fact]
    public void AProgressControlHoldsItsPositionInsideItsRangeAndStartsOverPastTheTop()
    {
        var bar = (CProgressCtrl*)Window();
        Module1.SetProgressRange(bar, 10, 20);
        Module1.SetProgressPos(bar, 50);
        // The earlier position of 50 was clamped to the top of the range, 20.
        Assert.Equal(20, Module1.SetProgressPos(bar, 5));
        Assert.Equal(10, Module1.SetProgressStep(bar, 4));
        Module1.SetProgressPos(bar, 18);
        Assert.Equal(18, Module1.StepProgress(bar));
        // Stepping from 18 by 4 reaches 22, which is past the top, so it starts over at 10 + (22 -
        // 20) = 12.
        Assert.Equal(12, Module1.StepProgress(bar));
        Module1.SetProgressStep(bar, 25);
        Module1.StepProgress(bar);
        Assert.InRange(Module1.StepProgress(bar), 10, 20);
    }

    [Fact]
    public void ACheckBoxIsUncheckedUntilItIsClicked()
    {
        byte* box = Window();
        Assert.Equal(0, Module1.GetCheck((CButton*)box));
        // Message 241 is the Win32 BM_SETCHECK message, and a wParam of 1 checks the box.
        Module1.SendMessageA(*(int*)(box + 32), 241U, 1U, 0);
        Assert.Equal(1, Module1.GetCheck((CButton*)box));
    }

    [Fact]
    public void GetSafeHwndGivesTheHandleOfAWindowAndNullForNoWindow()
    {
        byte* window = Window();
        Assert.Equal(*(int*)(window + 32), (int)Module1.GetSafeHwnd((CWnd*)window));
        Assert.Equal(0, (int)Module1.GetSafeHwnd(null));
    }

    [Fact]
    public void ShowMessageBoxShowsItsTextAndAnswersTheDefaultButton()
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // Both strings carry a trailing NUL because they are read as C strings.
            fixed (byte* text = Encoding.UTF8.GetBytes("Copied 2 lines\0"), caption = Encoding.UTF8.GetBytes("Estimate\0"))
            {
                // With a default-button flag of 0x100 or 0x200, the second or third button
                // answers: OK gives 1, Yes/No gives No (7), Abort/Retry/Ignore gives Ignore (5),
                // and Cancel/Try/Continue gives Try Again (10).
                Assert.Equal(1, Module1.ShowMessageBox(null, (sbyte*)text, (sbyte*)caption, 0U));
                Assert.Equal(7, Module1.ShowMessageBox(null, (sbyte*)text, (sbyte*)caption, 0x104U));
                Assert.Equal(5, Module1.ShowMessageBox(null, (sbyte*)text, (sbyte*)caption, 0x202U));
                Assert.Equal(10, Module1.ShowMessageBox(null, (sbyte*)text, (sbyte*)caption, 0x106U));
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.StartsWith("[Estimate] Copied 2 lines", output.ToString());
    }

    [Fact]
    public void InitDialogBuildsADialogWhoseRuntimeClassIsCDialog()
    {
        byte* dialog = Block(96U);
        byte* parent = Window();
        Assert.Equal((int)dialog, Module1.InitDialog((CDialog*)dialog, 101U, (CWnd*)parent));
        // InitDialog creates no window, so the dialog's handle stays 0.
        Assert.Equal(0, (int)Module1.GetSafeHwnd((CWnd*)dialog));
        byte* runtimeClass = (byte*)Module1.GetRuntimeClass();
        // The runtime class holds a pointer to its name at offset 0 and the object size at offset
        // 4.
        Assert.Equal("CDialog", new string((sbyte*)*(int*)runtimeClass));
        Assert.Equal(96, *(int*)(runtimeClass + 4));
        Assert.Equal((nint)runtimeClass, (nint)Module1.GetRuntimeClass());
    }
}
