namespace SoldeRo;

using System;
using System.Net;
using SoldeRo.Http;

/// <summary>
/// Shared connectivity probe for the management services; it expects the web client and
/// configuration to be assigned before it is called.
/// </summary>
internal partial class BaseManagementService
{
	/// <summary>
	/// The configuration the client was built from; BaseService's setters start from it.
	/// </summary>
	internal ManagementConfiguration Configuration => _configuration;
}
