/*
 * Holds one uploaded picture's record as four settable properties over private backing fields.
 * There is no validation, so any value, including null or a negative height, is stored as given
 * and read back unchanged. A set of static methods, unrelated to the instance data, each return
 * one fixed 32-character string literal.
 */
using System.Diagnostics;

namespace Obsalin;

public class OlxUserImages
{
	/// <summary>
	/// Each backing field is hidden from debugger variable views, so only the matching property
	/// shows while inspecting an instance; the attribute has no effect on runtime behaviour.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _externalId;

	/// <summary>
	/// An unset height reads as 0, which cannot be told apart from an explicit zero.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _height;

	/// <summary>
	/// Stored as a long, so ids beyond the int range fit without overflow; an unset id reads as 0.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long _id;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _url;

	public string external_id
	{
		get
		{
			return _externalId;
		}
		set
		{
			_externalId = value;
		}
	}

	public int height
	{
		get
		{
			return _height;
		}
		set
		{
			_height = value;
		}
	}

	public long id
	{
		get
		{
			return _id;
		}
		set
		{
			_id = value;
		}
	}

	public string url
	{
		get
		{
			return _url;
		}
		set
		{
			_url = value;
		}
	}

	/// <summary>
	/// These methods are static and take no arguments. Each reads no fields and returns the same
	/// literal on every call, so results can be cached or compared directly.
	/// </summary>
	public static string yb89f2869ya589dy47944y6c9927ac28()
	{
		return "y51eayabb024cy56d6e409ed529445fb";
	}

	public static string c98284e1cb5cf7c8188b9b640308c1db()
	{
		return "a5ba1292889387344c70d528295d0dbe";
	}

	public static string a62cc0b33d25668091601933e7715b6e()
	{
		return "ya224d1e8ffye504651b96eea02bf16e";
	}

	public static string df275a1ac9c159d34fef8a8db4bf8b3e()
	{
		return "ycaeey6y24yf80ddybe222efc8d49f60";
	}

	public static string ycba74f20f89e2a84bc42ae655659ebb()
	{
		return "yb6y1104815dycey7bf1106f1e487e61";
	}

	public static string a5ce2da54828343038bb12ac413b1e5f()
	{
		return "y5cb5e11e88cbafy64ad9f58d1d8e13f";
	}

	public static string cd7ea8dd6c43b8a2d56fb39ccc84e48c()
	{
		return "aa8c057f217d2afc4dca0f0d442a98df";
	}

	public static string yd4d860y6bf7b1880b981a8ad840951e()
	{
		return "ad543dd49294249cefca3a01ab2055f3";
	}

	public static string yb5ycc320417bf117c8df1yd03feee14()
	{
		return "y2bc68c9yfafyeye93f7e39c699fbb61";
	}

	public static string af323d141ca795777cb8e9c8e4c6d545()
	{
		return "y8aeb4491a9ddb9fd7fbyda4b7dd6208";
	}

	public static string y070fa60e3bcaff2f8ade421c368c23b()
	{
		return "y67f7de5yd171228719cc686cf6e2e67";
	}

	public static string c46b8b8070d7f6e8ddda7786090f029d()
	{
		return "ydy2c91fe2f86d644y8cf97f1baf1y40";
	}

	public static string yayc1fy143ddy0bb203e6936cfc22075()
	{
		return "ya2a258f499f89ye02213029359aya53";
	}

	public static string y011bf6849cf6a046ae856596b6651db()
	{
		return "ab7891717b9b3da59879095c56d2f1a9";
	}

	public static string fcc971b1ef83d8962219fd9e1034d124()
	{
		return "y3cdd64d823c3fa0y4660109f05aya23";
	}

	public static string ya47e3a3d4feaacd6y0e4063334dy40y()
	{
		return "y69d5dybbdb3ydy97d7y16cb06d209b2";
	}

	public static string yby11y5bf1255957508695ab0e09y55y()
	{
		return "b66fa82938f0474925a34cec53457a36";
	}

	public static string y4284e6d3645e3aya45cya277abefede()
	{
		return "y73c81452b625b56312b89bee97fyed4";
	}
}
