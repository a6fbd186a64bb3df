/*
 * Checks XmlDocumentValidator against one inline schema: a words root with a required lang
 * attribute and one or more NCName word children. Each test makes its own validator, validates
 * through the Validate helper, then reads LastValidationFailed and LastValidationMessage, which
 * describe the latest call.
 */
#region Using Directives

using System.IO;
using System.Xml;
using Xunit;

#endregion

namespace Telerik.RadSpellUtils
{
	/// <summary>
	/// Tests of XmlDocumentValidator.
	/// </summary>
	public class XmlDocumentValidatorTests
	{
		private const string Schema =
			"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='words'><xs:complexType>" +
			"<xs:sequence><xs:element name='word' type='xs:NCName' maxOccurs='unbounded'/></xs:sequence>" +
			"<xs:attribute name='lang' use='required'/></xs:complexType></xs:element></xs:schema>";

		private const string ValidDocument =
			"<?xml version='1.0' encoding='utf-16'?><words lang='fr'><word>café</word><word>crème</word></words>";

		/// <summary>
		/// Fails only because 1st starts with a digit, which no NCName may; lang is present, so the
		/// message should name the word element.
		/// </summary>
		private const string InvalidDocument = "<words lang='en'><word>1st</word></words>";

		/// <summary>
		/// Loads the document and validates it against the schema.
		/// </summary>
		private static bool Validate( XmlDocumentValidator validator, string document )
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(document);
			// A fresh schema reader is made on each call, since a forward-only reader is used up
			// once read.
			return validator.ValidateDocument(xmlDoc, new XmlTextReader(new StringReader(Schema)));
		}

		[Fact]
		public void ValidDocumentPasses()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			Assert.True(Validate(validator, ValidDocument));
			Assert.False(validator.LastValidationFailed);
			Assert.Equal(string.Empty, validator.LastValidationMessage);
		}

		[Fact]
		public void InvalidDocumentFailsNamingTheElement()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			Assert.False(Validate(validator, InvalidDocument));
			Assert.True(validator.LastValidationFailed);
			Assert.Contains("'word'", validator.LastValidationMessage);
		}

		[Fact]
		public void FailedValidationIsClearedByTheNextCall()
		{
			XmlDocumentValidator validator = new XmlDocumentValidator();
			Assert.False(Validate(validator, InvalidDocument));
			// The same validator is reused, so the earlier failure must not carry over into this
			// result or the flag.
			Assert.True(Validate(validator, ValidDocument));
			Assert.False(validator.LastValidationFailed);
		}
	}
}
