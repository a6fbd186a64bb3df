#region Using Directives

using System;
using System.Xml;

#endregion

namespace Telerik.RadSpellUtils
{
	/// <summary>
	/// Validates the document named first against the schema named second.
	/// </summary>
	internal static class Program
	{
		private static void Main( string[] args )
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(args[0]);
			XmlDocumentValidator validator = new XmlDocumentValidator();
			bool valid = validator.ValidateDocument(xmlDoc, new XmlTextReader(args[1]));
			Console.WriteLine(valid ? "valid" : "invalid: " + validator.LastValidationMessage);
		}
	}
}
