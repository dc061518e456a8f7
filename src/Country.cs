/*
 * Turns a country id into an image name or a display name. FillAllCountries fills a list of
 * CountryData records through AddCountry, and both getters look up an id through FindCountry. A
 * new Country holds an empty list, so lookups made before filling find nothing. The table is fixed
 * in code, and ids are given explicitly rather than taken from list position.
 */
using System.Collections.Generic;

/// <summary>
/// Table of the 224 countries and territories a player can pick, with ids 1 to 224 in alphabetical
/// order of their English names (India is 90). The file name is the image name under "country/".
/// FillAllCountries must run before the getters; for any id outside 1 to 224, including 0 (no
/// country), they return an empty string.
/// </summary>
public class Country
{
	/// <summary>
	/// Records are kept in the order AddCountry is called. Id n happens to sit at position n-1, but
	/// lookups compare ids instead of indexing, so nothing depends on that.
	/// </summary>
	private List<CountryData> countries;

	public Country()
	{
		// The constructor only creates the empty list, so a Country answers every id with an empty
		// string until FillAllCountries has run.
		this.countries = new List<CountryData>();
	}

	/// <summary>
	/// Loads the whole table. Calling it again rebuilds the table instead of adding to it.
	/// </summary>
	public void FillAllCountries()
	{
		// Clearing first means a second call still leaves 224 records rather than 448. Without it,
		// FindCountry would still return the first copy of each id, but the list would keep
		// growing.
		this.countries.Clear();
		// File name: the English name in lower case, with spaces and hyphens turned into underscores.
		AddCountry(1, "afghanistan", "Afghanistan");
		AddCountry(2, "albania", "Albania");
		AddCountry(3, "algeria", "Algeria");
		// The space in "American Samoa" becomes an underscore in the file name, and the same rule
		// applies to every multi-word entry below.
		AddCountry(4, "american_samoa", "American Samoa");
		AddCountry(5, "andorra", "Andorra");
		AddCountry(6, "angola", "Angola");
		AddCountry(7, "anguilla", "Anguilla");
		AddCountry(8, "antigua_and_barbuda", "Antigua and Barbuda");
		AddCountry(9, "argentina", "Argentina");
		AddCountry(10, "armenia", "Armenia");
		AddCountry(11, "aruba", "Aruba");
		AddCountry(12, "australia", "Australia");
		AddCountry(13, "austria", "Austria");
		AddCountry(14, "azerbaijan", "Azerbaijan");
		AddCountry(15, "bahamas", "Bahamas");
		AddCountry(16, "bahrain", "Bahrain");
		AddCountry(17, "bangladesh", "Bangladesh");
		AddCountry(18, "barbados", "Barbados");
		AddCountry(19, "belarus", "Belarus");
		AddCountry(20, "belgium", "Belgium");
		AddCountry(21, "belize", "Belize");
		AddCountry(22, "benin", "Benin");
		AddCountry(23, "bermuda", "Bermuda");
		AddCountry(24, "bhutan", "Bhutan");
		AddCountry(25, "bolivia", "Bolivia");
		// "and" stays in lower case inside file names, as here and in the other "X and Y" entries.
		AddCountry(26, "bosnia_and_herzegovina", "Bosnia and Herzegovina");
		AddCountry(27, "botswana", "Botswana");
		AddCountry(28, "brazil", "Brazil");
		AddCountry(29, "british_virgin_islands", "British Virgin Islands");
		AddCountry(30, "brunei", "Brunei");
		AddCountry(31, "bulgaria", "Bulgaria");
		AddCountry(32, "burkina_faso", "Burkina Faso");
		AddCountry(33, "burundi", "Burundi");
		AddCountry(34, "cambodia", "Cambodia");
		AddCountry(35, "cameroon", "Cameroon");
		AddCountry(36, "canada", "Canada");
		AddCountry(37, "cape_verde", "Cape Verde");
		AddCountry(38, "cayman_islands", "Cayman Islands");
		AddCountry(39, "central_african_republic", "Central African Republic");
		AddCountry(40, "chad", "Chad");
		AddCountry(41, "chile", "Chile");
		AddCountry(42, "china", "China");
		AddCountry(43, "colombia", "Colombia");
		AddCountry(44, "comoros", "Comoros");
		AddCountry(45, "cook_islands", "Cook Islands");
		AddCountry(46, "costa_rica", "Costa Rica");
		AddCountry(47, "croatia", "Croatia");
		AddCountry(48, "cuba", "Cuba");
		AddCountry(49, "cyprus", "Cyprus");
		AddCountry(50, "czech_republic", "Czech Republic");
		// The two Congo entries have distinct file names, "democratic_republic_of_the_congo" here
		// and "republic_of_the_congo" at id 165, so their images never collide.
		AddCountry(51, "democratic_republic_of_the_congo", "Democratic Republic of the Congo");
		AddCountry(52, "denmark", "Denmark");
		AddCountry(53, "djibouti", "Djibouti");
		AddCountry(54, "dominica", "Dominica");
		AddCountry(55, "dominican_republic", "Dominican Republic");
		AddCountry(56, "east_timor", "East Timor");
		AddCountry(57, "ecuador", "Ecuador");
		AddCountry(58, "egypt", "Egypt");
		AddCountry(59, "el_salvador", "El Salvador");
		AddCountry(60, "equatorial_guinea", "Equatorial Guinea");
		AddCountry(61, "eritrea", "Eritrea");
		AddCountry(62, "estonia", "Estonia");
		AddCountry(63, "eswatini", "Eswatini");
		AddCountry(64, "ethiopia", "Ethiopia");
		AddCountry(65, "falkland_islands", "Falkland Islands");
		AddCountry(66, "faroe_islands", "Faroe Islands");
		AddCountry(67, "fiji", "Fiji");
		AddCountry(68, "finland", "Finland");
		AddCountry(69, "france", "France");
		AddCountry(70, "french_polynesia", "French Polynesia");
		AddCountry(71, "gabon", "Gabon");
		AddCountry(72, "gambia", "Gambia");
		AddCountry(73, "georgia", "Georgia");
		AddCountry(74, "germany", "Germany");
		AddCountry(75, "ghana", "Ghana");
		AddCountry(76, "gibraltar", "Gibraltar");
		AddCountry(77, "greece", "Greece");
		AddCountry(78, "greenland", "Greenland");
		AddCountry(79, "grenada", "Grenada");
		AddCountry(80, "guam", "Guam");
		AddCountry(81, "guatemala", "Guatemala");
		AddCountry(82, "guinea", "Guinea");
		// The hyphen in "Guinea-Bissau" becomes an underscore, giving "guinea_bissau". The display
		// name keeps the hyphen.
		AddCountry(83, "guinea_bissau", "Guinea-Bissau");
		AddCountry(84, "guyana", "Guyana");
		AddCountry(85, "haiti", "Haiti");
		AddCountry(86, "honduras", "Honduras");
		AddCountry(87, "hong_kong", "Hong Kong");
		AddCountry(88, "hungary", "Hungary");
		AddCountry(89, "iceland", "Iceland");
		// Id 90 is the entry the class summary singles out. Its file name "india" gives the image
		// path "country/india".
		AddCountry(90, "india", "India");
		AddCountry(91, "indonesia", "Indonesia");
		AddCountry(92, "iran", "Iran");
		AddCountry(93, "iraq", "Iraq");
		AddCountry(94, "ireland", "Ireland");
		AddCountry(95, "isle_of_man", "Isle of Man");
		AddCountry(96, "israel", "Israel");
		AddCountry(97, "italy", "Italy");
		// The file name follows the English display name "Ivory Coast" rather than any other form
		// of the name.
		AddCountry(98, "ivory_coast", "Ivory Coast");
		AddCountry(99, "jamaica", "Jamaica");
		AddCountry(100, "japan", "Japan");
		AddCountry(101, "jersey", "Jersey");
		AddCountry(102, "jordan", "Jordan");
		AddCountry(103, "kazakhstan", "Kazakhstan");
		AddCountry(104, "kenya", "Kenya");
		AddCountry(105, "kiribati", "Kiribati");
		AddCountry(106, "kosovo", "Kosovo");
		AddCountry(107, "kuwait", "Kuwait");
		AddCountry(108, "kyrgyzstan", "Kyrgyzstan");
		AddCountry(109, "laos", "Laos");
		AddCountry(110, "latvia", "Latvia");
		AddCountry(111, "lebanon", "Lebanon");
		AddCountry(112, "lesotho", "Lesotho");
		AddCountry(113, "liberia", "Liberia");
		AddCountry(114, "libya", "Libya");
		AddCountry(115, "liechtenstein", "Liechtenstein");
		AddCountry(116, "lithuania", "Lithuania");
		AddCountry(117, "luxembourg", "Luxembourg");
		AddCountry(118, "macau", "Macau");
		AddCountry(119, "madagascar", "Madagascar");
		AddCountry(120, "malawi", "Malawi");
		AddCountry(121, "malaysia", "Malaysia");
		AddCountry(122, "maldives", "Maldives");
		AddCountry(123, "mali", "Mali");
		AddCountry(124, "malta", "Malta");
		AddCountry(125, "marshall_islands", "Marshall Islands");
		AddCountry(126, "mauritania", "Mauritania");
		AddCountry(127, "mauritius", "Mauritius");
		AddCountry(128, "mexico", "Mexico");
		AddCountry(129, "micronesia", "Micronesia");
		AddCountry(130, "moldova", "Moldova");
		AddCountry(131, "monaco", "Monaco");
		AddCountry(132, "mongolia", "Mongolia");
		AddCountry(133, "montenegro", "Montenegro");
		AddCountry(134, "montserrat", "Montserrat");
		AddCountry(135, "morocco", "Morocco");
		AddCountry(136, "mozambique", "Mozambique");
		AddCountry(137, "myanmar", "Myanmar");
		AddCountry(138, "namibia", "Namibia");
		AddCountry(139, "nauru", "Nauru");
		AddCountry(140, "nepal", "Nepal");
		AddCountry(141, "netherlands", "Netherlands");
		AddCountry(142, "new_caledonia", "New Caledonia");
		AddCountry(143, "new_zealand", "New Zealand");
		AddCountry(144, "nicaragua", "Nicaragua");
		AddCountry(145, "niger", "Niger");
		AddCountry(146, "nigeria", "Nigeria");
		AddCountry(147, "niue", "Niue");
		AddCountry(148, "north_korea", "North Korea");
		AddCountry(149, "north_macedonia", "North Macedonia");
		AddCountry(150, "northern_mariana_islands", "Northern Mariana Islands");
		AddCountry(151, "norway", "Norway");
		AddCountry(152, "oman", "Oman");
		AddCountry(153, "pakistan", "Pakistan");
		AddCountry(154, "palau", "Palau");
		AddCountry(155, "palestine", "Palestine");
		AddCountry(156, "panama", "Panama");
		AddCountry(157, "papua_new_guinea", "Papua New Guinea");
		AddCountry(158, "paraguay", "Paraguay");
		AddCountry(159, "peru", "Peru");
		AddCountry(160, "philippines", "Philippines");
		AddCountry(161, "poland", "Poland");
		AddCountry(162, "portugal", "Portugal");
		AddCountry(163, "puerto_rico", "Puerto Rico");
		AddCountry(164, "qatar", "Qatar");
		AddCountry(165, "republic_of_the_congo", "Republic of the Congo");
		AddCountry(166, "romania", "Romania");
		AddCountry(167, "russia", "Russia");
		AddCountry(168, "rwanda", "Rwanda");
		AddCountry(169, "saint_helena", "Saint Helena");
		AddCountry(170, "saint_kitts_and_nevis", "Saint Kitts and Nevis");
		AddCountry(171, "saint_lucia", "Saint Lucia");
		AddCountry(172, "saint_vincent_and_the_grenadines", "Saint Vincent and the Grenadines");
		AddCountry(173, "samoa", "Samoa");
		AddCountry(174, "san_marino", "San Marino");
		AddCountry(175, "sao_tome_and_principe", "Sao Tome and Principe");
		AddCountry(176, "saudi_arabia", "Saudi Arabia");
		AddCountry(177, "senegal", "Senegal");
		AddCountry(178, "serbia", "Serbia");
		AddCountry(179, "seychelles", "Seychelles");
		AddCountry(180, "sierra_leone", "Sierra Leone");
		AddCountry(181, "singapore", "Singapore");
		AddCountry(182, "sint_maarten", "Sint Maarten");
		AddCountry(183, "slovakia", "Slovakia");
		AddCountry(184, "slovenia", "Slovenia");
		AddCountry(185, "solomon_islands", "Solomon Islands");
		AddCountry(186, "somalia", "Somalia");
		AddCountry(187, "south_africa", "South Africa");
		AddCountry(188, "south_korea", "South Korea");
		AddCountry(189, "south_sudan", "South Sudan");
		AddCountry(190, "spain", "Spain");
		AddCountry(191, "sri_lanka", "Sri Lanka");
		AddCountry(192, "sudan", "Sudan");
		AddCountry(193, "suriname", "Suriname");
		AddCountry(194, "sweden", "Sweden");
		AddCountry(195, "switzerland", "Switzerland");
		AddCountry(196, "syria", "Syria");
		AddCountry(197, "taiwan", "Taiwan");
		AddCountry(198, "tajikistan", "Tajikistan");
		AddCountry(199, "tanzania", "Tanzania");
		AddCountry(200, "thailand", "Thailand");
		AddCountry(201, "togo", "Togo");
		AddCountry(202, "tonga", "Tonga");
		AddCountry(203, "trinidad_and_tobago", "Trinidad and Tobago");
		AddCountry(204, "tunisia", "Tunisia");
		AddCountry(205, "turkey", "Turkey");
		AddCountry(206, "turkmenistan", "Turkmenistan");
		AddCountry(207, "turks_and_caicos_islands", "Turks and Caicos Islands");
		AddCountry(208, "tuvalu", "Tuvalu");
		AddCountry(209, "uganda", "Uganda");
		AddCountry(210, "ukraine", "Ukraine");
		AddCountry(211, "united_arab_emirates", "United Arab Emirates");
		AddCountry(212, "united_kingdom", "United Kingdom");
		AddCountry(213, "united_states", "United States");
		AddCountry(214, "united_states_virgin_islands", "United States Virgin Islands");
		AddCountry(215, "uruguay", "Uruguay");
		AddCountry(216, "uzbekistan", "Uzbekistan");
		AddCountry(217, "vanuatu", "Vanuatu");
		AddCountry(218, "vatican_city", "Vatican City");
		AddCountry(219, "venezuela", "Venezuela");
		AddCountry(220, "vietnam", "Vietnam");
		AddCountry(221, "wallis_and_futuna", "Wallis and Futuna");
		AddCountry(222, "yemen", "Yemen");
		AddCountry(223, "zambia", "Zambia");
		// The ids are literals, so inserting a new country alphabetically would mean renumbering
		// every later entry, and any id stored elsewhere would then name a different country. An
		// entry added at the end with id 225 keeps the existing ids but lies outside the 1 to 224
		// range the summary describes.
		AddCountry(224, "zimbabwe", "Zimbabwe");
	}

	/// <summary>
	/// Image name for countryId, used as "country/" + name. Empty for an id that is not in the table.
	/// </summary>
	public string getCountryFileName(int countryId)
	{
		// FindCountry returns null for an id with no record, including every id when the table has
		// not been filled.
		CountryData data = FindCountry(countryId);
		if (data == null)
		{
			return "";
		}
		// For a found id, the stored file name is returned unchanged, with no "country/" prefix.
		// Callers add the prefix themselves.
		return data.GetCountryFileName();
	}

	/// <summary>
	/// English name for countryId. Empty for an id that is not in the table.
	/// </summary>
	public string getCountryDispName(int countryId)
	{
		// The display name is found by the same lookup as the file name, so both getters agree on
		// which ids exist.
		CountryData data = FindCountry(countryId);
		if (data == null)
		{
			return "";
		}
		// The display name keeps its capitals, spaces and hyphens, for example "Guinea-Bissau" for
		// id 83.
		return data.GetCountryDispName();
	}

	private void AddCountry(int countryId, string countryFileName, string countryDispName)
	{
		// Each call appends one new record. Ids are not checked for duplicates; a repeated id
		// would be shadowed by the earlier record, because FindCountry stops at the first match.
		CountryData data = new CountryData();
		data.SetCountryId(countryId);
		data.SetCountryFileName(countryFileName);
		data.SetCountryDispName(countryDispName);
		this.countries.Add(data);
	}

	private CountryData FindCountry(int countryId)
	{
		// This is a linear scan from the start of the list, and the first record with a matching
		// id wins. Id 90 is found on the 90th comparison; id 0, 225 or any negative id compares
		// against all 224 records before returning null.
		foreach (CountryData data in this.countries)
		{
			if (data.GetCountryId() == countryId)
			{
				return data;
			}
		}
		// Null is the only signal for an unknown id. Both public getters turn it into an empty
		// string.
		return null;
	}
}
