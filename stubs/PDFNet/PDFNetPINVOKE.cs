// Stand-in for the PDFTron SDK's PDFNetPINVOKE: the native calls of the wrappers, done in managed code on
// plain objects that the handles in HandleTable stand for.
using System;
using System.Collections.Generic;
using System.Linq;
using pdftron.Common;
using pdftron.Native;

/// <summary>
/// Each call returns zero on success, or the handle of the PDFNetException it raised
/// (PDFNetException.REX throws it). Results come back through the ref parameters. The wrappers' own
/// enums (security level, time mode, shaping status) live in their assembly, so those calls take any enum.
/// </summary>
public static partial class PDFNetPINVOKE
{
    private static IntPtr Run(Action call)
    {
        try
        {
            call();
            return IntPtr.Zero;
        }
        catch (PDFNetException e)
        {
            return HandleTable.Add(e);
        }
        catch (Exception e)
        {
            return HandleTable.Add(new PDFNetException(e.Message));
        }
    }

    private static IntPtr Run<T>(Func<T> call, ref T result)
    {
        T value = default(T);
        IntPtr error = Run(() => value = call());
        if (error == IntPtr.Zero)
        {
            result = value;
        }
        return error;
    }

    private static IntPtr Destroy<T>(IntPtr handle)
    {
        return Run(() => HandleTable.Take<T>(handle));
    }

    /// <summary>
    /// Writes a result string into the UString handle the caller made, or into a new handle.
    /// </summary>
    private static IntPtr Text(Func<string> call, ref IntPtr ustr)
    {
        string text = null;
        IntPtr error = Run(call, ref text);
        if (error != IntPtr.Zero)
        {
            return error;
        }
        if (ustr != IntPtr.Zero)
        {
            HandleTable.Set(ustr, text);
        }
        else
        {
            ustr = HandleTable.Add(text);
        }
        return IntPtr.Zero;
    }

    private static IntPtr Vector(IEnumerable<IntPtr> items)
    {
        return HandleTable.Add(items.ToList());
    }

    private static IntPtr Vector(IEnumerable<byte> bytes)
    {
        return Vector(bytes.Select(b => new IntPtr(b)));
    }

    public static IntPtr TRN_VectorGetSize(IntPtr vector, ref IntPtr size)
    {
        return Run(() => new IntPtr(HandleTable.Get<List<IntPtr>>(vector).Count), ref size);
    }

    public static IntPtr TRN_VectorGetAt(IntPtr vector, IntPtr index, ref IntPtr element)
    {
        return Run(() => HandleTable.Get<List<IntPtr>>(vector)[index.ToInt32()], ref element);
    }

    /// <summary>
    /// Frees the vector; the element handles stay with whoever took them.
    /// </summary>
    public static IntPtr TRN_VectorDestroyKeepContents(IntPtr vector)
    {
        return Destroy<List<IntPtr>>(vector);
    }

    public static IntPtr TRN_IteratorDestroy(IntPtr iterator)
    {
        return Destroy<IteratorState>(iterator);
    }

    public static IntPtr TRN_IteratorNext(IntPtr iterator)
    {
        return Run(() => HandleTable.Get<IteratorState>(iterator).Position++);
    }

    public static IntPtr TRN_IteratorHasNext(IntPtr iterator, ref bool result)
    {
        return Run(() =>
        {
            IteratorState state = HandleTable.Get<IteratorState>(iterator);
            return state.Position < state.Items.Count;
        }, ref result);
    }

    /// <summary>
    /// Makes the left-hand iterator a copy of the other one (same items and position).
    /// </summary>
    public static IntPtr TRN_IteratorAssign(IntPtr other, ref IntPtr result)
    {
        IntPtr target = result;
        return Run(() =>
        {
            IteratorState source = HandleTable.Get<IteratorState>(other);
            IteratorState copy = new IteratorState(source.Items, source.Position);
            if (target == IntPtr.Zero)
            {
                return HandleTable.Add(copy);
            }
            HandleTable.Get<IteratorState>(target);
            HandleTable.Set(target, copy);
            return target;
        }, ref result);
    }

    /// <summary>
    /// A byte range is kept as its start offset and its length.
    /// </summary>
    public static IntPtr TRN_ByteRangeGetStartOffset(IntPtr range, ref IntPtr result)
    {
        return Run(() => new IntPtr(HandleTable.Get<ValueTuple<long, long>>(range).Item1), ref result);
    }

    public static IntPtr TRN_ByteRangeGetEndOffset(IntPtr range, ref IntPtr result)
    {
        return Run(() =>
        {
            ValueTuple<long, long> value = HandleTable.Get<ValueTuple<long, long>>(range);
            return new IntPtr(value.Item1 + value.Item2);
        }, ref result);
    }

    public static IntPtr TRN_ByteRangeGetSize(IntPtr range, ref IntPtr result)
    {
        return Run(() => new IntPtr(HandleTable.Get<ValueTuple<long, long>>(range).Item2), ref result);
    }
}
