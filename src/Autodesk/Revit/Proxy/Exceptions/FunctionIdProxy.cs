namespace Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Names the place a proxy call failed: the source file, the line and the function.
/// </summary>
internal class FunctionIdProxy
{
	public FunctionIdProxy(string file, int line, string function)
	{
		File = file;
		Line = line;
		Function = function;
	}

	public string File { get; }

	public int Line { get; }

	public string Function { get; }
}
