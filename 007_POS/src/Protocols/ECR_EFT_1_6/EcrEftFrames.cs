/*
 * Gives typed access to ECR-EFT 1.6 protocol frames. Each type fixes a frame id and a field count,
 * then maps named properties onto positions in the shared Fields array. Positions 0 and 1 hold the
 * token and id, and payload starts at 2. Request frames get a new token from generateToken. The
 * static Parse methods turn a generic received frame into a typed one. Some return null when the
 * field count does not match.
 */
using System;

namespace POS.Protocols.ECR_EFT_1_6
{
	/// <summary>
	/// Event frame "M1" with four fields: an event code at position 2 and text at position 3.
	/// </summary>
	public class EcrEftRequestEvent : EcrEftFrame
	{
		public int KodZdarzenia
		{
			// Reads the stored text each time. A non-numeric value raises FormatException from
			// Convert.ToInt32.
			get { return Convert.ToInt32(this.Fields[2]); }
			private set { Fields[2] = value.ToString(); }
		}
		public string Komunikat
		{
			get { return Fields[3]; }
			private set { Fields[3] = value; }
		}


		public EcrEftRequestEvent()
			: base(generateToken(), "M1", 4)
		{
		}
		/// <summary>
		/// The setters are private, so this constructor is the only way to fill the code and text.
		/// </summary>
		public EcrEftRequestEvent(int kodZdarzenia, string komunikat)
			: this()
		{
			this.KodZdarzenia = kodZdarzenia;
			this.Komunikat = komunikat;
		}
	}

	/// <summary>
	/// Message frame "K3" with five fields: token, id, maximum wait time, close flag and text.
	/// </summary>
	public class EcrEftRequestInteractMessage : EcrEftFrame
	{
		public int MaxWaitTime
		{
			get { return Convert.ToInt32(Fields[2]); }
			private set { Fields[2] = value.ToString(); }
		}
		public bool CloseOnOKOrCancel
		{
			// Only the exact string "1" counts as true; "0", an empty string or anything else
			// reads as false.
			get { return Fields[3] == "1"; }
			private set { Fields[3] = (value ? "1" : "0"); }
		}
		public string Text
		{
			get { return Fields[4]; }
			private set { Fields[4] = value; }
		}
		public EcrEftRequestInteractMessage()
			: base(generateToken(), "K3", 5)
		{
		}
	}

	public class EcrEftRequestInteractCancel : EcrEftFrame
	{
		public EcrEftRequestInteractCancel()
			: base(generateToken(), "K2", 2)
		{
		}
	}

	public class EcrEftRequestRunApp : EcrEftFrame
	{
		public EcrEftRequestRunApp()
			: base(generateToken(), "A1", 2)
		{
		}
	}

	public class EcrEftRequestParam : EcrEftFrame
	{
		public EcrEftRequestParam()
			: base(generateToken(), "D4", 2)
		{
		}
		/// <summary>
		/// Keeps the received fields only when there are exactly two. Otherwise the new frame
		/// carries just the received token and id.
		/// </summary>
		public EcrEftRequestParam(EcrEftFrame data)
			: base(data.Fields[0], data.Fields[1], 2)
		{
			if (data.Fields.Length == 2)
				this.Fields = data.Fields;
		}
		public static EcrEftRequestParam Parse(EcrEftFrame data)
		{
			return new EcrEftRequestParam(data);
		}
	}

	public class EcrEftRequestInteractStart : EcrEftFrame
	{
		public EcrEftRequestInteractStart()
			: base(generateToken(), "K1", 2)
		{
		}
		public EcrEftRequestInteractStart(EcrEftFrame data)
			: base(data.Fields[0], data.Fields[1], 2)
		{
			if (data.Fields.Length == 2)
				this.Fields = data.Fields;
		}

		public static EcrEftRequestInteractStart Parse(EcrEftFrame data)
		{
			return new EcrEftRequestInteractStart(data);
		}
	}

	/// <summary>
	/// Answer to a run-app request, with id "A2" and four fields. Komunikat is kept in the object
	/// itself, not in Fields.
	/// </summary>
	public class EcrEftResponseRunApp : EcrEftFrame
	{
		public int Result
		{
			get { return Convert.ToInt32(this.Fields[2]); }
			private set { Fields[2] = value.ToString(); }
		}
		public string Komunikat { get; private set; }

		public EcrEftResponseRunApp()
			: this(generateToken(), "A2")
		{
		}
		protected EcrEftResponseRunApp(int token, string id)
			: base(token, id, 4)
		{
		}

		public static EcrEftResponseRunApp Parse(EcrEftFrame data)
		{
			EcrEftResponseRunApp response = null;
			if (data.Fields.Length > 1)
			{
				response = new EcrEftResponseRunApp(data.Token, data.Fields[1]);
				response.Fields = data.Fields;
			}
			if (data.Fields.Length > 4)
			{
				response.Komunikat = data.Fields[3];
				if (!string.IsNullOrEmpty(data.Fields[4]))
					response.AdditionalAtributes = data.Fields[4].Split('\u001F');
			}
			else if (data.Fields.Length > 3 && !string.IsNullOrEmpty(data.Fields[3]))
				response.AdditionalAtributes = data.Fields[3].Split('\u001F');
			return response;
		}
	}

	/// <summary>
	/// Device-parameter reply, with id "D5" and 24 fields. The properties cover print sizes, code
	/// and image limits, buffer sizes, keys, device type and the available readers.
	/// </summary>
	public class EcrEftResponseParam : EcrEftFrame
	{
		public int CPL
		{
			get { return Convert.ToInt32(this.Fields[2]); }
			set { Fields[2] = value.ToString(); }
		}
		/// <summary>
		/// Character Per Line Double Size
		/// </summary>
		public int CPL2x
		{
			get { return Convert.ToInt32(this.Fields[3]); }
			set { Fields[3] = value.ToString(); }
		}
		/// <summary>
		/// Character Per Line Quaruple Size
		/// </summary>
		public int CPL4x
		{
			get { return Convert.ToInt32(this.Fields[4]); }
			set { Fields[4] = value.ToString(); }
		}
		/// <summary>
		/// Character Per Line Widened
		/// </summary>
		public int CPLN
		{
			get { return Convert.ToInt32(this.Fields[5]); }
			set { Fields[5] = value.ToString(); }
		}
		public bool H2
		{
			get { return Fields[6] == "1"; }
			set { Fields[6] = (value ? "1" : "0"); }
		}
		public bool H4
		{
			get { return Fields[7] == "1"; }
			set { Fields[7] = (value ? "1" : "0"); }
		}
		public bool Nagetive
		{
			get { return Fields[8] == "1"; }
			set { Fields[8] = (value ? "1" : "0"); }
		}
		/// <summary>
		/// Maximum number of characters in EAN code
		/// </summary>
		public int MaxEAN
		{
			get { return Convert.ToInt32(this.Fields[9]); }
			set { Fields[9] = value.ToString(); }
		}
		/// <summary>
		/// Maximum number of characters in QR code
		/// </summary>
		public int MaxQR
		{
			get { return Convert.ToInt32(this.Fields[10]); }
			set { Fields[10] = value.ToString(); }
		}
		public int ImagesCount
		{
			get { return Convert.ToInt32(this.Fields[11]); }
			set { Fields[11] = value.ToString(); }
		}
		public int ImageWidth
		{
			get { return Convert.ToInt32(this.Fields[12]); }
			set { Fields[12] = value.ToString(); }
		}
		public int ImageHeight
		{
			get { return Convert.ToInt32(this.Fields[13]); }
			set { Fields[13] = value.ToString(); }
		}
		public int ImageRatio
		{
			get { return Convert.ToInt32(this.Fields[14]); }
			set { Fields[14] = value.ToString(); }
		}
		public int PrintBufferLenght
		{
			get { return Convert.ToInt32(this.Fields[15]); }
			set { Fields[15] = value.ToString(); }
		}
		/// <summary>
		/// Download Lines Count
		/// </summary>
		public int DLC
		{
			get { return Convert.ToInt32(this.Fields[16]); }
			set { Fields[16] = value.ToString(); }
		}
		/// <summary>
		/// Download Character Per Lines Count
		/// </summary>
		public int DCPL
		{
			get { return Convert.ToInt32(this.Fields[17]); }
			set { Fields[17] = value.ToString(); }
		}
		public string Keys
		{
			get { return Fields[18]; }
			set { Fields[18] = value; }
		}
		public int EFTType
		{
			get { return Convert.ToInt32(this.Fields[19]); }
			set { Fields[19] = value.ToString(); }
		}
		public bool HasNFCReader
		{
			get { return Fields[20] == "1"; }
			set { Fields[20] = (value ? "1" : "0"); }
		}
		public bool HasCCRReader
		{
			get { return Fields[21] == "1"; }
			set { Fields[21] = (value ? "1" : "0"); }
		}
		public bool HasMCRReader
		{
			get { return Fields[22] == "1"; }
			set { Fields[22] = (value ? "1" : "0"); }
		}
		public bool HasEANReader
		{
			get { return Fields[23] == "1"; }
			set { Fields[23] = (value ? "1" : "0"); }
		}

		public EcrEftResponseParam()
			: this(generateToken(), "D5")
		{
		}
		protected EcrEftResponseParam(int token, string id)
			: base(token, id, 24)
		{
		}

		/// <summary>
		/// A frame with any other field count leaves the payload positions at their defaults,
		/// keeping only the received token and id.
		/// </summary>
		public EcrEftResponseParam(EcrEftFrame data)
			: this(data.Token, data.Fields[1])
		{
			if (data.Fields.Length == 24)
				this.Fields = data.Fields;
		}

		/// <summary>
		/// Returns null unless the frame has exactly 24 fields. This protects the property getters
		/// from indexing past the array.
		/// </summary>
		public static EcrEftResponseParam Parse(EcrEftFrame data)
		{
			EcrEftResponseParam response = null;
			if (data.Fields.Length == 24)
			{
				return new EcrEftResponseParam(data);
			}
			return response;
		}
	}

	/// <summary>
	/// Interaction result, with id "K0": a numeric result at position 2 and text at position 3.
	/// </summary>
	public class EcrEftResponseInteractResult : EcrEftFrame
	{
		public int Result
		{
			get { return Convert.ToInt32(this.Fields[2]); }
			set { Fields[2] = value.ToString(); }
		}
		public string Text
		{
			get { return Fields[3]; }
			set { Fields[3] = value; }
		}

		public EcrEftResponseInteractResult()
			: this(generateToken(), "K0")
		{
		}
		protected EcrEftResponseInteractResult(int token, string id)
			: base(token, id, 4)
		{
		}

		/// <summary>
		/// Needs at least four fields, or it returns null. Unlike the getters, it copies values one
		/// by one, so a non-numeric result makes int.Parse throw. An optional fifth field becomes
		/// attributes split on U+001F.
		/// </summary>
		public static EcrEftResponseInteractResult Parse(EcrEftFrame data)
		{
			EcrEftResponseInteractResult response = null;
			if (data.Fields.Length > 3)
			{
				response = new EcrEftResponseInteractResult(data.Token, data.Fields[1]);
				response.Result = int.Parse(data.Fields[2]);
				response.Text = data.Fields[3];
				if (data.Fields.Length > 4 && !string.IsNullOrEmpty(data.Fields[4]))
					response.AdditionalAtributes = data.Fields[4].Split('\u001F');
			}
			return response;
		}
	}
}
