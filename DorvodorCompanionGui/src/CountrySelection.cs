/*
 * Pairs a two-letter code with a display name so a Krypton combo box can show names while the
 * program reads and writes codes. A combo box is bound to the shared array from All; Get then maps
 * the selected row back to its code, and Set finds a code and selects its row. Both methods index
 * the control's DataSource directly, so they work only while that source is a list of these items
 * in the same order as the rows on screen. All instances come from the static table, so the code
 * set is fixed when the class loads.
 */
using System;
using System.Collections.Generic;

using ComponentFactory.Krypton.Toolkit;

namespace Dorvodor.Companion.Gui
{
	/// <summary>
	/// Country selection UI provides list of CountrySelection items 
	/// with Value = abbreviation, Description = full name.
	/// </summary>
	public class CountrySelection
	{
		/// <summary>
		/// Code handed back by Get and matched by Set; it is read-only after construction.
		/// </summary>
		private readonly string myValue;
		/// <summary>
		/// Display text only; nothing else in the class reads it besides ToString.
		/// </summary>
		private string Description;

		/// <summary>
		/// Neither argument is checked, so a null code here makes the entry unmatchable by Set for
		/// any non-null code.
		/// </summary>
		public CountrySelection(string value, string description)
		{
			myValue = value;
			Description = description;
		}

		/// <summary>
		/// Exposes only the code; the display text is reachable through ToString alone.
		/// </summary>
		public string Value
		{
			get { return myValue; }
		}

		/// <summary>
		/// A bound combo box with no DisplayMember shows each item's ToString, so this is what the
		/// user sees in the list.
		/// </summary>
		public override string ToString()
		{
			return Description;
		}

		/// <summary>
		/// Returns the code of the selected row, or String.Empty when the control is null or has no
		/// selection, so callers cannot tell those two cases apart from the empty string alone.
		/// </summary>
		public static string Get(KryptonComboBox listControl1)
		{
			// A null control is treated as "nothing selected" rather than an error.
			if (listControl1 != null)
			{
				// Arrays implement IList of their element type, so binding the array from All
				// passes this cast without copying.
				IList<CountrySelection> list = listControl1.DataSource as IList<CountrySelection>;
				// Unlike Set, which quietly returns false, a wrong or missing DataSource here
				// throws, because a selected index has no meaning without the matching list.
				if (list == null)
				{
					throw new ArgumentException();
				}
				// A WinForms combo box reports -1 when nothing is selected; that case skips to the
				// empty result below.
				int index = listControl1.SelectedIndex;
				// Example: with the table from All bound and the third row chosen, index 2 gives
				// the entry whose code is "DZ".
				if (index >= 0)
				{
					// The selected index is used as a position in the list, which only holds while
					// the control's rows and the list share one order.
					CountrySelection selection = list[index];
					// A null slot in the list is treated like a bad DataSource and reported as an
					// argument error.
					if (selection == null)
					{
						throw new ArgumentException();
					}
					return selection.Value;
				}
			}
			// Also reached when the index is negative, so "no selection" and "no control" give the
			// same empty code.
			return String.Empty;
		}

		/// <summary>
		/// Selects the first row whose code equals newValue, ignoring case, and returns whether a
		/// row was found; on false the current selection is left as it was.
		/// </summary>
		public static bool Set(KryptonComboBox listControl1, string newValue)
		{
			if (listControl1 != null)
			{
				// A DataSource of any other type makes the call a silent no-op that returns false.
				IList<CountrySelection> list = listControl1.DataSource as IList<CountrySelection>;
				if (list != null)
				{
					// A linear scan from the top, so when two entries share a code the earlier one
					// wins.
					for (int i = 0; i < list.Count; i++)
					{
						CountrySelection selection = list[i];
						// OrdinalIgnoreCase lets "us" or "Us" select the entry coded "US". A null
						// newValue never compares equal to a non-null code, so it falls through to
						// false, and null slots are skipped rather than dereferenced.
						if (selection != null && String.Compare(newValue, selection.Value, StringComparison.OrdinalIgnoreCase) == 0)
						{
							// The match's position in the list is used as the row index, relying
							// on the same list-to-row order that Get assumes.
							listControl1.SelectedIndex = i;
							return true;
						}
					}
				}
			}
			// Reached for a null control, a non-list DataSource, or no matching code.
			return false;
		}

		/// <summary>
		/// The one table of entries, built once when the class loads; its order is the order in
		/// which the rows appear in a combo box bound to it.
		/// </summary>
		private static readonly CountrySelection[] allCountries =
			new[] 
			{
				new CountrySelection("AF", "AFGHANISTAN"),
				new CountrySelection("AL", "ALBANIA"),
				new CountrySelection("DZ", "ALGERIA"),
				new CountrySelection("AS", "AMERICAN SAMOA"),
				new CountrySelection("AD", "ANDORRA"),
				new CountrySelection("AO", "ANGOLA"),
				new CountrySelection("AI", "ANGUILLA"),
				new CountrySelection("AQ", "ANTARCTICA"),
				new CountrySelection("AG", "ANTIGUA AND BARBUDA"),
				new CountrySelection("AR", "ARGENTINA"),
				new CountrySelection("AM", "ARMENIA"),
				new CountrySelection("AW", "ARUBA"),
				new CountrySelection("AU", "AUSTRALIA"),
				new CountrySelection("AT", "AUSTRIA"),
				new CountrySelection("AZ", "AZERBAIJAN"),
				new CountrySelection("BS", "BAHAMAS"),
				new CountrySelection("BH", "BAHRAIN"),
				new CountrySelection("BD", "BANGLADESH"),
				new CountrySelection("BB", "BARBADOS"),
				new CountrySelection("BY", "BELARUS"),
				new CountrySelection("BE", "BELGIUM"),
				new CountrySelection("BZ", "BELIZE"),
				new CountrySelection("BJ", "BENIN"),
				new CountrySelection("BM", "BERMUDA"),
				new CountrySelection("BT", "BHUTAN"),
				new CountrySelection("BO", "BOLIVIA"),
				new CountrySelection("BA", "BOSNIA AND HERZEGOVINA"),
				new CountrySelection("BW", "BOTSWANA"),
				new CountrySelection("BR", "BRAZIL"),
				new CountrySelection("BN", "BRUNEI DARUSSALAM"),
				new CountrySelection("BG", "BULGARIA"),
				new CountrySelection("BF", "BURKINA FASO"),
				new CountrySelection("BI", "BURUNDI"),
				new CountrySelection("KH", "CAMBODIA"),
				new CountrySelection("CM", "CAMEROON"),
				new CountrySelection("CA", "CANADA"),
				new CountrySelection("CV", "CAPE VERDE"),
				new CountrySelection("KY", "CAYMAN ISLANDS"),
				new CountrySelection("CF", "CENTRAL AFRICAN REPUBLIC"),
				new CountrySelection("CL", "CHILE"),
				new CountrySelection("CN", "CHINA"),
				new CountrySelection("CO", "COLOMBIA"),
				new CountrySelection("CD", "CONGO, THE DEMOCRATIC REPUBLIC OF THE"),
				new CountrySelection("CR", "COSTA RICA"),
				new CountrySelection("CI", "COTE D'IVOIRE"),
				new CountrySelection("HR", "CROATIA"),
				new CountrySelection("CU", "CUBA"),
				new CountrySelection("CY", "CYPRUS"),
				new CountrySelection("CZ", "CZECH REPUBLIC"),
				new CountrySelection("DK", "DENMARK"),
				new CountrySelection("DM", "DOMINICA"),
				new CountrySelection("DO", "DOMINICAN REPUBLIC"),
				new CountrySelection("EC", "ECUADOR"),
				new CountrySelection("EG", "EGYPT"),
				new CountrySelection("SV", "EL SALVADOR"),
				new CountrySelection("GQ", "EQUATORIAL GUINEA"),
				new CountrySelection("EE", "ESTONIA"),
				new CountrySelection("ET", "ETHIOPIA"),
				new CountrySelection("FO", "FAROE ISLANDS"),
				new CountrySelection("FJ", "FIJI"),
				new CountrySelection("FI", "FINLAND"),
				new CountrySelection("FR", "FRANCE"),
				new CountrySelection("GF", "FRENCH GUIANA"),
				new CountrySelection("PF", "FRENCH POLYNESIA"),
				new CountrySelection("GA", "GABON"),
				new CountrySelection("GM", "GAMBIA"),
				new CountrySelection("GE", "GEORGIA"),
				new CountrySelection("DE", "GERMANY"),
				new CountrySelection("GH", "GHANA"),
				new CountrySelection("GI", "GIBRALTAR"),
				new CountrySelection("GR", "GREECE"),
				new CountrySelection("GL", "GREENLAND"),
				new CountrySelection("GD", "GRENADA"),
				new CountrySelection("GP", "GUADELOUPE"),
				new CountrySelection("GU", "GUAM"),
				new CountrySelection("GT", "GUATEMALA"),
				new CountrySelection("GN", "GUINEA"),
				new CountrySelection("GY", "GUYANA"),
				new CountrySelection("HT", "HAITI"),
				new CountrySelection("VA", "HOLY SEE (VATICAN CITY STATE)"),
				new CountrySelection("HN", "HONDURAS"),
				new CountrySelection("HK", "HONG KONG"),
				new CountrySelection("HU", "HUNGARY"),
				new CountrySelection("IS", "ICELAND"),
				new CountrySelection("IN", "INDIA"),
				new CountrySelection("ID", "INDONESIA"),
				new CountrySelection("IR", "IRAN, ISLAMIC REPUBLIC OF"),
				new CountrySelection("IQ", "IRAQ"),
				new CountrySelection("IE", "IRELAND"),
				new CountrySelection("IL", "ISRAEL"),
				new CountrySelection("IT", "ITALY"),
				new CountrySelection("JM", "JAMAICA"),
				new CountrySelection("JP", "JAPAN"),
				new CountrySelection("JO", "JORDAN"),
				new CountrySelection("KZ", "KAZAKHSTAN"),
				new CountrySelection("KE", "KENYA"),
				new CountrySelection("KP", "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF"),
				new CountrySelection("KR", "KOREA, REPUBLIC OF"),
				new CountrySelection("KW", "KUWAIT"),
				new CountrySelection("KG", "KYRGYZSTAN"),
				new CountrySelection("LA", "LAO PEOPLE'S DEMOCRATIC REPUBLIC"),
				new CountrySelection("LV", "LATVIA"),
				new CountrySelection("LB", "LEBANON"),
				new CountrySelection("LS", "LESOTHO"),
				new CountrySelection("LY", "LIBYAN ARAB JAMAHIRIYA"),
				new CountrySelection("LI", "LIECHTENSTEIN"),
				new CountrySelection("LT", "LITHUANIA"),
				new CountrySelection("LU", "LUXEMBOURG"),
				new CountrySelection("MO", "MACAU"),
				new CountrySelection("MK", "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC"),
				new CountrySelection("MG", "MADAGASCAR"),
				new CountrySelection("MW", "MALAWI"),
				new CountrySelection("MY", "MALAYSIA"),
				new CountrySelection("MV", "MALDIVES"),
				new CountrySelection("ML", "MALI"),
				new CountrySelection("MT", "MALTA"),
				new CountrySelection("MQ", "MARTINIQUE"),
				new CountrySelection("MR", "MAURITANIA"),
				new CountrySelection("MU", "MAURITIUS"),
				new CountrySelection("MX", "MEXICO"),
				new CountrySelection("FM", "MICRONESIA, FEDERATED STATES OF"),
				new CountrySelection("MD", "MOLDOVA, REPUBLIC OF"),
				new CountrySelection("MC", "MONACO"),
				new CountrySelection("MN", "MONGOLIA"),
				new CountrySelection("ME", "MONTENEGRO"),
				new CountrySelection("MA", "MOROCCO"),
				new CountrySelection("MZ", "MOZAMBIQUE"),
				new CountrySelection("MM", "MYANMAR"),
				new CountrySelection("NA", "NAMIBIA"),
				new CountrySelection("NP", "NEPAL"),
				new CountrySelection("NL", "NETHERLANDS"),
				new CountrySelection("AN", "NETHERLANDS ANTILLES"),
				new CountrySelection("NC", "NEW CALEDONIA"),
				new CountrySelection("NZ", "NEW ZEALAND"),
				new CountrySelection("NI", "NICARAGUA"),
				new CountrySelection("NE", "NIGER"),
				new CountrySelection("NG", "NIGERIA"),
				new CountrySelection("NO", "NORWAY"),
				new CountrySelection("OM", "OMAN"),
				new CountrySelection("PK", "PAKISTAN"),
				new CountrySelection("PS", "PALESTINIAN TERRITORY,OCCUPIED"),
				new CountrySelection("PA", "PANAMA"),
				new CountrySelection("PG", "PAPUA NEW GUINEA"),
				new CountrySelection("PY", "PARAGUAY"),
				new CountrySelection("PE", "PERU"),
				new CountrySelection("PH", "PHILIPPINES"),
				new CountrySelection("PL", "POLAND"),
				new CountrySelection("PT", "PORTUGAL"),
				new CountrySelection("PR", "PUERTO RICO"),
				new CountrySelection("QA", "QATAR"),
				new CountrySelection("RE", "REUNION"),
				new CountrySelection("RO", "ROMANIA"),
				new CountrySelection("RU", "RUSSIAN FEDERATION"),
				new CountrySelection("RW", "RWANDA"),
				new CountrySelection("SH", "SAINT HELENA"),
				new CountrySelection("LC", "SAINT LUCIA"),
				new CountrySelection("WS", "SAMOA"),
				new CountrySelection("SM", "SAN MARINO"),
				new CountrySelection("SA", "SAUDI ARABIA"),
				new CountrySelection("SN", "SENEGAL"),
				new CountrySelection("RS", "SERBIA"),
				new CountrySelection("SL", "SIERRA LEONE"),
				new CountrySelection("SG", "SINGAPORE"),
				new CountrySelection("SK", "SLOVAKIA"),
				new CountrySelection("SI", "SLOVENIA"),
				new CountrySelection("ZA", "SOUTH AFRICA"),
				new CountrySelection("ES", "SPAIN"),
				new CountrySelection("LK", "SRI LANKA"),
				new CountrySelection("SD", "SUDAN"),
				new CountrySelection("SR", "SURINAME"),
				new CountrySelection("SZ", "SWAZILAND"),
				new CountrySelection("SE", "SWEDEN"),
				new CountrySelection("CH", "SWITZERLAND"),
				new CountrySelection("SY", "SYRIAN ARAB REPUBLIC"),
				new CountrySelection("TW", "TAIWAN"),
				new CountrySelection("TJ", "TAJIKISTAN"),
				new CountrySelection("TZ", "TANZANIA, UNITED REPUBLIC OF"),
				new CountrySelection("TH", "THAILAND"),
				new CountrySelection("TG", "TOGO"),
				new CountrySelection("TO", "TONGA"),
				new CountrySelection("TT", "TRINIDAD AND TOBAGO"),
				new CountrySelection("TN", "TUNISIA"),
				new CountrySelection("TR", "TURKEY"),
				new CountrySelection("TM", "TURKMENISTAN"),
				new CountrySelection("UG", "UGANDA"),
				new CountrySelection("UA", "UKRAINE"),
				new CountrySelection("AE", "UNITED ARAB EMIRATES"),
				new CountrySelection("GB", "UNITED KINGDOM"),
				new CountrySelection("US", "UNITED STATES"),
				new CountrySelection("UY", "URUGUAY"),
				new CountrySelection("UZ", "UZBEKISTAN"),
				new CountrySelection("VU", "VANUATU"),
				new CountrySelection("VE", "VENEZUELA"),
				new CountrySelection("VN", "VIET NAM"),
				new CountrySelection("VG", "VIRGIN ISLANDS, BRITISH"),
				new CountrySelection("VI", "VIRGIN ISLANDS, U. S."),
				new CountrySelection("WF", "WALLIS AND FUTUNA"),
				new CountrySelection("YE", "YEMEN"),
				new CountrySelection("YU", "YUGOSLAVIA"),
				new CountrySelection("ZM", "ZAMBIA"),
				new CountrySelection("ZW", "ZIMBABWE"),
			};

		/// <summary>
		/// Returns the same array instance on every call, so every control bound to it shares one
		/// table, and replacing a slot through this property changes what they all show and match.
		/// </summary>
		public static CountrySelection[] All
		{
			get { return allCountries; }
		}
	}
}
