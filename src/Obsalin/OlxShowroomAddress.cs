/*
 * Holds one showroom's postal address and map position as eight string properties, each a plain
 * pass-through to a private backing field with no checks or conversion. Because every value,
 * including the coordinates, is kept as text, nothing here parses, trims or validates input, and
 * null, empty or malformed values are stored and returned as given. A long run of static methods
 * follows; they share nothing with the instance and each return one fixed 32-character string
 * literal.
 */
using System.Diagnostics;

namespace Obsalin;

public class OlxShowroomAddress
{
	/// <summary>
	/// Backing fields are hidden from debugger views, so only the properties appear when inspecting
	/// an address; this has no effect at run time.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _pincode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _addressLine1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _addressLine2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _locality;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _city;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _state;

	/// <summary>
	/// Latitude and longitude are strings, not numbers. A caller that needs arithmetic must parse
	/// them itself and handle a null or non-numeric value; keeping text also avoids any rounding of
	/// the stored digits.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _latitude;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _longitude;

	/// <summary>
	/// Pincode is kept as text, so any leading zeros survive. It is the only property here that
	/// starts with a capital letter. If an instance is serialized with Newtonsoft.Json, property
	/// names are written as declared, so renaming any property changes its key.
	/// </summary>
	public string Pincode
	{
		get
		{
			return _pincode;
		}
		set
		{
			_pincode = value;
		}
	}

	/// <summary>
	/// The two address lines are independent: nothing joins them or requires the first to be set
	/// before the second.
	/// </summary>
	public string addressLine1
	{
		get
		{
			return _addressLine1;
		}
		set
		{
			_addressLine1 = value;
		}
	}

	public string addressLine2
	{
		get
		{
			return _addressLine2;
		}
		set
		{
			_addressLine2 = value;
		}
	}

	public string locality
	{
		get
		{
			return _locality;
		}
		set
		{
			_locality = value;
		}
	}

	public string city
	{
		get
		{
			return _city;
		}
		set
		{
			_city = value;
		}
	}

	public string state
	{
		get
		{
			return _state;
		}
		set
		{
			_state = value;
		}
	}

	/// <summary>
	/// Getters return the stored reference unchanged, so an unset coordinate reads as null, not as
	/// an empty string or zero.
	/// </summary>
	public string latitude
	{
		get
		{
			return _latitude;
		}
		set
		{
			_latitude = value;
		}
	}

	public string longitude
	{
		get
		{
			return _longitude;
		}
		set
		{
			_longitude = value;
		}
	}

	/// <summary>
	/// Each static method takes no arguments, touches no instance field and returns the same
	/// literal on every call, so it can be called without creating an address.
	/// </summary>
	public static string b200c1715094b244eee6f6c31a7469d0()
	{
		return "e45138ac9c2e73fea2b8c400305663a9";
	}

	public static string y07218yyae2fy1078e494yf844eb8cy8()
	{
		return "d72f846e1bdb9caca201be36d6105f8b";
	}

	public static string y8d8a380e505d5dd304d5c2c0b79b76d()
	{
		return "ec6f6bd113c8d1cb836eb9e1e9dceadd";
	}

	public static string abfe8649b96169092c0378e9275e5aee()
	{
		return "y4c4ad129ba8cy5c9c65d5edy9d6ebya";
	}

	public static string y7y7d87bd5cc5y1b1d922y5738yd1b4c()
	{
		return "yf6b18d61fyfd5bdbfd866183yfd45a1";
	}

	public static string ee7d53fdc19352fe4a67e22e6fcaad00()
	{
		return "bbd7d5c06ed0f35c913ec8dec04a36a5";
	}

	public static string y8884ad23f281c08991d342280543yd4()
	{
		return "y0yf5564ed23ae6fy67aye80fb8fe22d";
	}

	public static string ybydd7817y8097c3730db4a037d80f3b()
	{
		return "y85d10288yf05ac61e3194fyff92yb16";
	}

	public static string d3c5ccd3c07891ac92ad74a2b55fb6d0()
	{
		return "yaabe6cefb855417ee1525eceb5df1b8";
	}

	public static string y1ec66bd3ca2baa5aec6debyb88fdd6f()
	{
		return "bcffc00ed6880d6c1f12bd2c47d531aa";
	}

	public static string f5d068e7de0ee859e9defe36ee5d78f6()
	{
		return "y7aby4a35944b9dye350355d05973e7c";
	}

	public static string y1914baefb4aba360abdacfy89y421aa()
	{
		return "aad98934049c721cff39bb8fec0c6927";
	}

	public static string y49f8f922c23fd8b07cy1y3cy10d8234()
	{
		return "yd7326yfy6a12y730a182bb290yd7665";
	}

	public static string yf2yf68c264121y3yf090d4b8c392742()
	{
		return "e70a594bf86320e413e2ed9b2d8f1437";
	}

	public static string ydeyy5f1c8dc3da71ebb71d5bye0df58()
	{
		return "y1dcb5ff5yaye8a3a15d61cye7c8faf6";
	}

	public static string dbefdb012eb03ec48c63644557dece25()
	{
		return "ccbc1d633c2cb559cb2ef7c776873a31";
	}

	public static string bd65215ae729cf9d55052ef48921fb1e()
	{
		return "y5344fbca7543fb8741c59y8cayy998e";
	}

	public static string d59fa9708e70441676fd904173d76a90()
	{
		return "y688c7911bafe3dc37914c9c3ed555fy";
	}

	public static string a19cfd0c7f573512d3aea3402fb0592d()
	{
		return "cec6d3ad5f8a800430894cb8c19bc7fa";
	}

	public static string y021ce4d8ycf04035a34b8e7abab9aye()
	{
		return "yay33385ab2d43e47a2yf47y51d05595";
	}

	public static string yf93y4dd07ac83be4103b95dbfa3f37c()
	{
		return "y32edf86aede892bbb3f4yfdaeae3c32";
	}

	public static string d70718f87ca4b285428feaefca94c65b()
	{
		return "y3ac5aa685a3718e388c8fy62c050c3y";
	}

	public static string y4e255598560cc6674012y04yyf2abby()
	{
		return "y525ce5y35564yacafd0092ef4a0462b";
	}

	public static string b581a83b52dd58578a108a0cc1bbb1a0()
	{
		return "y51628350d2db6y7031c4a1ey2536fff";
	}

	public static string f1bae2ec20661ab90aa301d54c05c70b()
	{
		return "b2294df6e93151afc20734d9c8fb6364";
	}

	/// <summary>
	/// The methods from here on follow the same pattern and differ only in the returned literal;
	/// none depends on the others or on call order.
	/// </summary>
	public static string t2fc4e220ta6a5b85d7f75a064f17e97()
	{
		return "ta381e1f79877119b9f3cctdbcf091f2";
	}

	public static string a543c3a31f378287b69e3ebf12e28000()
	{
		return "f14a08c5fa76a9c6632693336b4ff8db";
	}

	public static string ttdac88c6e56ba831adeca78375179e1()
	{
		return "f6993e7ece8b17fe38c5735e8afa6eed";
	}

	public static string t1c4eb3722f77a1b9c47661t32b5t24b()
	{
		return "f9fea3a847660752fea8454a6efad410";
	}

	public static string t5d3e2edfbbf12f5eb499382851213ce()
	{
		return "b314882944679e518525e53230d8f1cd";
	}

	public static string tt134c92be43t43ae6t3d4bd4469te7a()
	{
		return "ta534663d74bcb22147cbc5232867t78";
	}

	public static string tdccdf47t8c86bffdd6taa9bca49b7cf()
	{
		return "tfd73525fde19f9b3dd7ttf4e3f7f623";
	}

	public static string t6900ttceee69f41t9tt71a0f91t467f()
	{
		return "t4d680d565bc0bt3bdabe0aat1a00b30";
	}

	public static string tbb8e7f31fatc4ed632cdet57fdd8ade()
	{
		return "t013978373bd91ffa17b11d17t2cc48f";
	}
}
