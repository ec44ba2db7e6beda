/*
 * Texts by id from JSON; a missing id gives the id itself, or an empty string if useIdIfMissing is
 * false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class LocalizationManager
{
	readonly Dictionary<string, string> texts;

	public LocalizationManager( string json ) { texts = JsonConvert.DeserializeObject<Dictionary<string, string>>( json ); }

	public string GetLocalizedStringUseID( string id, bool useIdIfMissing ) => texts.GetValueOrDefault( id, useIdIfMissing ? id : string.Empty );
}
