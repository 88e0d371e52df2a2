/*
 * Holds one user's profile as a serializable, cloneable value object. Equality compares the eleven
 * string fields ordinally, plus IsActive, and leaves Password out. The hash is built from UserId
 * and Email only, so it stays consistent with Equals.
 */
using System;

namespace Dorvodor.Iqws
{
	/// <summary>
	/// Data object to store a user's information.
	/// </summary>
	[Serializable]
	public class UserInfo: IEquatable<UserInfo>, ICloneable
	{
		#region Fields

	    private string privateUserId;
		private string privateFullName;
        /// <summary>
        /// Password is not part of Equals or GetHashCode, so two users who differ only in password
        /// compare equal.
        /// </summary>
        private string password;
		private string privateCompanyName;
		private string privateAddress1;
		private string privateAddress2;
		private string privateCity;
		private string privateState;
		private string privateZip;
	    private string privateCountry;
		private string privatePhone;
		private string privateEmail;
        private bool privateIsActive;
		#endregion

		#region Getters and Setters

	    public string UserId
	    {
	        get { return privateUserId; }
	        set { privateUserId = value; }
	    }

	    public string FullName
	    {
	        get { return privateFullName; }
	        set { privateFullName = value; }
	    }

	    public string CompanyName
	    {
	        get { return privateCompanyName; }
	        set { privateCompanyName = value; }
	    }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

	    public string Address1
	    {
	        get { return privateAddress1; }
	        set { privateAddress1 = value; }
	    }

        public string Address2
        {
            get { return privateAddress2; }
            set { privateAddress2 = value; }
        }

	    public string City
	    {
	        get { return privateCity; }
	        set { privateCity = value; }
	    }

	    public string State
	    {
	        get { return privateState; }
	        set { privateState = value; }
	    }

	    public string Zip
	    {
	        get { return privateZip; }
	        set { privateZip = value; }
	    }

	    public string Country
	    {
	        get { return privateCountry; }
	        set { privateCountry = value; }
	    }

		public string Phone
		{
            get { return privatePhone; }
            set { privatePhone = value; }
		}

		public string Email
		{
            get { return privateEmail; }
            set { privateEmail = value; }
		}

        public bool IsActive
        {
            get { return privateIsActive; }
            set { privateIsActive = value; }
        }
        
        #endregion 
    
		#region Methods

        public bool Equals(UserInfo other)
        {
            // A null argument is never equal. Null fields inside the object are still compared,
            // and two null fields count as equal.
            if( other == null )
                return false;
            
            // The comparison is ordinal, so case and culture matter. For example, "Smith" and
            // "smith" make the users unequal.
            return string.Compare(UserId, other.UserId, StringComparison.Ordinal) == 0 &&
                string.Compare(FullName, other.FullName, StringComparison.Ordinal) == 0 &&
                string.Compare(CompanyName, other.CompanyName, StringComparison.Ordinal) == 0 &&
                string.Compare(Address1, other.Address1, StringComparison.Ordinal) == 0 &&
                string.Compare(Address2, other.Address2, StringComparison.Ordinal) == 0 &&
                string.Compare(City, other.City, StringComparison.Ordinal) == 0 &&
                string.Compare(State, other.State, StringComparison.Ordinal) == 0 &&
                string.Compare(Zip, other.Zip, StringComparison.Ordinal) == 0 &&
                string.Compare(Country, other.Country, StringComparison.Ordinal) == 0 &&
                string.Compare(Phone, other.Phone, StringComparison.Ordinal) == 0 &&
                string.Compare(Email, other.Email, StringComparison.Ordinal) == 0 &&
                IsActive == other.IsActive;
        }

        /// <summary>
        /// A non-UserInfo argument becomes null through the as cast, so the call ends in false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as UserInfo);
        }

        public override int GetHashCode()
        {
            // Concatenation treats a null part as empty, so a null UserId and Email still hash.
            // Equal objects share both fields and therefore share the hash. "ab"+"c" and "a"+"bc"
            // collide, which is allowed.
            return (UserId + Email).GetHashCode();
        }

	    /// <summary>
	    /// This is a shallow copy returned as object, so callers must cast it. The fields are
	    /// strings and a bool, so changing a property on the copy leaves the source untouched.
	    /// </summary>
	    public object Clone()
	    {
	        return MemberwiseClone();
	    }

        #endregion
	}
}
