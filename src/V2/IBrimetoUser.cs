namespace Brimeto.Licensing.V2
{
    /// <summary>
    /// A representation of a logged in user.
    /// </summary>
    public interface IBrimetoUser
    {
        /// <summary>
        /// Returns the AccessToken as identified by the licensing service.
        /// </summary>
        string AccessToken { get; }

        /// <summary>
        /// Returns the RefreshToken as identified by the licensing service.
        /// </summary>
        string RefreshToken { get; }

        /// <summary>
        /// Returns the TID of the user as identified by the licensing service.
        /// </summary>
        string TID { get; }


        /// <summary>
        /// Returns the TName of the user as identified by the licensing service.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns the age of the AccessToken in milliseconds.
        /// </summary>
        long TokenAgeMillisec();

        /// <summary>
        /// Return the specified value from the Brimeto user's details.
        /// </summary>
        /// <remarks>
        /// Available fields include:
        /// - trn
        /// - family_name
        /// - given_name
        /// - full_name
        /// - sub
        /// </remarks>
        /// <param name="key">the key of the value to retrieve</param>
        string GetDetail(string key);

    }
}
