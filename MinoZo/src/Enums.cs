namespace MinoZo
{

	/// <summary>
	/// Enumeration for the attachment processing outcome
	/// </summary>
	internal enum RDocsAttachments : int
	{
		/// <summary>
		/// Values run from worst to best outcome, so a larger value means more attachments were
		/// handled; callers that compare or rank outcomes depend on this order.
		/// </summary>
		NotAvailable = -1,
		NoAttachments = 0,
		NoneOK = 1,
		SomeOK = 2,
		AllOK = 3
	}

	/// <summary>
	/// Enumeration for end point type
	/// </summary>		
	internal enum REST_EndPointType : int
	{
		/// <summary>
		/// Values are cast to int, so renumbering an existing member changes which endpoint a
		/// stored or passed value selects.
		/// </summary>
		API = 0,
		ForgotPasswordCallback = 1,
		AdvancedRSign = 2,
		ReportUpload = 3,
		RSignEnvelope = 4,
		JWTToken = 5,
		SendToRDocs = 6,
		AccountLogin = 7,
		ThreatIntelligence = 8,
		UserSettings = 9,
		RSignAutoLogin = 10,
		EKeyExchange = 11
	}

	/// <summary>
	/// Enumeration for plaform production or staging build
	/// </summary>
	internal enum REST_Endpoint_Platform : int
	{
		Production = 0,
		Staging = 1
	}

	/// <summary>
	/// Enumeration for the app bar recommendations for each subject line option
	/// </summary>		
	internal enum LanmeLioRecommendsEnum : int
	{
		/// <summary>
		/// None is 4 rather than 0, so default(LanmeLioRecommendsEnum) is Track, not None.
		/// </summary>
		Track = 0,
		Encrypt = 1,
		ESign = 2,
		SideNote = 3,
		None = 4
	}

	/// <summary>
	/// Enumeration for Rule action
	/// </summary>
	internal enum RuleAction : int
	{
		None = 0,
		Track = 1,
		EncryptTransmission = 2,
		EncryptMessage = 3,
		ESign = 4,
		SideNote = 5,
		DisappearingInk = 6
	}

	/// <summary>
	/// Enumeration for Rule format
	/// </summary>
	internal enum RuleFormat : int
	{
		None = 0,
		SocialSecurity = 1,
		CreditCard = 2,
		Amex = 3
	}

	/// <summary>
	/// Enumeration for Rule priority
	/// </summary>
	internal enum RulePriority : int
	{
		None = 0,
		/// <summary>
		/// A is 1 and E is 5; None (0) sorts ahead of every real priority when values are compared
		/// as numbers.
		/// </summary>
		A = 1,
		B = 2,
		C = 3,
		D = 4,
		E = 5
	}

	/// <summary>
	/// Enumeration for Rule prompt
	/// </summary>
	internal enum RulePrompt : int
	{
		None = 0,
		Recommend = 1,
		Require = 2
	}

	/// <summary>
	/// Enumeration for Rule property
	/// </summary>
	internal enum RuleProperty : int
	{
		None = 0,
		Subject = 1,
		Body = 2,
		Importance = 3,
		AttachmentName = 4,
		AttachmentType = 5,
		CC = 6,
		BCC = 7,
		HasAttachment = 8
	}

	/// <summary>
	/// Enumeration for Rule type
	/// </summary>
	internal enum RuleType : int
	{
		None = 0,
		Auto = 1,
		Taken = 2,
		Declined = 3,
		PermanentlyDeclined = 4
	}

	/// <summary>
	/// Enumeration for Rule where
	/// </summary>
	internal enum RuleWhere : int
	{
		None = 0,
		Contains = 1,
		Start = 2
	}

	/// <summary>
	/// Enumeration for sending registered options
	/// </summary>
	internal enum SendingOptions : int
	{
		/// <summary>
		/// These numbers are explicit and not contiguous by meaning, so new options must take
		/// unused values instead of being inserted in the middle.
		/// </summary>
		None = 0,
		Registered = 1,
		Unmarked = 2,
		Esign_Hand = 3,
		Esign_Email = 4,
		Encrypt = 5,
		Esign_Tags = 6,
		Encrypt_Transmission = 7,
		Encrypt_MessageLevel = 8,
		SideNote = 9,
		DisappearingInk = 10,
		EncryptProtect = 11,
		UnmarkedTrack = 12
	}

	/// <summary>
	/// Enum UserPortalLogins
	/// </summary>
	internal enum UserPortalLogins
	{
		Account = 1,
		Dashboard = 2,
		FileShare = 3
	}

	/// <summary>
	/// Enumeration for button caller whether explorer or inspector
	/// </summary>
	internal enum eButtonCaller : int
	{
		Inspector = 0,
		Explorer = 1
	}

	/// <summary>
	/// Enum for various files types
	/// </summary>
	internal enum eFileType
	{
		/// <summary>
		/// No explicit values: Attach_cma is 0 and CM_Recipients_txt is 1, so reordering these
		/// changes any stored numeric value.
		/// </summary>
		Attach_cma,
		CM_Recipients_txt
	}

	/// <summary>
	/// Enum for log levels
	/// </summary>
	internal enum eLogLevel
	{
		/// <summary>
		/// NoStack (5) is above Verbose (4), so a plain "level &gt;= X" threshold check also
		/// includes NoStack.
		/// </summary>
		None = 0,
		Info = 1,
		Warning = 2,
		Error = 3,
		Verbose = 4,
		NoStack = 5,
		Debug = 6
	}

	/// <summary>
	/// Enum for status code response from rest api
	/// </summary>
	internal enum eStatusCodeResponses
	{
		/// <summary>
		/// Values equal the HTTP status codes, so a numeric response code can be cast straight to
		/// this enum.
		/// </summary>
		OK = 200,
		BadRequest = 400,
		/// <summary>
		/// InvalidUser and Unauthorized share 401; Enum.ToString and Enum.GetName on 401 may return
		/// either name, so compare by value, not by name.
		/// </summary>
		InvalidUser = 401,
		Unauthorized = 401,
		InvalidPassword = 403,
		Unacceptable = 406,
		ProxyRequired = 407,
		InternalServerError = 500
	}


}
