namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// Base of the servers that an external service hands in. It declares no members.
	/// </summary>
	internal interface IExternalServerBase
	{
	}
}
