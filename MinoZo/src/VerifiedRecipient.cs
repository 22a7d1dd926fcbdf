using System;

namespace MinoZo
{
	/// <summary>
	/// A recipient whose Date holds the UTC moment it ages out, not when it was added.
	/// </summary>
	internal class VerifiedRecipient 
  {
		private string _email = "";
		private DateTime _date = DateTime.MinValue;

		///Properties
		internal string Email
		{
			get{return _email;}
		}
		internal DateTime Date
		{
			get{return _date;}
		}

		///Methods
		///Used when global recipient setting is changed which requires a new listRetrievla date to ge set.
		internal bool UpdateRecipient()
		{
			bool result = true;
			try
			{
				_date = DateTime.Now;
				_date = _date.ToUniversalTime();
				// The expiry is set RecipientListRefresh days from now, in UTC, so IsAgedOut can
				// compare it with the UTC clock.
				_date = _date.AddDays(MinoZoSettingsProvider.RecipientListRefresh);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			return result;
		}

		///Used when new recipient is added.
		internal bool InitRecipient(string email)
		{
			bool result = true;
			try
			{
				_email = email;
				_date = DateTime.Now;
				_date = _date.ToUniversalTime();
				_date = _date.AddDays(MinoZoSettingsProvider.RecipientListRefresh);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			return result;
		}

		///Used to load existing recipient list
		internal bool InitRecipient(string email, string ageOut)
		{
			bool result = true;
			try
			{
				_email = email;
				// The stored ageOut string is parsed with the current culture, so it must have
				// been written by the same culture's DateTime.ToString.
				_date = DateTime.Parse(ageOut);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				result = false;
			}
			return result;
		}

		///Used when isAgedOut is called for.
		internal bool IsAgedOut()
		{
			bool aged = false;
			try
			{
				// Aged out once the expiry is at or before now; on failure the recipient counts as
				// still current.
				int comp = DateTime.Compare(_date, DateTime.Now.ToUniversalTime());
				if (comp <= 0) 
					aged = true;
				else
					aged = false;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex, ex.Message);
				aged = false;
			}
			return aged;
		}
	}
}
