using System;

namespace Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Thrown when a proxy's native object is gone; keeps the id of the function that found it so.
/// </summary>
internal class InvalidObjectExceptionProxy : Exception
{
	public InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
		: base(message)
	{
		FunctionId = functionId;
	}

	public FunctionIdProxy FunctionId { get; }
}
