/*
 * Turns one XML node describing a certificate into an immutable struct of typed fields, and turns
 * its coded values into Russian display labels. The constructor reads everything with XPath
 * relative to the node it is given: the node's own wmid attribute, the attestat/row attributes,
 * every wmids/row element, the userinfo/value/row attributes and the userinfo/check-lock/row
 * attributes. Check-lock attributes hold base-2 digit strings, which getLock turns into CheckLock
 * flags. The static *ToString helpers take the enum values the constructor produced and return
 * labels, throwing NotSupportedException for numbers they do not list.
 */
using System;
using System.Globalization;
using System.Xml;

namespace SydaLin.Types
{
	/// <summary>
	/// Every field is readonly and set only by the constructor. Because this is a struct,
	/// default(Certificate) bypasses the constructor and leaves the strings and WmIds null.
	/// </summary>
	public struct Certificate
	{
		/// <summary>
		/// Read from the wmid attribute of the node passed in, not from a child row.
		/// </summary>
		public readonly WmId Id;
		public readonly PassportType CertificateType;
		/// <summary>
		/// True only when the recalled attribute parses to exactly 1; "0", "2" or any other integer
		/// gives false.
		/// </summary>
		public readonly bool ReCalled; 	/*		attestat row.recalled */
		public readonly WmDateTime DateCrt;	/*		attestat row.datecrt		*/
		public readonly WmId RegWmId;		/*		attestat row.regwmid	*/
		public readonly string RegNickName;		/*		attestat row.regnickname	*/
		/// <summary>
		/// Holds one entry per wmids/row element, in document order; it is an empty array, not
		/// null, when there are none.
		/// </summary>
		public readonly WmIdInfo[] WmIds;	/*		wmids rows <wmid el>		*/
		/// <summary>
		/// Null when the ctype attribute is empty, so callers must check HasValue before reading
		/// it.
		/// </summary>
		public readonly Status? CType;	/*		value row.ctype	*/
		public readonly Job? JStatus;		/*		value row.jstatus		*/
		public readonly string OsnovaInfo;		/*		value row.osnovainfo	*/
		public readonly string NickName;		/*		value row.nickname		*/
		public readonly string InfoOpen;		/*		value row.infoopen		*/
		public readonly string City;		/*   		value row.city				*/
		public readonly string Region;		/*   		value row.region			*/
		public readonly string Country;		/*	    value row.country			*/
		public readonly string ZipCode;		/*      value	row.zipcode			*/
		public readonly string Adres;		/*      value row.adres				*/
		public readonly string FName;		/*      value row.fname				*/
		public readonly string IName;		/*   	    value row.iname			*/
		public readonly string OName;		/*		value row.oname			*/
		public readonly string PNomer;		/*		value row.pnomer			*/
		/// <summary>
		/// Null when the pdate attribute is empty; otherwise it is whatever WmDate.Parse returns
		/// for the raw text.
		/// </summary>
		public readonly WmDate? PDate;			/*		value row.pdate			*/
		public readonly string PCountry;		/*		value row.pcountry		*/
		public readonly string PCity;		/*		value row.pcity			*/
		public readonly string PByWhom;		/*		value row.pbywhom		*/
		public readonly string RCountry;		/*		value row.rcountry		*/
		public readonly string RCity;		/*		value row.rcity			*/
		public readonly string RAdres;		/*		value row.radres			*/
		public readonly string BPlace;		/*		value row.bplace			*/
		/// <summary>
		/// Built from three separate attributes, and null if any one of them is empty.
		/// </summary>
		public readonly WmDate? BDate;			/*		value row.bday, bmonth, byear	*/
		public readonly string Name;		/*		value row.name				*/
		public readonly string DirFIO;		/*		value row.dirfio			*/
		public readonly string BuhFIO;		/*		value row.buhfio			*/
		public readonly string Inn;		/*		value row.inn				*/
		public readonly string Okpo;		/*		value row.okpo				*/
		public readonly string Okonx;		/*		value row.okonx			*/
		public readonly string JAdres;		/*		value row.jadres			*/
		public readonly string JCountry;		/*		value row.jcountry		*/
		public readonly string JCity;		/*		value row.jcity			*/
		public readonly string JZipCode;		/*		value row.jzipcode		*/
		public readonly string BankName;		/*		value row.bankname		*/
		public readonly string Bik;		/*		value row.bik				*/
		public readonly string Ks;			/*		value row.ks				*/
		public readonly string Rs;			/*		value row.rs				*/
		public readonly string PhoneHome;	/*		value row.phonehome		*/
		public readonly string PhoneMobile;	/*		value row.phonemobile		*/
		public readonly string Icq;		/*		value row.icq				*/
		public readonly string Fax;		/*		value row.fax				*/
		public readonly string EMail;		/*		value row.email			*/
		public readonly string Web;		/*		value row.web				*/
		public readonly string Phone;		/*		value row.phone			*/
		/// <summary>
		/// Null both when the attribute is empty and when it is "0".
		/// </summary>
		public readonly WmId? CapOwner;	/*		value row.cap_owner		*/
		/// <summary>
		/// The pasdoc and inndoc attributes may be absent, and absence gives false.
		/// </summary>
		public readonly bool PasDoc;			/*		value row.pasdoc			*/
		public readonly bool InnDoc;		/*		value row.inndoc			*/
		/// <summary>
		/// Each lock comes from the check-lock row attribute of the same lower-case name. BDayLock
		/// reads only the bday attribute, even though BDate is built from three attributes.
		/// </summary>
		public readonly CheckLock JStatusLock;	
		public readonly CheckLock OsnovaInfoLock;
		public readonly CheckLock NickNameLock;
		public readonly CheckLock InfoOpenLock;
		public readonly CheckLock CityLock;
		public readonly CheckLock RegionLock;
		public readonly CheckLock CountryLock;
		public readonly CheckLock AdresLock;
		public readonly CheckLock ZipCodeLock;
		public readonly CheckLock FNameLock;
		public readonly CheckLock INameLock;
		public readonly CheckLock ONameLock;
		public readonly CheckLock PNomerLock;
		public readonly CheckLock PDateLock;
		public readonly CheckLock PByWhomLock;
		public readonly CheckLock PCountryLock;
		public readonly CheckLock PCityLock;
		public readonly CheckLock RCountryLock;
		public readonly CheckLock RCityLock;
		public readonly CheckLock RAdresLock;
		public readonly CheckLock BPlaceLock;
		public readonly CheckLock BDayLock;
		public readonly CheckLock NameLock;
		public readonly CheckLock DirFIOLock;
		public readonly CheckLock BuhFIOLock;
		public readonly CheckLock InnLock;
		public readonly CheckLock OkpoLock;
		public readonly CheckLock OkonxLock;
		public readonly CheckLock JAdresLock;
		public readonly CheckLock JCountryLock;
		public readonly CheckLock JCityLock;
		public readonly CheckLock JZipCodeLock;
		public readonly CheckLock BankNameLock;
		public readonly CheckLock BikLock;
		public readonly CheckLock KsLock;
		public readonly CheckLock RsLock;
		public readonly CheckLock FaxLock;
		public readonly CheckLock EMailLock;
		public readonly CheckLock WebLock;
		public readonly CheckLock PhoneLock;
		public readonly CheckLock PhoneHomeLock;
		public readonly CheckLock PhoneMobileLock;
		public readonly CheckLock IcqLock;

		/// <summary>
		/// The constructor casts the raw tid integer to this enum without checking it. A number not
		/// listed here still becomes a PassportType value, and PassportTypeToString then throws for
		/// it.
		/// </summary>
		public enum PassportType
		{
			Alias = 100, 
			Formal = 110, 
			Initial = 120, 
			Personal = 130, 
			Merchant = 135,
			Capitaller = 136,
			Developer = 140,
			Registrar = 150,
			Guarantor = 170,
			ServiceI = 190,
			ServiceII = 200,
			Operator = 300
		}

		/// <summary>
		/// Cast unchecked from the ctype attribute; an unlisted number passes the constructor but
		/// makes StateToString throw.
		/// </summary>
		public enum Status
		{
			PrivatePerson = 1,
			Entity = 2,
		}

		/// <summary>
		/// Cast unchecked from the jstatus attribute; an unlisted number passes the constructor but
		/// makes JobToString throw.
		/// </summary>
		public enum Job
		{
			PrivatePerson = 1,
			Director = 20,
			Accountant = 21,
			Representative = 22,
			PrivateEntrepreneur = 23
		}

		/// <summary>
		/// Each bit comes from one digit of a base-2 string: "11" parses to 3, which is Protected |
		/// Verify; "10" gives Verify; "0" gives None.
		/// </summary>
		[Flags]
		public enum CheckLock
		{
			None = 0x0,
			Protected = 0x1,
			Verify = 0x2
		}

		/// <summary>
		/// A mutable struct whose fields the constructor fills one at a time inside the WmIds
		/// array.
		/// </summary>
		public struct WmIdInfo
		{
			public WmId Id;
			public string NickName;
			public string Info;
			public WmDateTime DateReg;
		}

		/// <summary>
		/// Every queried attribute except pasdoc and inndoc must exist. When one is missing,
		/// SelectSingleNode returns null and reading .Value throws NullReferenceException. Integer
		/// text that does not parse makes int.Parse or Convert.ToInt32 throw FormatException, and
		/// nothing is caught, so a partly read node yields no struct at all.
		/// </summary>
		public Certificate(XmlNode node)
		{
			Id = WmId.Parse(node.SelectSingleNode("@wmid").Value);
			CertificateType = 
				(PassportType)int.Parse(node.SelectSingleNode("attestat/row/@tid").Value, CultureInfo.InvariantCulture);
			ReCalled = int.Parse(node.SelectSingleNode("attestat/row/@recalled").Value, CultureInfo.InvariantCulture) == 1;
			DateCrt = WmDateTime.Parse(node.SelectSingleNode("attestat/row/@datecrt").Value, true);
			RegWmId = WmId.Parse(node.SelectSingleNode("attestat/row/@regwmid").Value);
			RegNickName = node.SelectSingleNode("attestat/row/@regnickname").Value;
			// The relative path selects only wmids/row children of this node, so rows elsewhere in
			// the document are not counted.
			XmlNodeList wmids = node.SelectNodes("wmids/row");
			WmIds = new WmIdInfo[wmids.Count];
			for (int i = 0; i < wmids.Count; i++)
			{
				// The fields are assigned through WmIds[i], which names the array element itself.
				// Copying the element into a local variable and setting the local would leave the
				// array entry empty.
				WmIds[i] = new WmIdInfo();
				// The Attributes indexer gives null for a missing attribute, so each of these four
				// attributes is required on every row.
				WmIds[i].Id = WmId.Parse(wmids[i].Attributes["wmid"].Value);
				WmIds[i].NickName = wmids[i].Attributes["nickname"].Value;
				WmIds[i].Info = wmids[i].Attributes["info"].Value;
				WmIds[i].DateReg = WmDateTime.Parse(wmids[i].Attributes["datereg"].Value, true);
			}
			// The empty check comes first because int.Parse("") throws; an empty ctype means that
			// no status is set.
			string ctype = node.SelectSingleNode("userinfo/value/row/@ctype").Value;

			if (!string.IsNullOrEmpty(ctype))
			{
				CType = (Status)int.Parse(ctype, CultureInfo.InvariantCulture);
			}
			else
			{
				CType = null;
			}

			// Handled the same way as ctype: an empty string becomes null instead of a parse
			// error.
			string jstatus = node.SelectSingleNode("userinfo/value/row/@jstatus").Value;
			if (!string.IsNullOrEmpty(jstatus))
			{
				JStatus = (Job)int.Parse(jstatus, CultureInfo.InvariantCulture);
			}
			else
			{
				JStatus = null;
			}

			OsnovaInfo = node.SelectSingleNode("userinfo/value/row/@osnovainfo").Value;
			NickName = node.SelectSingleNode("userinfo/value/row/@nickname").Value;
			InfoOpen = node.SelectSingleNode("userinfo/value/row/@infoopen").Value;
			City = node.SelectSingleNode("userinfo/value/row/@city").Value;
			Region = node.SelectSingleNode("userinfo/value/row/@region").Value;
			Country = node.SelectSingleNode("userinfo/value/row/@country").Value;
			ZipCode = node.SelectSingleNode("userinfo/value/row/@zipcode").Value;
			Adres = node.SelectSingleNode("userinfo/value/row/@adres").Value;
			FName = node.SelectSingleNode("userinfo/value/row/@fname").Value;
			IName = node.SelectSingleNode("userinfo/value/row/@iname").Value;
			OName = node.SelectSingleNode("userinfo/value/row/@oname").Value;
			PNomer = node.SelectSingleNode("userinfo/value/row/@pnomer").Value;
			// The raw text is kept in a local so the empty case can be told apart before
			// WmDate.Parse sees it.
			string pdate = node.SelectSingleNode("userinfo/value/row/@pdate").Value;
			if (string.IsNullOrEmpty(pdate))
			{
				PDate = null;
			}
			else
			{
				PDate = WmDate.Parse(pdate, true);
			}

			PCountry = node.SelectSingleNode("userinfo/value/row/@pcountry").Value;
			PCity = node.SelectSingleNode("userinfo/value/row/@pcity").Value;
			PByWhom = node.SelectSingleNode("userinfo/value/row/@pbywhom").Value;
			RCountry = node.SelectSingleNode("userinfo/value/row/@rcountry").Value;
			RCity = node.SelectSingleNode("userinfo/value/row/@rcity").Value;
			RAdres = node.SelectSingleNode("userinfo/value/row/@radres").Value;
			BPlace = node.SelectSingleNode("userinfo/value/row/@bplace").Value;

			// The three birth-date parts are read before any test, so all three attributes must
			// exist even when BDate ends up null.
			string bday = node.SelectSingleNode("userinfo/value/row/@bday").Value;
			string bmonth = node.SelectSingleNode("userinfo/value/row/@bmonth").Value;
			string byear = node.SelectSingleNode("userinfo/value/row/@byear").Value;
			if (string.IsNullOrEmpty(bday) || string.IsNullOrEmpty(bmonth) || string.IsNullOrEmpty(byear))
			{
				BDate = null;
			}
			else
			{
				// The parts are joined as month/day/year. For example, bday "5", bmonth "12" and
				// byear "1980" give "12/5/1980", which is passed to WmDate.Parse.
				BDate =
					WmDate.Parse(
						string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", bmonth, bday, byear),
						true);
			}

			Name = node.SelectSingleNode("userinfo/value/row/@name").Value;
			DirFIO = node.SelectSingleNode("userinfo/value/row/@dirfio").Value;
			BuhFIO = node.SelectSingleNode("userinfo/value/row/@buhfio").Value;
			Inn = node.SelectSingleNode("userinfo/value/row/@inn").Value;
			Okpo = node.SelectSingleNode("userinfo/value/row/@okpo").Value;
			Okonx = node.SelectSingleNode("userinfo/value/row/@okonx").Value;
			JAdres = node.SelectSingleNode("userinfo/value/row/@jadres").Value;
			JCountry = node.SelectSingleNode("userinfo/value/row/@jcountry").Value;
			JCity = node.SelectSingleNode("userinfo/value/row/@jcity").Value;
			JZipCode = node.SelectSingleNode("userinfo/value/row/@jzipcode").Value;
			BankName = node.SelectSingleNode("userinfo/value/row/@bankname").Value;
			Bik = node.SelectSingleNode("userinfo/value/row/@bik").Value;
			Ks = node.SelectSingleNode("userinfo/value/row/@ks").Value;
			Rs = node.SelectSingleNode("userinfo/value/row/@rs").Value;
			PhoneHome = node.SelectSingleNode("userinfo/value/row/@phonehome").Value;
			PhoneMobile = node.SelectSingleNode("userinfo/value/row/@phonemobile").Value;
			Icq = node.SelectSingleNode("userinfo/value/row/@icq").Value;
			Fax = node.SelectSingleNode("userinfo/value/row/@fax").Value;
			EMail = node.SelectSingleNode("userinfo/value/row/@email").Value;
			Web = node.SelectSingleNode("userinfo/value/row/@web").Value;
			Phone = node.SelectSingleNode("userinfo/value/row/@phone").Value;

			string cap_owner = node.SelectSingleNode("userinfo/value/row/@cap_owner").Value;
			// "0" is caught here, so WmId.Parse only sees non-empty values other than "0".
			if (string.IsNullOrEmpty(cap_owner) || "0" == cap_owner)
			{
				CapOwner = null;
			}
			else
			{
				CapOwner = WmId.Parse(cap_owner);
			}

			// The attribute node itself is selected rather than its Value, so that a missing
			// attribute can be tested for null instead of throwing.
			XmlNode pasDoc = node.SelectSingleNode("userinfo/value/row/@pasdoc");
			if (pasDoc == null)
			{
				PasDoc = false;
			}
			else
			{
				// When the attribute is present, only the text "1" (as an integer) gives true.
				// Text that is not an integer throws FormatException.
				PasDoc = int.Parse(pasDoc.Value, CultureInfo.InvariantCulture) == 1;
			}

			// Same rule as pasdoc: absent gives false, present gives true only for 1.
			XmlNode innDoc = node.SelectSingleNode("userinfo/value/row/@inndoc");
			if (innDoc == null)
			{
				InnDoc = false;
			}
			else
			{
				InnDoc = int.Parse(innDoc.Value, CultureInfo.InvariantCulture) == 1;
			}

			// Unlike pasdoc and inndoc, every one of these check-lock attributes must exist, or
			// getLock throws.
			JStatusLock = getLock(node, "userinfo/check-lock/row/@jstatus");
			OsnovaInfoLock = getLock(node, "userinfo/check-lock/row/@osnovainfo");
			NickNameLock = getLock(node, "userinfo/check-lock/row/@nickname");
			InfoOpenLock = getLock(node, "userinfo/check-lock/row/@infoopen");
			CityLock = getLock(node, "userinfo/check-lock/row/@city");
			RegionLock = getLock(node, "userinfo/check-lock/row/@region");
			CountryLock = getLock(node, "userinfo/check-lock/row/@country");
			AdresLock = getLock(node, "userinfo/check-lock/row/@adres");
			ZipCodeLock = getLock(node, "userinfo/check-lock/row/@zipcode");
			FNameLock = getLock(node, "userinfo/check-lock/row/@fname");
			INameLock = getLock(node, "userinfo/check-lock/row/@iname");
			ONameLock = getLock(node, "userinfo/check-lock/row/@oname");
			PNomerLock = getLock(node, "userinfo/check-lock/row/@pnomer");
			PDateLock = getLock(node, "userinfo/check-lock/row/@pdate");
			PByWhomLock = getLock(node, "userinfo/check-lock/row/@pbywhom");
			PCountryLock = getLock(node, "userinfo/check-lock/row/@pcountry");
			PCityLock = getLock(node, "userinfo/check-lock/row/@pcity");
			RCountryLock = getLock(node, "userinfo/check-lock/row/@rcountry");
			RCityLock = getLock(node, "userinfo/check-lock/row/@rcity");
			RAdresLock = getLock(node, "userinfo/check-lock/row/@radres");
			BPlaceLock = getLock(node, "userinfo/check-lock/row/@bplace");
			BDayLock = getLock(node, "userinfo/check-lock/row/@bday");
			NameLock = getLock(node, "userinfo/check-lock/row/@name");
			DirFIOLock = getLock(node, "userinfo/check-lock/row/@dirfio");
			BuhFIOLock = getLock(node, "userinfo/check-lock/row/@buhfio");
			InnLock = getLock(node, "userinfo/check-lock/row/@inn");
			OkpoLock = getLock(node, "userinfo/check-lock/row/@okpo");
			OkonxLock = getLock(node, "userinfo/check-lock/row/@okonx");
			JAdresLock = getLock(node, "userinfo/check-lock/row/@jadres");
			JCountryLock = getLock(node, "userinfo/check-lock/row/@jcountry");
			JCityLock = getLock(node, "userinfo/check-lock/row/@jcity");
			JZipCodeLock = getLock(node, "userinfo/check-lock/row/@jzipcode");
			BankNameLock = getLock(node, "userinfo/check-lock/row/@bankname");
			BikLock = getLock(node, "userinfo/check-lock/row/@bik");
			KsLock = getLock(node, "userinfo/check-lock/row/@ks");
			RsLock = getLock(node, "userinfo/check-lock/row/@rs");
			FaxLock = getLock(node, "userinfo/check-lock/row/@fax");
			EMailLock = getLock(node, "userinfo/check-lock/row/@email");
			WebLock = getLock(node, "userinfo/check-lock/row/@web");
			PhoneLock = getLock(node, "userinfo/check-lock/row/@phone");
			PhoneHomeLock = getLock(node, "userinfo/check-lock/row/@phonehome");
			PhoneMobileLock = getLock(node, "userinfo/check-lock/row/@phonemobile");
			IcqLock = getLock(node, "userinfo/check-lock/row/@icq");
		}

		/// <summary>
		/// Convert.ToInt32 with base 2 reads the text as binary digits, and the result is cast to
		/// CheckLock without range checks. For example, "1" gives Protected and "11" gives
		/// Protected | Verify. A string such as "101" gives 5, a combination with a bit no member
		/// names.
		/// </summary>
		private static CheckLock getLock(XmlNode node, string xPath)
		{
			string value = node.SelectSingleNode(xPath).Value;
			return (CheckLock) Convert.ToInt32(value, 2);
		}

		/// <summary>
		/// The recalled flag is tested before the type, so any recalled certificate gets the same
		/// label whatever its type.
		/// </summary>
		public static string PassportTypeToString(PassportType passportType, bool reCalled)
		{
			if (reCalled)
			{
				return "отозван";
			}
			switch (passportType)
			{
				case PassportType.Alias:
					return "псевдонима";
				case PassportType.Formal:
					return "формальный";
				case PassportType.Initial:
					return "начальный";
				case PassportType.Personal:
					return "персональный";
				case PassportType.Merchant:
					return "продавца";
				case PassportType.Capitaller:
					return "capitaller";
				case PassportType.Developer:
					return "разработчика";
				case PassportType.Registrar:
					return "регистратора";
				case PassportType.Guarantor:
					return "гаранта";
				// Both service types share one label, so the label alone cannot tell them apart.
				case PassportType.ServiceI:
				case PassportType.ServiceII:
					return "сервиса WMT";
				case PassportType.Operator:
					return "оператора";
				// For an unlisted number, the enum's ToString gives the bare number, so the
				// message shows the raw tid value.
				default:
					throw new NotSupportedException("passportType == " + passportType);
			}
		}

		/// <summary>
		/// A null status gives an empty string, not an exception; only a non-null value that is not
		/// listed throws.
		/// </summary>
		public static string StateToString(Status? state)
		{
			if (!state.HasValue)
			{
				return string.Empty;
			}
			// ReSharper disable SwitchStatementMissingSomeCases
			switch (state.Value)
			{
				case Status.PrivatePerson:
					return "частное лицо";
				case Status.Entity:
					return "юридическое лицо";
				default:
					throw new NotSupportedException("state == " + state);
			}
			// ReSharper restore SwitchStatementMissingSomeCases
		}

		/// <summary>
		/// Follows the same pattern as StateToString: null gives an empty string, and a non-null
		/// value with no case here throws NotSupportedException.
		/// </summary>
		public static string JobToString(Job? job)
		{
			if (!job.HasValue)
			{
				return string.Empty;
			}
			// ReSharper disable SwitchStatementMissingSomeCases
			switch (job.Value)
			{
				case Job.PrivatePerson:
					return "частное лицо";
				case Job.Director:
					return "директор";
				case Job.Accountant:
					return "бухгалтер";
				case Job.Representative:
					return "представитель юр. лица";
				case Job.PrivateEntrepreneur:
					return "ИП";
				default:
					throw new NotSupportedException("job == " + job);
			}
			// ReSharper restore SwitchStatementMissingSomeCases
		}

	}
}
