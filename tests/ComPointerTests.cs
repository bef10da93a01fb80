/*
 * Checks Module1's one-word pointer helpers: accessors that answer the held interface address,
 * comparisons and truth tests against null, initialisation, session-manager creation, and reading
 * a COM error's code. The helpers are gathered by reflection from Module1's non-public static
 * methods, chosen by their first parameter and return type. Each is then called through Call on a
 * fresh word built by Word. A zero word must make accessors and nonzero literal comparisons raise
 * a COMException that carries E_POINTER, which Raises checks by its HResult.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ComPointerTests
{
    private const int E_POINTER = unchecked((int)0x80004003);

    private static void Raises(int hr, Action action)
    {
        // Assert.Throws matches the exact exception type, so only a COMException itself passes,
        // not a subclass.
        var error = Assert.Throws<COMException>(action);
        Assert.Equal(hr, error.HResult);
    }

    // A smart pointer is one word; the word after it belongs to whatever sits beside it, and is held here.
    private static int* Word(int value)
    {
        int* word = (int*)Native.Block(8U);
        word[0] = value;
        word[1] = 0x2222;
        return word;
    }

    [Fact]
    public void DerefAnswersTheHeldInterfaceAndRaisesOnAnEmptyPointer()
    {
        int* word = Word(0x1000);
        Assert.Equal(0x1000, (int)Module1.DerefReportsPreferences((ox*)word));
        Assert.Equal(0x1000, (int)Module1.DerefMsgSetRequest((jk*)word));
        *word = 0;
        Raises(E_POINTER, () => Module1.DerefReportsPreferences((ox*)word));
        Raises(E_POINTER, () => Module1.DerefMsgSetResponse((gt*)word));
    }

    // Every smart pointer is one word, named by a type of two lower-case letters.
    private static bool IsSmartPointer(Type type)
    {
        return type.IsPointer && type.GetElementType().Name.Length == 2 && type.GetElementType().Namespace == null;
    }

    private static MethodInfo[] Members(Func<MethodInfo, bool> shape)
    {
        return typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(m => m.GetParameters().Length > 0 && IsSmartPointer(m.GetParameters()[0].ParameterType) && shape(m))
            .ToArray();
    }

    private static object Call(MethodInfo member, int* word, params object[] rest)
    {
        try
        {
            // Pointer.Box wraps the raw word as the first parameter's declared pointer type, which
            // reflection needs in order to pass a pointer argument. Any further arguments follow
            // in order.
            return member.Invoke(null, new[] { Pointer.Box(word, member.GetParameters()[0].ParameterType) }.Concat(rest).ToArray());
        }
        catch (TargetInvocationException error)
        {
            // Reflection wraps whatever the helper throws in a TargetInvocationException.
            // Rethrowing the inner exception lets Raises see the COMException itself.
            throw error.InnerException;
        }
    }

    [Fact]
    public void EveryAccessorAnswersTheHeldWordAndRaisesEPointerOnZero()
    {
        var accessors = Members(m => m.GetParameters().Length == 1 && m.ReturnType.IsPointer && m.ReturnType.GetElementType().Name.StartsWith("I"));
        // An empty list would let the loop pass without checking anything, so a lower bound on the
        // count guards the reflection filter.
        Assert.True(accessors.Length > 100);
        foreach (var accessor in accessors)
        {
            // Each pass needs a fresh word, because the previous pass left its word at zero.
            int* word = Word(0x7FFF0010);
            Assert.Equal((nint)0x7FFF0010, (nint)Pointer.Unbox(Call(accessor, word)));
            *word = 0;
            Raises(E_POINTER, () => Call(accessor, word));
        }
    }

    [Fact]
    public void EveryNullComparisonAnswersWhetherAWordIsHeldAndRefusesANonzeroLiteral()
    {
        var comparisons = Members(m => m.GetParameters().Length == 2 && m.ReturnType == typeof(bool));
        Assert.True(comparisons.Length > 30);
        foreach (var comparison in comparisons)
        {
            int* word = Word(0x2000);
            // The second argument is boxed as an int literal. A 0 compares the word with null,
            // while a 1 is refused with E_POINTER even though the word is held.
            Assert.True((bool)Call(comparison, word, 0));
            Raises(E_POINTER, () => Call(comparison, word, 1));
            *word = 0;
            Assert.False((bool)Call(comparison, word, 0));
        }
    }

    [Fact]
    public void EveryTruthTestAnswersWhetherAWordIsHeldAndNeverRaises()
    {
        // These helpers take only the word, and they answer false for a zero word instead of
        // raising.
        var tests = Members(m => m.GetParameters().Length == 1 && m.ReturnType == typeof(bool));
        Assert.True(tests.Length > 10);
        foreach (var test in tests)
        {
            int* word = Word(0x3000);
            Assert.True((bool)Call(test, word));
            *word = 0;
            Assert.False((bool)Call(test, word));
        }
    }

    [Fact]
    public void InitMsgSetResponseClearsThePointerBeforeItRefusesANonzeroLiteral()
    {
        int* word = Word(0x4000);
        // With literal 0 the helper answers the address of the pointer's own word, which is now
        // cleared.
        Assert.Equal(0, *(int*)Module1.InitMsgSetResponse((gt*)word, 0));
        *word = 0x4000;
        Raises(E_POINTER, () => Module1.InitMsgSetResponse((gt*)word, 1));
        // The word was reset to 0x4000 just above, so reading zero here shows the clearing happens
        // before the literal is checked and raised on.
        Assert.Equal(0, *word);
    }

    [Fact]
    public void CreateSessionManagerCreatesTheSessionManagerThatDerefQBSessionManagerReaches()
    {
        int* word = Word(0);
        Module1.CreateSessionManager((pf*)word, Module1.SessionManagerClassId, null, 1U);
        Assert.NotEqual(0, *word);
        Assert.Equal(*word, (int)Module1.DerefQBSessionManager((pf*)word));
    }

    [Fact]
    public void CreateSessionManagerRaisesForAnUnknownClassAndForAnOuterObjectAndLeavesThePointerEmpty()
    {
        _GUID* other = (_GUID*)Native.Block(16U);
        int* word = Word(0x5000);
        // The word starts nonzero, so the zero read back afterwards shows that creation empties
        // the pointer before it fails. The two codes are the ones CreateInstance answers for an
        // unknown class and for an outer object.
        Raises(unchecked((int)0x80040154), () => Module1.CreateSessionManager((pf*)word, other, null, 1U));
        Assert.Equal(0, *word);
        IUnknown* outer = (IUnknown*)Word(0x6000);
        Raises(unchecked((int)0x80040110), () => Module1.CreateSessionManager((pf*)word, Module1.SessionManagerClassId, outer, 1U));
        Assert.Equal(0, *word);
        // A failed creation leaves nothing to reach, so the accessor raises E_POINTER.
        Raises(E_POINTER, () => Module1.DerefQBSessionManager((pf*)word));
    }

    [Fact]
    public void GetErrorCodeReadsTheCodeOfACOMError()
    {
        byte* error = Native.Block(16U);
        *(int*)(error + 4) = unchecked((int)0x80040400);
        // The code is read from the word at +4 of the error record.
        Assert.Equal(unchecked((int)0x80040400), Module1.GetErrorCode((_com_error*)error));
    }
}
