/*
 * Runs three cases over native objects made with Module1.@new. First, an owning and a linked
 * AlignmentServiceDataProxy share one object, and the owner's Dispose is shown to end it for both.
 * Second, the same pair for AlignmentCell is disposed in the other order. Third, an owning proxy
 * is dropped undisposed and collected while an application runs. Report turns each later access
 * into a printed line, so an InvalidObjectExceptionProxy becomes text instead of ending the run.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB.Infrastructure;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Does the host's part: makes native objects through the stand-in, wraps them in proxies, owned
/// and linked, and prints what each job gives.
/// </summary>
internal static unsafe class Program
{
	private static void Main()
	{
		var data = (AlignmentServiceData*)Module1.@new((ulong)sizeof(AlignmentServiceData));
		var ownedData = new AlignmentServiceDataProxy(data, true);
		var linkedData = new AlignmentServiceDataProxy(data, false);
		Console.WriteLine($"owned service data: valid {ownedData.IsValidObject}, object 0x{(nint)ownedData.getNativeObjectAsAlignmentServiceData():x}");
		Console.WriteLine($"linked service data: valid {linkedData.IsValidObject}, object 0x{(nint)linkedData.getNativeObjectAsAlignmentServiceData():x}");
		ownedData.Dispose();
		// Both flags are printed after only the owner was disposed, to show the linked proxy
		// losing its object as well.
		Console.WriteLine($"after the owner's Dispose: owned valid {ownedData.IsValidObject}, linked valid {linkedData.IsValidObject}");
		Report("owned service data", () => { ownedData.getNativeObjectAsAlignmentServiceData(); });
		Report("linked service data", () => { linkedData.getNativeObjectAsAlignmentServiceData(); });
		linkedData.Dispose();

		var cell = (AlignmentCell*)Module1.@new((ulong)sizeof(AlignmentCell));
		var ownedCell = new AlignmentCellProxy(cell, true);
		var linkedCell = new AlignmentCellProxy(cell, false);
		Console.WriteLine($"owned cell: valid {ownedCell.IsValidObject}, object 0x{(nint)ownedCell.getNativeObjectAsAlignmentCell():x}");
		Console.WriteLine($"linked cell: valid {linkedCell.IsValidObject}, object 0x{(nint)linkedCell.getNativeObjectAsAlignmentCell():x}");
		// Disposing the linked proxy first must leave the owner valid, which the next line prints
		// with the same address.
		linkedCell.Dispose();
		Console.WriteLine($"after the linked proxy's Dispose: owned valid {ownedCell.IsValidObject}, object 0x{(nint)ownedCell.getNativeObjectAsAlignmentCell():x}");
		ownedCell.Dispose();
		Report("owned cell", () => { ownedCell.getNativeObjectAsAlignmentCell(); });

		Module1.ApplicationRuns = true;
		var dropped = (AlignmentServiceData*)Module1.@new((ulong)sizeof(AlignmentServiceData));
		// Drop is kept out of line so no reference to its proxy lingers in Main; the collection
		// and the wait then run that proxy's finalizer before Discarded is checked.
		Drop(dropped);
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Console.WriteLine($"owned service data dropped without Dispose: in the application's hospice {Module1.Discarded.ContainsKey((nint)dropped)}");
		// Runs and clears the destroy steps kept in Discarded, freeing whatever the finalizer
		// handed to the hospice.
		Module1.EmptyHospice();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void Drop(AlignmentServiceData* data)
	{
		new AlignmentServiceDataProxy(data, true);
	}

	private static void Report(string name, Action reach)
	{
		try
		{
			reach();
			Console.WriteLine($"{name}: reached");
		}
		catch (InvalidObjectExceptionProxy e)
		{
			Console.WriteLine($"{name}: {e.Message} ({e.FunctionId.Function})");
		}
	}
}
