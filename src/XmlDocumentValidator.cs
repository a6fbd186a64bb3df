#region Using Directives

using System.Xml.Schema;
using System.Xml;

#endregion

namespace Telerik.RadSpellUtils
{
	#region XmlDocumentValidator

	// *****************************************************************
	//  Class: XmlDocumentValidator
	// -----------------------------------------------------------------
	/// <summary>
	/// XML document validator.
	/// </summary>
	// *****************************************************************
	internal class XmlDocumentValidator
	{
		#region Instance Fields

		/// <summary>
		/// Holds the validation message.
		/// </summary>
		protected string validationMessage = string.Empty;

		#endregion

		#region Constructors / Destructor

		internal XmlDocumentValidator()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Validates an XML document.
		/// </summary>
		internal bool ValidateDocument( 
			XmlDocument xmlDoc, 
			XmlTextReader xsdDoc )
		{
            // Failure is read from whether a message is stored, so a message left from an earlier
            // call would make a valid document fail.
            ClearValidationResult();
		
			// Create the XmlSchemaCollection.
			XmlSchemaCollection schemaColl = new XmlSchemaCollection();
			schemaColl.Add("", xsdDoc);


            // Validation runs on a copy parsed back from the document's serialized text, not on
            // the in-memory DOM, so the XmlDocument itself is never changed.
            XmlTextReader xmlTextReader = new XmlTextReader(new System.IO.StringReader(xmlDoc.OuterXml));
			// A resolver that refuses every URI stops external DTDs and entities from being resolved while reading.
			xmlTextReader.XmlResolver = XmlResolver.ThrowingResolver;
			// Create the validating reader.
			XmlValidatingReader reader = new XmlValidatingReader(xmlTextReader);
			// The validating reader has its own resolver, so it also refuses every URI.
			reader.XmlResolver = XmlResolver.ThrowingResolver;
			reader.Schemas.Add(schemaColl);

			// Set the validation event handler
			reader.ValidationEventHandler += 
				new ValidationEventHandler(ValidationErrorHandler);

			// Read XML data
			while (reader.Read()){}

			// Close the reader.
			reader.Close();

			// Succeeds only if no validation error was reported
			return !LastValidationFailed;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the ValidationMessage property
		/// </summary>
		public string LastValidationMessage
		{
			get { return validationMessage; }
		}

		/// <summary>
		/// Gets the ValidationFailed property
		/// 
		/// Determines if there was a validation failure.
		/// </summary>
		public bool LastValidationFailed
		{
			// A failure is detected only by a non-empty message. An error reported with an empty
			// message would still count as success.
			get { return (validationMessage != string.Empty); }
		}

		#endregion

		#region Events / Delegates

		/// <summary>
		/// Validation handler
		/// </summary>
		private void ValidationErrorHandler(object sender, ValidationEventArgs args) 
		{
			// Each error replaces the previous one, so only the last error reported in a run is
			// kept.
			validationMessage = args.Message;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Clears the cached validation result.
		/// </summary>
		private void ClearValidationResult()
		{
			validationMessage = string.Empty;
		}

		#endregion
	}
	#endregion
}
